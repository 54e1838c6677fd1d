namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 灰度深度（位数），the value is the depth the chips write to ScanBoardProperty.GrayDepth.
    /// </summary>
    public enum GrayDepthType : byte
    {
        Bit10 = 10,
        Bit11 = 11,
        Bit12 = 12,
        Bit13 = 13,
        Bit14 = 14,
        Bit15 = 15,
        Bit16 = 16,

        // Names the ICND2165 chip part (311) uses.
        GDT_11 = Bit11,
        GDT_12 = Bit12,
        GDT_13 = Bit13,
        GDT_14 = Bit14,
        GDT_15 = Bit15,
        GDT_16 = Bit16,
    }
}
