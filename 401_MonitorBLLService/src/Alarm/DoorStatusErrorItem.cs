/*
 * Error item for one DoorStatus reading; the reading's own monitor type and alarm level go to the
 * monitor-card base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 屏门状态错误项
    /// </summary>
    internal class DoorStatusErrorItem : MonitorExCardErrorMonitorItem
    {
        public DoorStatusErrorItem(DoorStatus state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
