/*
 * Forwards monitor-read progress notifications (overall start, per-item start and completion,
 * overall completion) and generic messages to a message hub without filtering or changing them.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;

namespace Monitor.BLL.Service
{
    class ScreenMonitorMessageNotifyer :
        IScreenMonitorMessageNotify
        , IMessageNotify
    {
        IMessageHub _messageHub = null;

        /// <summary>
        /// Chains to the hub constructor with a new MessageHubService, so every instance built this
        /// way gets its own hub object.
        /// </summary>
        public ScreenMonitorMessageNotifyer()
            : this(new MessageHubService())
        {
        }


        /// <summary>
        /// The hub is not null-checked, so a null hub makes each Notify method throw when it is
        /// called.
        /// </summary>
        public ScreenMonitorMessageNotifyer(IMessageHub hub)
        {
            _messageHub = hub;
        }

        public void NotifyMessage(CommonNotifyMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyMonitorReadComplateMessage(ReadComplateMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyMonitorReadItemComplateMessage(ReadItemComplateMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyMonitorStartItemMessage(StartReadItemMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyMonitorStartMessage(StartReadMessage msg)
        {
            _messageHub.SendMessage(msg);
        }
    }

    class ICareDBManagerService

    {
        public ICareDBManagerService()
        {
            
        }
       
    }

}
