namespace Monitor.BLL.Service.MonitorDB
{
    /// <summary>
    /// 屏体监视数据接收
    /// </summary>
    public interface IScreenMonitorDataReceiver
    {
    }
}
