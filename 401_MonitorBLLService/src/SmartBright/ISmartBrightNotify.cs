using Monitor.BLL.Service.Smart;
using Monitor.BLL.Service.Notify;

namespace Monitor.BLL.Service.SmartBright
{
    /// <summary>
    /// 智能亮度消息通知
    /// </summary>
    public interface ISmartBrightNotify : IMessageNotify
    {
        void NotifyReadBrightResultMessage(ReadBrightResultMessage message);

        void NotifySmartBrightResultMessage(SetBrightResultMessage message);
    }
}
