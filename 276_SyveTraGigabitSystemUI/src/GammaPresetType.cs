namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The gamma preset of the MBI5155 extend page, stored in Chip5155ExtendProperty.GammaPresetType
    /// (the low three bits of register byte 10): presets A to D and the manual table.
    /// PLACEHOLDER codes: the tree gives no numbers; A (the property's default 0) to D are 0 to 3
    /// in button order and the manual table 4.
    /// </summary>
    public enum GammaPresetType : byte
    {
        Default = 0,
        BType = 1,
        CType = 2,
        DType = 3,
        Manually = 4,
    }
}
