namespace ImageQualityEngine
{
    /// <summary>
    /// The colour a collection shows and a chart line draws. Red, Green, Blue and White are the
    /// collectors' second names for the chart's colours.
    /// </summary>
    public enum LEDColorType
    {
        NoLight,
        RedLight,
        GreenLight,
        BlueLight,
        WhiteLight,
        Red = RedLight,
        Green = GreenLight,
        Blue = BlueLight,
        White = WhiteLight,
    }
}
