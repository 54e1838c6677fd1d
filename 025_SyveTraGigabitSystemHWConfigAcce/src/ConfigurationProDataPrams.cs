namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡Pro的一套配置：所属发送卡、配置文件状态、是否启用、配置文件名、文件伪码、功能类型名
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ConfigurationProDataPrams
    {
        public int SendCardIndex { get; set; }

        public OneProFileStatus ConfigFileStatus { get; set; }

        public bool IsEnable { get; set; }

        public string ConfigFileName { get; set; }

        public byte[] FilePseudoCode { get; set; }

        public string FunctionTypeName { get; set; }
    }
}
