namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// 屏体监视读取过程消息通知 (start and end of a screen read and of each of its items).
    /// </summary>
    public interface IScreenMonitorMessageNotify : IMessageNotify
    {
        void NotifyMonitorStartMessage(StartReadMessage msg);

        void NotifyMonitorReadItemComplateMessage(ReadItemComplateMessage msg);

        void NotifyMonitorReadComplateMessage(ReadComplateMessage msg);
    }
}
