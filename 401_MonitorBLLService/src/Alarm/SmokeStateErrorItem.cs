/*
 * Error item for one SmokeState reading; its own monitor type and alarm level go to the
 * monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 烟雾状态错误监视
    /// </summary>
    internal class SmokeStateErrorItem : MonitorExCardErrorMonitorItem
    {
        public SmokeStateErrorItem(SmokeState state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
