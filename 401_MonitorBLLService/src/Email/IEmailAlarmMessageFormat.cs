using Monitor.BLL.Service.Alarm;

namespace Monitor.BLL.Service.Email
{
    /// <summary>
    /// 邮件告警消息格式
    /// </summary>
    interface IEmailAlarmMessageFormat : IAlarmMonitorMessageFormat
    {
    }
}
