namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 温度单位
    /// </summary>
    public enum TemperatureType
    {
        Celsius,
        Fahrenheit
    }
}
