namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// R2009协议屏体所有屏头信息相对地址类
    /// </summary>
    public static class ScreenInfoRelativeAddress
    {
        /// <summary>
        /// 屏头信息软件参数版本号相对地址
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_VERSION = 0;
        /// <summary>
        /// 屏头信息参数CRC相对地址
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_CRC = 2;
        /// <summary>
        /// 屏头信息预留地址
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_RESERVED = 4;
        /// <summary>
        /// 屏参索引相对地址
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_SCREENCOUNT = 132;
        /// <summary>
        /// 第一个屏体详细信息相对地址
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_SCREENLENINFOADDR = 133;
    }
}
