/*
 * Subscribes to the "ScreenMonitor" message stream. Each received monitor message is analysed into
 * a MonitorAlarmContentInfo, which is then passed to the notifier. Both collaborators come from
 * the Ioc container, and the constructor subscribes immediately, so creating an instance is enough
 * to start receiving. UnRegisterService removes the same handler under the same key. With the
 * implementations here, analysis yields null info and false, and the notifier ignores what it
 * receives.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;
using Monitor.Ioc;

#pragma warning disable CS0168 // 声明了变量，但从不使用

namespace Monitor.BLL.Service.AlarmContent
{
    /// <summary>
    /// Holds no data or members.
    /// </summary>
    public class MonitorAlarmContentInfo
    {

    }

    class MonitorAlarmContentGet : IMonitorAlarmContentGet
    {

        /// <summary>
        /// Sets info to null and returns false for every input.
        /// </summary>
        public bool AnalysisAlarmContentInfo(ScreenMonitorData monitor, out MonitorAlarmContentInfo info)
        {
            info = null;
            return false;
        }
    }


    public class MonitorAlarmContentService
    {
        IMonitorAlarmContentGet _contentService;
        IMonitorAlarmContentNotify _notify;
        public MonitorAlarmContentService()
        {
            _contentService = Ioc.Ioc.Get<MonitorAlarmContentGet>();
            _notify = Ioc.Ioc.Get<MonitorAlarmContentNotify>();
            // Subscribes only after both fields are assigned, so a message arriving right after
            // registration finds both collaborators in place.
            RegisterService();
            
        }

        public void RegisterService()
        {
            MessageNotifyService.Service.RegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }

        public void UnRegisterService()
        {
            MessageNotifyService.Service.UnRegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }

        void ReceiveScreenMonitor(ScreenMonitorDataMessage message)
        {
            // Messages with no monitor data are dropped before analysis.
            if (message == null || message.Monitor == null)
            {
                return;
            }
            MonitorAlarmContentInfo info;
            bool r = _contentService.AnalysisAlarmContentInfo(message.Monitor, out info);
            // The notifier is called whatever the analysis returned, so it can receive null info.
            _notify.NotifyScreenAlarmContentInfo(info);
        }
    }
}
