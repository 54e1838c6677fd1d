using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏体监视数据通知
    /// </summary>
    public interface IScreenMonitorDataNotify : IScreenMonitorMessageNotify
    {
        void NotifyScreenMonitor(ScreenMonitorData screenMonitor);

        void NotifySenderMonitor(ScreenAddress address, ScreenSenderMonitor senderMonitor);

        void NotifyScanBDMonitor(ScreenAddress address, ScreenScanBDMonitor scanBDMonitor);
    }
}
