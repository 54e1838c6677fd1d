namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// RGBCIE校正方式改变事件委托
    /// </summary>
    public delegate void RGBCIETypeChangedEventHandler(object sender, RGBCIETypeChangedEventArgs args);
}
