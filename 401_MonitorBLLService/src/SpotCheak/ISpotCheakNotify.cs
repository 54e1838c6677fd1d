using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;

namespace Monitor.BLL.Service.SpotCheak
{
    /// <summary>
    /// 抽检消息通知
    /// </summary>
    public interface ISpotCheakNotify : IMessageNotify
    {
        void NotifySpotCheakStartMessage(ScreenAddress address);

        void NotifySpotCheakComplateMessage(ScreenSpotCheakData screenSpotCheak);
    }
}
