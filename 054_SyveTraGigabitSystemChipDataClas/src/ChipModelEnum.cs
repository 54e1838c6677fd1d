namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片编号（ChipType的芯片码）
    /// </summary>
    public static class ChipModelEnum
    {
        /// <summary>
        /// DP3246公用工程，与ChipType.DP3246_公用工程相同
        /// </summary>
        public const int DP3246Commom = 267;
    }
}
