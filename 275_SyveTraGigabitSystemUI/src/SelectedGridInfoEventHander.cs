namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 获取当前选择几种区域的信息的事件处理器
    /// </summary>
    public delegate void SelectedGridInfoEventHander(object sender, SelectedGridInfoEventArgs e);
}
