namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// DCLK连续方式 (written for the build: the tree does not hold it; only the member its caller,
    /// the ICN2260mini smart setting (261), uses): ScanBoardProperty.DrivedDclkModeContinuation, whose
    /// 1 the other smart settings give as the continuous DCLK; discontinuous is 0.
    /// </summary>
    public enum ChipDrivedDclkModeContinuation : byte
    {
        Discontinuity = 0,
    }
}
