using System;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 第一扫描板 芯片版本 信息
    /// </summary>
    public class CabinetFileVersionInfo
    {
        /// <summary>
        /// 序列值 
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 驱动软件版本号
        /// </summary>
        public string SoftWareVersion { get; set; }

        /// <summary>
        /// 作者
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// 生成bin文件的时间
        /// </summary>
        public string Time { get; set; }
    }
}
