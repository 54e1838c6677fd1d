/*
 * Error item for one MonitorExCardTemperature reading; its own monitor type and alarm level go to
 * the monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监控板温度错误监视
    /// </summary>
    internal class MonitorExCardTemperatureErrorItem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardTemperatureErrorItem(MonitorExCardTemperature state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
