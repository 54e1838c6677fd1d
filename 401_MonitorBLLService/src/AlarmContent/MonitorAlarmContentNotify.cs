/*
 * Alarm content notifier whose notify method returns at once without using the info.
 */
namespace Monitor.BLL.Service.AlarmContent
{
    class MonitorAlarmContentNotify : IMonitorAlarmContentNotify
    {
        public void NotifyScreenAlarmContentInfo(MonitorAlarmContentInfo info)
        {
            return;
        }
    }
}
