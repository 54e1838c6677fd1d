namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 卡类型码 (written for the build: the tree does not hold it; only the member its caller, the
    /// ICND1068 extend page (306), uses, which makes its ChipType from it): the ICND1068's chip
    /// code, 368, as ChipType.Chip_ICND1068 gives it.
    /// </summary>
    public enum DviCardTypeCode : uint
    {
        TYPE_1068RGBV = 368,
    }
}
