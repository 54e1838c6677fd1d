/*
 * Error item for one MonitorExCardMonitorVoltage reading; its own monitor type and alarm level go
 * to the monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监控板监视电压错误监视
    /// </summary>
    internal class MonitorExCardMonitorVoltageErrorItem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardMonitorVoltageErrorItem(MonitorExCardMonitorVoltage state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
