namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    /// <summary>
    /// 接收卡改变事件的响应代理
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">响应函数参数</param>
    public delegate void ReceiverChangedEventHandler(object sender, ReceiverChangedEventArgs e);
}
