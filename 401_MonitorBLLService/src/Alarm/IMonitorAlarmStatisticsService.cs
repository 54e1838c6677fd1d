/*
 * Contract for a statistics service, with a register call and a matching unregister call.
 */
namespace Monitor.BLL.Service.Alarm
{
    public interface IMonitorAlarmStatisticsService
    {
        void RegisterService();

        void UnRegisterService();

    }
}
