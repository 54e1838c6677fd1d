namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择框修改事件修改
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SelSBAreaInfoChangedEventHandler(object sender, SelSBAreaInfoChangedEventArgs args);
}
