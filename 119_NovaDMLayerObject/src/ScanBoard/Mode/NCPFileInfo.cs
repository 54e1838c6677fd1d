using System;
using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 添加新文件信息业务实现，完成已经扫描板是支持NCP信息的添加
    /// </summary>
    public class NCPFileInfo
    {
        /// <summary>
        /// ncp文件类型 
        /// </summary>
        public NCPFileType FileType { get; set; }

        /// <summary>
        /// ncp文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// ncp文件数据
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
