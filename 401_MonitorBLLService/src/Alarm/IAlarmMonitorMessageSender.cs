/*
 * Contract that delivers a list of error items as an alarm message.
 */
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    interface IAlarmMonitorMessageSender
    {
        void SendErrorMessage(List<ErrorMonitorItem> items);
    }
}
