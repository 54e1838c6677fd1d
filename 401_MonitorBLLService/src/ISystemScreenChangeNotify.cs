/*
 * Extends IMessageNotify with one method for each screen-change message type: sender online and
 * offline, screen added, removed and changed, screen read start and completion, and the Redu
 * change. Each method receives the message object as the caller built it.
 */
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// 系统屏体变化消息通知接口
    /// </summary>
    public interface ISystemScreenChangeNotify : IMessageNotify
    {
        void NotifySenderOnLineMessage(SenderOnLineMessage msg);

        void NotifySenderOffLineMessage(SenderOffLineMessage msg);

        void NotifyAddScreenMessage(ScreenAddMessage msg);

        void NotifyRemoveScreenMessage(ScreenRemoveMessage msg);

        void NotifyChangeScreenMessage(ScreenChangeMessage msg);

        void NotifyReadScreenStartMessage(ScreenReadStartMessage msg);

        void NotifyReadScreenComplateMessage(ScreenReadComplateMessage msg);

        void NotifyScreenReduChangeMessage(ScreenReduChangeMessage msg);
    }
}
