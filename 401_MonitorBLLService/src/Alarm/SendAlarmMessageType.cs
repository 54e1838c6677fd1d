/*
 * Lists alarm message delivery kinds; Email is its only member.
 */
namespace Monitor.BLL.Service.Alarm
{
    enum SendAlarmMessageType
    {
        Email,
    }
}
