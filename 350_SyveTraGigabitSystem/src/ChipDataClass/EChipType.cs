namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片编号 by name, as the chip plug-ins build their chip types from it
    /// (new ChipType((int)EChipType.X)); each code is the one the chip's own files give.
    /// </summary>
    public enum EChipType
    {
        /// <summary>RT5967 (its plug-in, 177, gives 260 = 0x0104 in its pages and register classes)</summary>
        ChipRT5967 = 0x0104,
    }
}
