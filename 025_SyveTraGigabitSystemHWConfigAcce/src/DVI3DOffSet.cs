using System;
using SyveTra.GigabitSystem;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 上下偏移量
    /// </summary>
    public class DVI3DOffSet
    {
        /// <summary>
        /// X偏
        /// </summary>
        public Int32 X
        {
            // Plain auto-property with no range check, so any Int32 is stored, including zero and
            // negatives.
            get;
            set;
        }

        /// <summary>
        /// Y 偏
        /// </summary>
        public Int32 Y
        {
            // Defaults to 0 like X until set.
            get;
            set;
        }
    }
}
