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

        /// <summary>
        /// 发送卡功能表长度: the sender card's function table, 256 bytes like the scan board's (ID at 0,
        /// version at 32, flags from 34, checksum at 94).
        /// </summary>
        public const int MAX_SENDER_FUNCTION_TABLE_LEN = 256;

        /// <summary>
        /// Last index of the receiving card's parameter image (a table of MAX_PARAMETER_TABLE_LEN bytes); placeholder, the tree gives no own value.
        /// </summary>
        public const int MAX_SCANNER_IMAGE_INDEX = MAX_PARAMETER_TABLE_LEN - 1;
    }
}
