namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Sizes of the fixed tables the cards hold.
    /// </summary>
    public static class MaxValueInfo
    {
        /// <summary>
        /// 扫描板参数表长度: the receiving card's parameter table read from the start of its
        /// parameter space (0x02000000), 512 bytes; the scan board property reads bytes up to 508.
        /// </summary>
        public const int MAX_PARAMETER_TABLE_LEN = 512;
    }
}
