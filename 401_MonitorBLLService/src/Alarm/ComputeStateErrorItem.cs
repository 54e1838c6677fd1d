/*
 * Wraps one ComputeState as an error item, with type and level read from the state and the state
 * as the only entry of the base list.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 上位机运行状态错误项
    /// </summary>
    internal class ComputeStateErrorItem : ErrorMonitorItem
    {
        public ComputeStateErrorItem(ComputeState state)
            : base(state.MonitorType, state.AlarmState.Level, new List<MonitorItem> { state })
        { }
    }
}
