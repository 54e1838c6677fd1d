using System;
using SyveTra.GigabitSystem.Common;
using SmartBright;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// One log row; the property order here matches the column order of the insert.
    /// </summary>
    public class BrightLogStruct
    {
        /// <summary>
        /// 操作日志的时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 屏体SN
        /// </summary>
        public string ScreenSN { get; set; }

        /// <summary>
        /// 调亮度方式
        /// </summary>
        public SmartBrightAdjustType AdjustType { get; set; }

        /// <summary>
        /// 目标智能模块
        /// </summary>
        public string DestinationScanner { get; set; }

        /// <summary>
        /// 数据包
        /// </summary>
        public string DataPackage { get; set; }

        /// <summary>
        /// 调亮度模式
        /// </summary>
        public SendBrightMode AdjustMode { get; set; }

        /// <summary>
        /// 扫描板芯片类型
        /// </summary>
        public ChipType ChipType { get; set; }

        /// <summary>
        /// 操作结果
        /// </summary>
        public string AllResult { get; set; }

        /// <summary>
        /// 日志类型
        /// </summary>
        public ACK ACK { get; set; }
    }
}
