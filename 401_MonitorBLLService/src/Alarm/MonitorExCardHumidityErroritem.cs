/*
 * Error item for one MonitorExCardHumidity reading; its own monitor type and alarm level go to the
 * monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监控板湿度错误监视
    /// </summary>
    internal class MonitorExCardHumidityErroritem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardHumidityErroritem(MonitorExCardHumidity state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
