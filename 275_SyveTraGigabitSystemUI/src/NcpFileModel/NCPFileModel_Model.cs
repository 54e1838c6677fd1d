namespace SyveTra.GigabitSystem.UI.NcpFileModel
{
    /// <summary>
    /// NCP 包中的一个模组（模式）名及其 bin 文件
    /// </summary>
    public class NCPFileModel_Model
    {
        public string modeName { get; set; }

        public string modeBinFilePath { get; set; }
    }
}
