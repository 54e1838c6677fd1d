using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// LCT不能连接Server事件委托
    /// </summary>
    public delegate void LCTServerCanNotResponseEventHandler(object sender, EventArgs e);
}
