namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 特殊伽马值：扫描板属性的伽马值取这两个值时不生成伽马曲线，直接写入现有的多色伽马表
    /// （255、254为多色伽马表的标记，见CustomTransform.RealGammaToLogicalGamma）。
    /// </summary>
    public enum ESpecialGammaValue
    {
        SPECIAL_GAMMA_GAP = 255,
        SPECIAL_GAMMA_ZERO = 254,
    }
}
