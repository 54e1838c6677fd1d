/*
 * Read-only shared limits and defaults: a 512-point maximum, 16384 and 4096 pixel coefficient
 * maxima, gamma 2.8 and brightness 255.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;

    public class ConstDefine
    {
        [NonSerialized]
        public static readonly ushort MAX_DBTPOINT_COUNT = 0x200;
        [NonSerialized]
        public static readonly int MAXPIXELS_LIGHTCOEF = 0x4000;
        [NonSerialized]
        public static readonly int MAXPIXELS_CHROMACOEF = 0x1000;
        [NonSerialized]
        public static readonly double DEFALUT_GAMMA = 2.8;
        [NonSerialized]
        public static readonly byte DEFALUT_BRIGHT = 0xff;
    }
}
