namespace Nova.Correction.UI
{
    /// <summary>
    /// 红绿蓝亮度改变
    /// </summary>
    public delegate void IntensityChangedEventHandler(object sender, IntensityChangedEventArgs e);
}
