namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 白色分量溢出 (written for the build): which of white's LED drives exceed full drive.
    /// </summary>
    public enum WhiteRGBOverflow
    {
        NotOverflowing,
        Red,
        Green,
        Blue,
        RedGreen,
        RedBlue,
        GreenBlue,
        RedGreenBlue,
    }
}
