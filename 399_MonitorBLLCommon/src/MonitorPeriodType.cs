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
        Timing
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
    }
}
