/*
 * Byte offsets in a screen table header: the version is at 0 and the CRC at 2, a reserved area
 * runs from 4 up to the screen count at 132, and screen length info starts at 133.
 */
namespace SyveTra.GigabitSystem.Common
{
    public static class ScreenInfoRelativeAddress
    {
        /// <summary>
        /// 屏表相对地址偏移
        /// </summary>
        public static readonly int SCREEN_HEADERINFO_VERSION = 0;
        public static readonly int SCREEN_HEADERINFO_CRC = 2;
        public static readonly int SCREEN_HEADERINFO_RESERVED = 4;
        public static readonly int SCREEN_HEADERINFO_SCREENCOUNT = 132;
        public static readonly int SCREEN_HEADERINFO_SCREENLENINFOADDR = 133;
    }
}
