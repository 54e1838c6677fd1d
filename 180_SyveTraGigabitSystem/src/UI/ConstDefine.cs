/*
 * Holds fixed limits and defaults as static readonly values, plus a serializable settings object
 * whose field initializers set its starting state.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;


namespace SyveTra.GigabitSystem.UI
{
    public class ConstDefine
    {
        [NonSerialized]
        public static readonly UInt16 MAX_DBTPOINT_COUNT = 512;
        [NonSerialized]
        public static readonly int MAXPIXELS_LIGHTCOEF = 128 * 128;
        /// <summary>
        /// 64 * 64 allows 4096 pixels, a quarter of the 16384 allowed for light coefficients.
        /// </summary>
        [NonSerialized]
        public static readonly int MAXPIXELS_CHROMACOEF = 64 * 64;
        [NonSerialized]
        public static readonly double DEFALUT_GAMMA = 2.8;
        /// <summary>
        /// 255 is the largest value a byte holds.
        /// </summary>
        [NonSerialized]
        public static readonly byte DEFALUT_BRIGHT = 255;
    }

    [Serializable]
    public class GuidSysInfo
    {
        /// <summary>
        /// Appends the Data subfolder to ConstValue.APPDATA_PATH for each new instance.
        /// </summary>
        public String ProgramDataFolder = ConstValue.APPDATA_PATH + @"\Data";
        public int SelProgramIndex = 0;
        public bool IsStatusAutoChange = true;

    }
}
