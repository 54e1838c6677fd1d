using Nova.Correction.UI;

namespace MatrixLib
{
    /// <summary>
    /// 红绿蓝三色的HSI值改变
    /// </summary>
    public delegate void RGBHSIValueChangedEventHandler(object sender, RGBHSIValueChangedEventArgs e);
}
