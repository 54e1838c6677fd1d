namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片类型号：the chip codes this part's info, extend property and RAM IC data name
    /// (ICND2165 is ChipType.Chip_ICND2165, code 274, the code its RGBV property sets).
    /// </summary>
    public static class Enum_Chiptype
    {
        public const int emValue_ICND2165 = 274;
    }
}
