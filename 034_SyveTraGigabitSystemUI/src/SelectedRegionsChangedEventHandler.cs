namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选中区域发生改变
    /// </summary>
    /// <param name="args"></param>
    public delegate void SelectedRegionsChangedEventHandler(object sender, SelectedRegionsChangedEventArgs args);

}
