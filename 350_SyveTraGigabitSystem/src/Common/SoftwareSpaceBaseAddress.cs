namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 软件空间基地址静态类
    /// </summary>
    public static class SoftwareSpaceBaseAddress
    {
        /// <summary>
        /// 软件空间起始基地址
        /// </summary>
        public static readonly int BASE_ADDRESS = 0;

        /// <summary>
        /// DVI空间起始基地址
        /// </summary>
        public static readonly int DVI_BASE_ADDRESS = 54;//0x00000036

        /// <summary>
        /// 屏参空间起始基地址
        /// </summary>
        public static readonly int SCREEN_BASE_ADDRESS = 182;//0x000000B6

        /// <summary>
        /// 冗余数据域基地址
        /// </summary>
        public static readonly int REDUNDANCY_BASE_ADDRESS = 413696;

        /// <summary>
        /// 调制系数表起始基地址
        /// </summary>
        public static readonly int MODULATION_BASE_ADDRESS = 417792;

        /// <summary>
        /// 矫正数据空间起始基地址
        /// </summary>
        public static readonly int CORRECTION_BASE_ADDRESS = 0;
    }
}
