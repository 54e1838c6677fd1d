namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 坏点使能位 (ScanBoardProperty.BadPointEn, the low nibble of table byte 425; written for the build: the
    /// ICND3069 auto-set (329) joins two of them). As the other chips write the byte, bit 2 (4) is always set
    /// and bit 0 turns bad-point removal on (5 = removal on): the line-image smoothing and the removal option.
    /// </summary>
    [System.Flags]
    public enum BadPointEnType : byte
    {
        BAD_POINT_EN_BAD_POINT_OPTIOEN = 0x01,
        BAD_POINT_EN_LINE_IMAGE_SMOOTH = 0x04,
    }
}
