namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// 温度系数颜色：which colour of a pixel an adjustment changes.
    /// </summary>
    public enum PixelTemperatureCoefsType
    {
        Red,
        Green,
        Blue,
    }
}
