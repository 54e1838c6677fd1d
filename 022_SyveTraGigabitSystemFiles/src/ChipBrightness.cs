namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 芯片亮度 (written for the build: the tree does not hold it; only the member its caller, the
    /// ICN2260mini smart setting (261), uses): full brightness, 255, the value the other smart
    /// settings give the board's brightness bytes.
    /// </summary>
    public enum ChipBrightness : byte
    {
        Brightness100 = 255,
    }
}
