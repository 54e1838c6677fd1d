namespace Monitor.View.Utilities
{
    /// <summary>
    /// The temperature scale setting of the monitoring views: the key it is stored under in the
    /// key-value store (415's KeyValueHelper) and the conversions between the two scales.
    /// </summary>
    public static class TemperatureScaleHelper
    {
        // PLACEHOLDER: the tree gives no key name for the stored scale.
        public const string TemperatureScaleKey = "TemperatureScale";

        public static double ToFahrenheit(double centigrade)
        {
            return centigrade * 9 / 5 + 32;
        }

        public static double ToCentigrade(double fahrenheit)
        {
            return (fahrenheit - 32) * 5 / 9;
        }
    }
}
