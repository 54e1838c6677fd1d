using Nova.SampleFrameWork.Utilities;

namespace ProgramInfo.Entity
{
    /// <summary>
    /// 扫描板升级文件（程序包 .zip 与其说明 .ini）在程序库中的一条记录
    /// </summary>
    public class ProgramFile
    {
        /// <summary>
        /// 列表中的序号（从 1 起连续）
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 文件名（不含后缀）
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 程序包绝对路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 说明文件（ini）绝对路径
        /// </summary>
        public string FileIniPath { get; set; }

        public string FileTypeStr { get; set; }

        /// <summary>
        /// 卡型号
        /// </summary>
        public string FileModel { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// ini 文件的内容
        /// </summary>
        public ScanCardIni IniInfo { get; set; }

        public string MCUVersion { get; set; }

        public string MCUNote { get; set; }

        public string FPGAVersion { get; set; }

        public string FPGANote { get; set; }

        /// <summary>
        /// 所在文件夹的 Id
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// When the program package was last written, as text.
        /// </summary>
        public string ModifyTime { get; set; }
    }
}
