namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// LCTDictionary中的一项版本信息：标签（MonitorDataType.VersionTypeEnum的值）、描述和值
    /// </summary>
    public class VersionInfo
    {
        public VersionInfo(string desc, uint tag, string value)
        {
            Desc = desc;
            Tag = tag;
            Value = value;
        }

        /// <summary>
        /// 标签，文件中写作"Item"加8位十六进制
        /// </summary>
        public uint Tag { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 值节点的名称
        /// </summary>
        public string Valkey { get; set; } = "Value";
    }
}
