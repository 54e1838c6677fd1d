/*
 * Contract for publishing the alarm content info produced for a screen.
 */
namespace Monitor.BLL.Service.AlarmContent
{
    interface IMonitorAlarmContentNotify
    {
        void NotifyScreenAlarmContentInfo(MonitorAlarmContentInfo info);
    }
}
