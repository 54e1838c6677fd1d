/*
 * Event data naming a screen address and that screen's monitor items in error.
 */
using Monitor.BLL.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    public class ScreenMonitorAlarmEventArgs:EventArgs
    {
        public List<MonitorItem> ErrorItems { get; set; }

        public ScreenAddress Address { get; set; }
    }
}
