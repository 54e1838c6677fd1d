namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 软件存储空间基地址
    /// </summary>
    public static class SoftwareSpaceBaseAddress
    {
        /// <summary>
        /// 基地址
        /// </summary>
        public static readonly int BASE_ADDRESS = 0x0;
        /// <summary>
        /// DVI基地址
        /// </summary>
        public static readonly int DVI_BASE_ADDRESS = 54;
        /// <summary>
        /// 屏信息基地址
        /// </summary>
        public static readonly int SCREEN_BASE_ADDRESS = 182;
        /// <summary>
        /// 冗余基地址
        /// </summary>
        public static readonly int REDUNDANCY_BASE_ADDRESS = 0x65000;
        /// <summary>
        /// 色彩调节基地址
        /// </summary>
        public static readonly int MODULATION_BASE_ADDRESS = 0x66000;
        /// <summary>
        /// 校正基地址
        /// </summary>
        public static readonly int CORRECTION_BASE_ADDRESS = 0x0;
    }
}
