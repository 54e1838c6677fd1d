namespace SyveTra.UI
{
    /// <summary>
    /// 渐变方向: Positive rises from dark to bright, Reverse falls from bright to dark.
    /// </summary>
    public enum GradientDirection
    {
        Positive,
        Reverse
    }
}
