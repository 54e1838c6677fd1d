namespace Monitor.BLL.Service.MonitorDB
{
    /// <summary>
    /// 屏体消息接收
    /// </summary>
    public interface IScreenMessageReceiver
    {
    }
}
