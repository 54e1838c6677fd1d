using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.View.Mode.Configure
{
    /// <summary>
    /// MonitorList 刷新方式
    /// </summary>
    public enum RefreshType
    {
        /// <summary>
        /// 手动刷新
        /// </summary>
        Refresh_Manual,
        /// <summary>
        /// 循环刷新
        /// </summary>
        Refresh_Cycle,
        /// <summary>
        /// 定时刷新
        /// </summary>
        Refresh_Time,
        /// <summary>
        /// Second names: 413's strategy page (Manual/Cycle/Timing refresh) and 414's conversion to
        /// MonitorPeriodType (UNCYCLE = None, PATROL = Self, BATCH = Group).
        /// </summary>
        ManualRefresh = Refresh_Manual,
        CycleRefresh = Refresh_Cycle,
        TimingRefresh = Refresh_Time,
        None = Refresh_Manual,
        Self = Refresh_Cycle,
        Group = Refresh_Time
    }

    /// <summary>
    /// 屏体监控中刷新控制类
    /// </summary>
    public class RefreshConfig
    {
        /// <summary>
        /// 刷新类型
        /// </summary>
        public RefreshType RefreshCategory { get; set; }
        /// <summary>
        /// 最大的错误次数
        /// </summary>
        public int ErrorReadCount { get; set; }

        /// <summary>
        /// 刷新的小时
        /// </summary>
        public int RefreshPeriodHour { get; set; }
        /// <summary>
        /// 刷新的分钟
        /// </summary>
        public int RefreshPeriodMin { get; set; }
        /// <summary>
        /// 刷新的秒钟
        /// </summary>
        public int RefreshPeriodSecond { get; set; }

        /// <summary>
        /// 循环配置参数
        /// </summary>
        public List<CycleConfig> CycleConfigs { get; set; }
    }
}
