namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The gamma byte's marker for a custom gamma table (254: the page sets GammaValue to 254 before it
    /// sends a custom table, as 479's MulContrastGammaType.CustomGamma); written for the build.
    /// </summary>
    public enum AdjustModeType : byte
    {
        CustomGamma = 254,
    }

    /// <summary>
    /// The gamma byte's marker for an extended (multicolour) gamma table, 255 as 479's
    /// MulContrastGammaType.FullColorGamma (PLACEHOLDER: no code in the tree names it so).
    /// </summary>
    public enum GammaValueType : byte
    {
        ExtendGammaValue = 255,
    }
}
