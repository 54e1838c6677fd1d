namespace SyveTra.GigabitSystem.UI.NewChip.Global
{
    /// <summary>
    /// ScanBoardProperty.DrivedDclkMode: 0 single edge, 1 double edge (the DCLK divisor doubles),
    /// as the DP3265 page (074) reads the same byte.
    /// </summary>
    public enum DrivedDclkModeEnum
    {
        /// <summary>单沿</summary>
        Simple = 0,
        /// <summary>双沿</summary>
        Interleaved = 1,
    }
}
