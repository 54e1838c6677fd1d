namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片编号 (written for the build: the tree does not hold it; only the member its caller, the
    /// ICND2168 capability page (222), uses, which builds a ChipType from it): the ICND2168's code,
    /// 285, as ChipType.Chip_ICND2168 and the chip's own classes give it.
    /// </summary>
    public static class EnumSenderType
    {
        public const int ICND2168 = 285;
    }
}
