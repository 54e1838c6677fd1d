namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The smart-mode byte the ICND2169 scanner configuration writes: none, or the light and dark
    /// line handling. No code for it stands in the tree; 1 is a placeholder, as 022's
    /// SmartModeType gives its one smart mode.
    /// </summary>
    public enum LedDriverSmartMode : byte
    {
        NULL = 0,
        LightAndDarkLine = 1,
    }
}
