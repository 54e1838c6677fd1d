namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示模式改变事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DisplayModeChangedEventHandler(object sender, DisplayModeChangedEventArgs e);
}
