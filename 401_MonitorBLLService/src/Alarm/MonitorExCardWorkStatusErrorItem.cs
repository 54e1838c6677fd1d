/*
 * Error item for one MonitorExCardWorkStatus reading; its own monitor type and alarm level go to
 * the monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 屏体工作状态错误监视
    /// </summary>
    internal class MonitorExCardWorkStatusErrorItem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardWorkStatusErrorItem(MonitorExCardWorkStatus state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
