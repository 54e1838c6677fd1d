/*
 * Sends spot-check notifications through the IMessageHub resolved from Ioc. Start and completion
 * calls wrap the address or result data in SpotCheckStartMessage or SpotCheakComplateMessage
 * before sending, so subscribers listen for those message types. General messages are sent as
 * given.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.Ioc;
namespace Monitor.BLL.Service.SpotCheak
{
    class SpotCheakMessageNotify : ISpotCheakNotify
    {
        private IMessageHub _messageHub;

        public SpotCheakMessageNotify()
        {
            _messageHub = Ioc.Ioc.Get<IMessageHub>();
        }
        #region INotify Task
        public void NotifyMessage(CommonNotifyMessage msg)
        {
            _messageHub.SendMessage<CommonNotifyMessage>(msg);
        }


        public void NotifySpotCheakComplateMessage(ScreenSpotCheakData screenSpotCheak)
        {
            _messageHub.SendMessage<SpotCheakComplateMessage>(new SpotCheakComplateMessage()
            {
                ScreenSpotCheakData = screenSpotCheak,
            });
        }

        public void NotifySpotCheakStartMessage(ScreenAddress address)
        {
            _messageHub.SendMessage<SpotCheckStartMessage>(new SpotCheckStartMessage()
            {
                Address = address,
            });
        }
        #endregion
    }
}
