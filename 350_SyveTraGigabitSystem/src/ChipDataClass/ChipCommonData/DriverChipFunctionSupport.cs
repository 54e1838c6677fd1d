namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 驱动芯片支持的功能组合（ChipInfoBase.DriverFunction 的取值）。
    /// PLACEHOLDER: the tree gives no number for it; the ICND2210 chip (343) reports it and writes
    /// 0x0F into byte 35 of its parameter table (the byte other chips keep equal to DriverFunction),
    /// so it takes bits 0-3.
    /// </summary>
    public enum DriverChipFunctionSupport : byte
    {
        /// <summary>
        /// 亮度、灰度、换行消隐
        /// </summary>
        Brightness_Gray_BlankLine = 0x0F,
    }
}
