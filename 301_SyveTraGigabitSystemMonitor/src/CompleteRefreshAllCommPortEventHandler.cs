namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 完成刷新所有通信串口后操作委托
    /// </summary>
    public delegate void CompleteRefreshAllCommPortEventHandler(object sender, CompleteRefreshAllCommPortEventArgs e);
}
