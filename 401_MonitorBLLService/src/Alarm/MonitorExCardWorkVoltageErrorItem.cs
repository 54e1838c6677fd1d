/*
 * Error item for one MonitorExCardWorkVoltage reading; its own monitor type and alarm level go to
 * the monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监控板工作电压错误监视
    /// </summary>
    internal class MonitorExCardWorkVoltageErrorItem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardWorkVoltageErrorItem(MonitorExCardWorkVoltage state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
