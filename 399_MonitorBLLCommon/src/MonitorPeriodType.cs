namespace Monitor.BLL.Common
{
    /// <summary>
    /// 监控采集模式
    /// </summary>
    public enum MonitorPeriodType
    {
        /// <summary>
        /// 手动模式，只有当手动点击采集，才会采集
        /// </summary>
        Manual,
        /// <summary>
        /// 周期模式
        /// </summary>
        Cycle,
        /// <summary>
        /// 定时模式
        /// </summary>
        Timing,
        // Second names under which the services (401) and the views (414) name the modes. In
        // manual mode no cycle job is kept (None), so the read engine reads each screen once
        // itself (Real) at start and on each manual read.
        None = Manual,
        UNCYCLE = Manual,
        Real = Manual,
        SecCycle = Cycle,
        PATROL = Cycle,
        SpecialCycle = Timing,
        BATCH = Timing
    }

    /// <summary>
    /// 采集时间类型
    /// </summary>
    public enum PeriodType
    {
        /// <summary>
        /// 每天
        /// </summary>
        Daily=0,
        /// <summary>
        /// 每周
        /// </summary>
        Weekly=1,
        /// <summary>
        /// 每月
        /// </summary>
        Monthly=2,
        /// <summary>
        /// 禁用
        /// </summary>
        Disable=3,
        /// <summary>
        /// 重复周期
        /// </summary>
        Repeat=4,
        // A spot check started at once, not on a time (401); no code in the tree (0x4A00 block).
        Immediatelly = 0x4A10,
    }
}
