namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// 消息通知总服务
    /// </summary>
    public interface IMessageNotifyService
    {
    }
}
