namespace Nova.Correction.UI
{
    /// <summary>
    /// 选择的调节颜色改变
    /// </summary>
    public delegate void ColorChangedEvenHandler(object sender, ColorChangedEventArgs e);
}
