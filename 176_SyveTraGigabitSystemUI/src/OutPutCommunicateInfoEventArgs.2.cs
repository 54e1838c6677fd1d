namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输出通讯信息事件
    /// </summary>
    public delegate void OutPutCommunicateInfoEventHandler(object sender, OutPutCommunicateInfoEventArgs e);
}
