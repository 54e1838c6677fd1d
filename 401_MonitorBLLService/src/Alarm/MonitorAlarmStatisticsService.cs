/*
 * Turns screen monitor data messages into alarm statistics. The constructor resolves the analyser
 * and the notifier from the Ioc container, then subscribes the handler under the "ScreenMonitor"
 * key. Each message is analysed twice, first for error totals and then for fault totals. Each
 * result is sent only when its analysis returns true. UnRegisterService removes the handler under
 * the same key.
 */
using log4net;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;
using Monitor.Ioc;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 监视报表服务
    /// </summary>
    public class MonitorAlarmStatisticsService : IMonitorAlarmStatisticsService
    {
        private IAlarmStatisticsNotify _notify;
        private IScreenMonitorErrorTotalInfoGet _errorTotalInfoGet;

        public MonitorAlarmStatisticsService()
        {
            _errorTotalInfoGet = Ioc.Ioc.Get<ScreenAlarmStatisticalService>();
            _notify = Ioc.Ioc.Get<AlarmStatisticsNotify>();
            // Subscribing comes last because the handler uses both fields, and a message could
            // arrive before they were set.
            RegisterService();
        }

        /// <summary>
        /// 注册消息服务
        /// </summary>
        public void RegisterService()
        {
            MessageNotifyService.Service.RegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }

        /// <summary>
        /// 反注册
        /// </summary>
        public void UnRegisterService()
        {
            MessageNotifyService.Service.UnRegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }


        /// <summary>
        /// 接受屏幕监控消息
        /// </summary>
        /// <param name="message"></param>
        private void ReceiveScreenMonitor(ScreenMonitorDataMessage message)
        {
            // A null message, or one without Monitor data, is dropped and neither analysis runs.
            if (message == null || message.Monitor == null)
            {
                return;
            }

            ScreenMonitorErrorTotalInfo errors;
            bool isMonitorError = _errorTotalInfoGet.AnalysisScreenMonitor(message.Monitor, out errors);

            if (isMonitorError)
            {
                _notify.NotifyScreenAlarmStatisticalInfo(errors);
            }

            ScreenMonitorFaultTotalInfo fault;
            // This runs whatever the error analysis returned, so one message can trigger both
            // notifications.
            bool isFault = _errorTotalInfoGet.AnalysisScreenFaultMonitor(message.Monitor, out fault);

            if (isFault)
            {
                _notify.NotifyScreenFaultMonitorInfo(fault);
            }


        }
    }
}
