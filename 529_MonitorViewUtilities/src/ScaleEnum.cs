namespace Monitor.View.Utilities
{
    // The temperature scale the monitoring views show (413's alarm page stores it, 414 converts by it).
    public enum ScaleEnum
    {
        Centigrade = 0x4E00,
        Fahrenheit = 0x4E01,
        Celsius = Centigrade
    }
}
