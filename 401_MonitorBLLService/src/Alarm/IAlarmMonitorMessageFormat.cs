/*
 * Contract that turns a list of error items into a message object.
 */
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    interface IAlarmMonitorMessageFormat
    {
        object FormatMessage(List<ErrorMonitorItem> items);
    }
}
