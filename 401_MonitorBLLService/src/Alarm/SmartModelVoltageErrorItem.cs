/*
 * Error item for one SmartModelVoltage reading; its own monitor type and alarm level go to the
 * smart module base with it.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 智能模块输入输出电压错误监视
    /// </summary>
    internal class SmartModelVoltageErrorItem : SmartModelErrorMonitorItem
    {
        public SmartModelVoltageErrorItem(SmartModelVoltage state)
            : base(state.MonitorType, state.AlarmState.Level, state)
        { }
    }
}
