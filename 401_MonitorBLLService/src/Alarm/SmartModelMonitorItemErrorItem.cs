/*
 * Error item for one SmartModelWorkTime reading; its own monitor type and alarm level go to the
 * smart module base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 智能模块工作时间错误监视
    /// </summary>
    internal class SmartModelMonitorItemErrorItem : SmartModelErrorMonitorItem
    {
        public SmartModelMonitorItemErrorItem(SmartModelWorkTime state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
