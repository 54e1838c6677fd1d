/*
 * Template provider bound to the email send type, which the constructor stores; error items query
 * a provider by monitor type in ApplyTemplateProvider.
 */
using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.Service.Alarm
{
    internal class EmailErrorTemplateProvider : IErrorTemplateProvider
    {
        private SendAlarmMessageType _alarmType;
        public EmailErrorTemplateProvider()
        {
            _alarmType = SendAlarmMessageType.Email;
        }

        public string GetErrorItemErrorTemplate(SystemMonitorType type)
        {
            throw new NotImplementedException();
        }
    }
}
