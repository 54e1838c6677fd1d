namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组分组发生改变的事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ModGroupSizeChangedEventHandler(object sender, ModGroupSizeChangedEventArgs e);
}
