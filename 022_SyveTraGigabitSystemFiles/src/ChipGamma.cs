namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 芯片伽马标记 (written for the build: the tree does not hold it; only the members its caller,
    /// the ICN2260mini scanner configuration (261), uses): the two GammaValue markers for a gamma
    /// table kept as it is instead of a generated curve (254 and 255, see ESpecialGammaValue); which
    /// marker is which is a placeholder.
    /// </summary>
    public enum ChipGamma : byte
    {
        Customize = 254,
        Auto = 255,
    }
}
