/*
 * Forwards each screen monitor notification to an IMessageHub, sent as a message of its own type.
 * Messages that arrive ready-made go out unchanged. Screen, sender and ScanBD data are first
 * wrapped in ScreenMonitorDataMessage, ScreenSenderMonitorMessage or ScreenScanBDMonitorMessage.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;


namespace Monitor.BLL.Service.ScreenMonitor
{
    internal class ScreenMonitorDataNotifyer : IScreenMonitorDataNotify
    {
        private IMessageHub _messageHub;

        /// <summary>
        /// Without an argument, the notifier creates its own new MessageHubService.
        /// </summary>
        public ScreenMonitorDataNotifyer()
            : this(new Monitor.BLL.Service.Message.MessageHubService())
        {

        }
        /// <summary>
        /// The hub is used without null checks, so it must not be null.
        /// </summary>
        public ScreenMonitorDataNotifyer(Monitor.BLL.Service.Message.IMessageHub messageHub)
        {
            _messageHub = messageHub;
        }

        public void NotifyMessage(Monitor.BLL.Service.Notify.CommonNotifyMessage msg)
        {
            _messageHub.SendMessage<CommonNotifyMessage>(msg);
        }

        public void NotifyMonitorReadComplateMessage(Monitor.BLL.Service.Notify.ReadComplateMessage msg)
        {

            _messageHub.SendMessage<ReadComplateMessage>(msg);
        }

        public void NotifyMonitorReadItemComplateMessage(Monitor.BLL.Service.Notify.ReadItemComplateMessage msg)
        {
            _messageHub.SendMessage<ReadItemComplateMessage>(msg);
        }

        public void NotifyMonitorStartItemMessage(Monitor.BLL.Service.Notify.StartReadItemMessage msg)
        {
            _messageHub.SendMessage<StartReadItemMessage>(msg);

        }

        public void NotifyMonitorStartMessage(Monitor.BLL.Service.Notify.StartReadMessage msg)
        {
            _messageHub.SendMessage<StartReadMessage>(msg);
        }

        public void NotifyScanBDMonitor(ScreenAddress address, ScreenScanBDMonitor scanBDMonitor)
        {
            _messageHub.SendMessage<ScreenScanBDMonitorMessage>(new ScreenScanBDMonitorMessage { Address = address, Monitor = scanBDMonitor });
        }

        /// <summary>
        /// Unlike the sender and ScanBD wrappers, this message carries no separate address; only
        /// the data object goes out.
        /// </summary>
        public void NotifyScreenMonitor(ScreenMonitorData screenMonitor)
        {
            _messageHub.SendMessage<ScreenMonitorDataMessage>(new ScreenMonitorDataMessage
            {
                Monitor = screenMonitor
            });
        }

        public void NotifySenderMonitor(ScreenAddress address, ScreenSenderMonitor senderMonitor)
        {
            _messageHub.SendMessage<ScreenSenderMonitorMessage>(new ScreenSenderMonitorMessage { Address = address, Monitor = senderMonitor });
        }
    }


}
