/*
 * Error item for one SmartModelFlatCableStatus reading; its own monitor type and alarm level go to
 * the smart module base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 智能模块排线状态错误监视
    /// </summary>
    internal class SmartModelFlatCableStatusErrorItem : SmartModelErrorMonitorItem
    {
        public SmartModelFlatCableStatusErrorItem(SmartModelFlatCableStatus state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
