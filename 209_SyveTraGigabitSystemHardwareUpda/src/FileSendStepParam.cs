using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 发送文件数据参数
    /// </summary>
    public class FileSendStepParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// 控制卡每一包数据的长度
        /// </summary>
        public int SinglePacketLength { get; set; }

        /// <summary>
        /// 创建的临时文件路径
        /// </summary>
        public string TempFilePath { get; set; }

        /// <summary>
        /// 文件总数
        /// </summary>
        public int FileCount { get; set; }

        /// <summary>
        /// 当前传送文件的索引
        /// </summary>
        public int CurrntFileIndex { get; set; }

        /// <summary>
        /// 是否分文件发送数据
        /// </summary>
        public  bool IsFileAddrNoIncrease { get; set; }

        /// <summary>
        /// 是否是MCU文件
        /// </summary>
        public bool IsMCUFile { get; set; } = false;

        /// <summary>
        /// MCU升级的时候 文件块中 包不满256字节的包是否需要补齐到256字节  true:需要补齐；false：以实际包长度发送
        /// </summary>
        public bool NeedMcuPackage256Size { get; set; } = false;
    }
}
