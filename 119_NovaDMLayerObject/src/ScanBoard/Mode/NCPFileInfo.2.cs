using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 数组中文件类型的信息。需要在UI对ncp文件进行显示。
    /// </summary>
    public class NCPFileInfo
    {
        /// <summary>
        /// 文件的类型。
        /// </summary>
        public NCPFileType FileType { get; set; }
        /// <summary>
        /// 文件的名称。
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件的二进制数据。
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
