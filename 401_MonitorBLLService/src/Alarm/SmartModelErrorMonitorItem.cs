/*
 * Base for smart module error items: the caller supplies type, level and one reading, and the
 * reading becomes the single entry of the base item list.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 智能模块错误监视
    /// </summary>
    internal class SmartModelErrorMonitorItem : ErrorMonitorItem
    {
        public SmartModelErrorMonitorItem(SystemMonitorType monitorType, AlarmLevel level, MonitorItem item)
            : base(monitorType, level, new List<MonitorItem> { item })
        { }
    }
}
