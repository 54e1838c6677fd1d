namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The bit width the gamma curve is adjusted in (8-, 10- or 12-bit tables); written for the build.
    /// </summary>
    public enum GammaMode
    {
        EightMode = 8,
        TenMode = 10,
        TwelveMode = 12,
    }

    /// <summary>
    /// The gamma curve mode the page sets from the HD mode before it generates a table.
    /// </summary>
    public static class GammaCurve
    {
        public static GammaMode AdjustGammaMode { get; set; } = GammaMode.EightMode;
    }
}
