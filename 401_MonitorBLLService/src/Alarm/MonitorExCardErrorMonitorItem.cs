/*
 * Base for monitor-card error items: the caller supplies type, level and one reading, and the
 * reading becomes the single entry of the base item list.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监视板监视数据错误
    /// </summary>
    internal class MonitorExCardErrorMonitorItem : ErrorMonitorItem
    {
        public MonitorExCardErrorMonitorItem(
            SystemMonitorType monitorType, AlarmLevel level, MonitorItem item)
            : base(monitorType, level, new List<MonitorItem> { item })
        { }
    }
}
