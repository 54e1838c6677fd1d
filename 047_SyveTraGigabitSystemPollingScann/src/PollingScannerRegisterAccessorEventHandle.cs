namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 定义轮询扫描芯片寄存器的事件；
    /// </summary>
    public delegate void PollingScannerRegisterAccessorEventHandle(object sender,PollingTypeResultEventArgs args);
}
