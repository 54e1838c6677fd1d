using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Send settings for one file, built from FileConfigInfo and the package file.
    /// </summary>
    public class StepFileConfig
    {
        /// <summary>
        /// 分包数据长度
        /// </summary>
        public int SinglePacketLength { get; set; }
        /// <summary>
        /// 是否支持广播
        /// </summary>
        public bool IsSupportBroadcast { get; set; }
        /// <summary>
        /// 文件地址
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 文件对应显控板上的索引号
        /// </summary>
        public int FileIndex { get; set; }
        /// <summary>
        /// 是否需要递增报文
        /// </summary>
        public bool IsFileAddrNoIncrease { get; set; }
        /// <summary>
        /// 控制字节码
        /// </summary>
        public List<PackConfig> CommandConfig { get; set; }
        /// <summary>
        /// true: file is for card of MCU, false: for card of FPGA.
        /// </summary>
        public bool IsMCUFile { get; set; }
        /// <summary>
        /// mcu包是否需要256字节
        /// </summary>
        public bool NeedMcuPackage256Size { get; set; } = false;
    }
}
