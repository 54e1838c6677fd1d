namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// How the driver chips' data groups are laid out; the DP5125H auto-set reads it from the smart-set
    /// mode byte (0 normal, 1 smart, as SmartSetMode).
    /// </summary>
    public enum ByDriverChipDataGroupMode
    {
        Normal = 0,
        Smart = 1,
    }
}
