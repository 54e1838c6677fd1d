/*
 * Extends IMessageNotify to publish a screen's alarm statistics totals and its fault totals.
 */
using Monitor.BLL.Service.Notify;

namespace Monitor.BLL.Service.Alarm
{
    interface IAlarmStatisticsNotify: IMessageNotify
    {
        void  NotifyScreenAlarmStatisticalInfo(ScreenMonitorErrorTotalInfo totalInfo);

        void NotifyScreenFaultMonitorInfo(ScreenMonitorFaultTotalInfo faultTotalInfo);
    }
}
