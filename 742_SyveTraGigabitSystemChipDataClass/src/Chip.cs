namespace SyveTra.GigabitSystem.HardwareFiles
{
    /// <summary>
    /// 驱动芯片编号（ChipType的芯片码）
    /// </summary>
    public static class Chip
    {
        /// <summary>
        /// CFD955A，与ChipType.Chip_CFD955A相同
        /// </summary>
        public const int CFD955A = 272;
    }
}
