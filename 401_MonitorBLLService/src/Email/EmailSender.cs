/*
 * Declares an empty EmailSender class and an alarm sender subclass whose overrides only call the
 * base AlarmMessageSender versions, so sending behaves as in the base. The constructor that takes
 * a format passes it to the base and also keeps it in _format.
 */
using Monitor.BLL.Service.Alarm;
using System.Collections.Generic;
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Email
{
    class EmailSender
    {
    }

    /// <summary>
    /// 邮件发送
    /// </summary>
    class AlarmMessageEmailSender : AlarmMessageSender
    {
        /// <summary>
        /// With this constructor no format is set and _format stays null.
        /// </summary>
        public AlarmMessageEmailSender()
        {

        }

        IEmailAlarmMessageFormat _format;
        public AlarmMessageEmailSender(IEmailAlarmMessageFormat format)
        {
            SetMessageFormat(format);
            _format = format;
        }

        public override void SetMessageFormat(IAlarmMonitorMessageFormat format)
        {
            base.SetMessageFormat(format);
        }

        public override void SendErrorMessage(List<ErrorMonitorItem> items)
        {
            base.SendErrorMessage(items);
        }
    }
}
