namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板属性 GammaValue 的两个特殊值：不按指数生成Gamma表，板上已有的三色表照原样下发。
    /// The two marker codes 255 and 254 are the ones CustomTransform.RealGammaToLogicalGamma and
    /// the sibling chips test; which name takes which code is a placeholder.
    /// </summary>
    public enum GammaValue : byte
    {
        GammaIsOne = 255,
        GammaIsOtherValue = 254,
    }
}
