namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 刷新一个通信串口前操作委托
    /// </summary>
    public delegate void BeginRefreshOneCommPortEventHandler(object sender, BeginRefreshOneCommPortEventArgs e);
}
