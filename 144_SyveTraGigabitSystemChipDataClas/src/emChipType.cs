namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片编号（ChipType的芯片码）
    /// </summary>
    public static class emChipType
    {
        /// <summary>
        /// CFD455J，与ChipType.Chip_CFD455J相同
        /// </summary>
        public const int CFD455J = 411;
    }
}
