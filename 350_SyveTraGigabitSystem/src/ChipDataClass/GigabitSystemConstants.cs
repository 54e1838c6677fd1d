namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 千兆系统常量 (written for the build: the tree does not hold this class; only the member its
    /// callers, the SM16169SH chip part (296), use).
    /// </summary>
    public static class GigabitSystemConstants
    {
        /// <summary>
        /// 2的7次方：一个灰度级在一行内占的GCLK数的倍数 (the SM16169SH's GCLK count per row is
        /// POW_2_7 × 2^grey-scale register).
        /// </summary>
        public const int POW_2_7 = 128;
    }
}
