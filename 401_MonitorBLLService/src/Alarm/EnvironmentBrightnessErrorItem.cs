/*
 * Wraps one EnvironmentBrightness reading as an error item, with type and level read from the
 * reading and the reading as the only entry of the base list.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 环境亮度错误项
    /// </summary>
    internal class EnvironmentBrightnessErrorItem : ErrorMonitorItem
    {
        public EnvironmentBrightnessErrorItem(EnvironmentBrightness state)
            : base(state.MonitorType, state.AlarmState.Level, new List<MonitorItem> { state })
        { }
    }
}
