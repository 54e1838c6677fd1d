/*
 * A plain settings holder for ScanBD monitoring: the addresses to read, how many read failures are
 * allowed, the access filter to consult, and the list of reader chains.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    class ScanBDMonitorItemConfiguration
    {
        /// <summary>
        /// 配置监控地址
        /// </summary>
        public List<ScanBDReadAddressInfo> AddressList { get; set; }

        /// <summary>
        /// 监控允许失败次数
        /// </summary>
        public int FailReadCount { get; set; }

        /// <summary>
        /// 过滤器
        /// </summary>
        public IScanBDMonitorAccessFilter Filter { get; set; }

        /// <summary>
        /// 读取任务链
        /// </summary>
        public List<MonitorItemReaderBase> Chains { get; set; }
    }
}
