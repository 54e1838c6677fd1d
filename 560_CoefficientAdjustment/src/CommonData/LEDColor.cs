namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 灯色 (written for the build): the primary a fine-tuning page adjusts; None is the white
    /// page, which adjusts white's drive of each LED. The names are the display colours the
    /// pages look up with Color.FromName.
    /// </summary>
    public enum LEDColor
    {
        Red,
        Green,
        Blue,
        White,
        None,
    }
}
