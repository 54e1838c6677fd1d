namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 完成刷新一个通信串口后操作委托
    /// </summary>
    public delegate void CompleteRefreshOneCommPortEventHandler(object sender, CompleteRefreshOneCommPortEventArgs e);
}
