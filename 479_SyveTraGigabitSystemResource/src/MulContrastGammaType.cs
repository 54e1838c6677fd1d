namespace SyveTra.GigabitSystem.Resource
{
    /// <summary>
    /// 多色伽马类型 (written for the build: the tree does not hold it; only the members its callers,
    /// the ICND2168 chip part (222), use): the two GammaValue markers that stand for a multicolour
    /// gamma table instead of a gamma curve (255 and 254; see CustomTransform.RealGammaToLogicalGamma).
    /// </summary>
    public enum MulContrastGammaType : byte
    {
        FullColorGamma = 255,
        CustomGamma = 254,
    }
}
