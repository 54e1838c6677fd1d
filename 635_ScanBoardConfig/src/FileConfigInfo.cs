using System;

namespace ScanBoardConfig
{
    /// <summary>
    /// 烧写包内一个文件的信息
    /// </summary>
    [Serializable]
    public class FileConfigInfo
    {
        /// <summary>
        /// 文件标签，如FPGA、MCU、Font
        /// </summary>
        public string FileLabel { get; set; }

        public string FileName { get; set; }

        public string Version { get; set; }

        public string Remark { get; set; }
    }
}
