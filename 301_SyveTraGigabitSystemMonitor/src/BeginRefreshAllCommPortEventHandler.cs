using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 刷新所有通信串口前操作委托
    /// </summary>
    public delegate void BeginRefreshAllCommPortEventHandler(object sender, EventArgs e);
}
