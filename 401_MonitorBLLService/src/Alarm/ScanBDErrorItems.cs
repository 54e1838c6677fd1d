using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{

    /// <summary>
    /// 扫描板错误汇总项
    /// </summary>
    internal class ScanBDErrorItems
    {
        /// <summary>
        /// 扫描板相关监控管理位置索引
        /// </summary>
        public Dictionary<SystemMonitorType, ScanBDErrorMonitorItem> ScanBDErrorTable { get; set; }
        /// <summary>
        /// 扫描板监控地址
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }
        /// <summary>
        /// 监控板监控故障
        /// </summary>
        public Dictionary<SystemMonitorType, MonitorExCardErrorMonitorItem> MonitorExErrorTable { get; set; }
        /// <summary>
        /// 智能模块故障
        /// </summary>
        public Dictionary<SystemMonitorType, List<SmartModelErrorMonitorItem>> SmartModelErrorTable { get; set; }
    }

    /// <summary>
    /// 错误屏幕项
    /// </summary>
    internal class ScreenMonitorErrorItems
    {
        /// <summary>
        /// 屏地址
        /// </summary>
        public ScreenAddress Address { get; set; }
        /// <summary>
        /// 发送卡错误汇总
        /// </summary>
        public SenderAlarmErrorItems SenderErrorItems { get; set; }
        /// <summary>
        /// 扫描板错误汇总
        /// </summary>
        public ScanBDErrorItems ScanBDErrorItems { get; set; }
    }

    /// <summary>
    /// 屏幕监视汇总信息
    /// </summary>
    public class ScreenMonitorErrorTotalInfo
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress Address { get; set; }

        /// <summary>
        /// 发送卡相关错误信息
        /// </summary>
        public Dictionary<SenderAddress, SenderErrorTotalInfo> SenderTotals { get; set; }
        /// <summary>
        /// 扫描板相关错误信息
        /// </summary>
        public Dictionary<ScanBDReadAddressInfo, ScanBDErrorTotalInfo> ScanBDErrorTotalInfo { get; set; }

        /// <summary>
        /// 发送板错误信息汇总
        /// </summary>
        public List<ErrorTotalInfo> SenderALLTotals { get; set; }
        /// <summary>
        /// 扫描板错误信息汇总
        /// </summary>
        public List<ErrorTotalInfo> ScanBDALLTotals { get; set; }
    }

    /// <summary>
    /// 屏幕故障汇总信息
    /// </summary>
    public class ScreenMonitorFaultTotalInfo
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress Address { get; set; }
        /// <summary>
        /// 发送卡故障按监视类型汇总
        /// </summary>
        public Dictionary<SystemMonitorType, List<ErrorTotalInfo>> SenderTotals { get; set; }
        /// <summary>
        /// 扫描板故障按监视类型汇总
        /// </summary>
        public Dictionary<SystemMonitorType, List<ErrorTotalInfo>> ScanBDTotals { get; set; }
    }

    /// <summary>
    /// 发送卡错误汇总项
    /// </summary>
    public class SenderErrorTotalInfo
    {
        /// <summary>
        /// 发送卡地址
        /// </summary>
        public SenderAddress Address { get; set; }
        /// <summary>
        /// 发送卡错误累计信息
        /// </summary>
        public Dictionary<SystemMonitorType, ErrorTotalInfo> ErrorTotal { get; set; }
        /// <summary>
        /// 发送卡所有错误累计统计信息
        /// </summary>
        public List<ErrorTotalInfo> ALLTotles { get; set; }
    }

    /// <summary>
    /// 扫描板错误汇总项
    /// </summary>
    public class ScanBDErrorTotalInfo
    {
        /// <summary>
        /// 扫描板错误地址
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }
        /// <summary>
        /// 扫描板错误累计
        /// </summary>
        public Dictionary<SystemMonitorType, ErrorTotalInfo> ScanBDTotal { get; set; }
        /// <summary>
        /// 扫描板智能模块错误累计
        /// </summary>
        public Dictionary<SystemMonitorType, List<ErrorTotalInfo>> SmartModelTotal { get; set; }
        /// <summary>
        /// 扫描板错误信息整合
        /// </summary>
        public List<ErrorTotalInfo> ALLTotles { get; set; }
    }

    /// <summary>
    /// 错误累计项
    /// </summary>
    public class ErrorTotalInfo
    {
        /// <summary>
        /// 累计的级别
        /// </summary>
        public AlarmConfig.AlarmLevel Level { get; set; }
        /// <summary>
        /// 级别下的累计报警
        /// </summary>
        public int Count { get; set; }
    }
}
