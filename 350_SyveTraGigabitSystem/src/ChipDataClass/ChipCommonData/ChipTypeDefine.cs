namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 芯片编号 as integer constants, for new ChipType(ChipTypeDefine.X); each is the chip's code
    /// in ChipType.
    /// </summary>
    public static class ChipTypeDefine
    {
        /// <summary>ICND3065 (ChipType.Chip_ICND3065)</summary>
        public const int ICND3065 = 295;
        /// <summary>ICND2263 (ChipType.Chip_ICND2263)</summary>
        public const int ICND2263 = 262;
    }
}
