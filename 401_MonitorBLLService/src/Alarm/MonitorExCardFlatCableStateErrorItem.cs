/*
 * Error item for one MonitorExCardFlatCableState reading; its own monitor type and alarm level go
 * to the monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监控板级联状态错误监视
    /// </summary>
    internal class MonitorExCardFlatCableStateErrorItem : MonitorExCardErrorMonitorItem
    {
        public MonitorExCardFlatCableStateErrorItem(MonitorExCardFlatCableState state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
