namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// 一般消息通知
    /// </summary>
    public interface IMessageNotify
    {
        void NotifyMessage(CommonNotifyMessage msg);
    }
}
