/*
 * Forwards smart-brightness notifications to the IMessageHub resolved from Ioc, sending each
 * message under its own type so subscribers can listen separately for general, read-result or
 * set-result messages.
 */
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.Smart;
using Monitor.Ioc;

namespace Monitor.BLL.Service.SmartBright
{
    public class SmartBrightNotify : ISmartBrightNotify
    {
        /// <summary>
        /// Resolved once in the constructor and shared by all three send methods.
        /// </summary>
        private IMessageHub _messageHub;

        public SmartBrightNotify()
        {
            _messageHub = Ioc.Ioc.Get<IMessageHub>();
        }

        #region ISmartBrightNofity Members

        public void NotifyMessage(CommonNotifyMessage msg)
        {
            _messageHub.SendMessage<CommonNotifyMessage>(msg);
        }

        public void NotifyReadBrightResultMessage(ReadBrightResultMessage message)
        {
            _messageHub.SendMessage<ReadBrightResultMessage>(message);
        }

        public void NotifySmartBrightResultMessage(SetBrightResultMessage message)
        {
            _messageHub.SendMessage<SetBrightResultMessage>(message);
        }

        #endregion
    }
}
