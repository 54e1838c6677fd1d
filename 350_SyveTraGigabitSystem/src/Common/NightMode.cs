/*
 * One night-mode window: start and end times and a maximum brightness percentage, with CopyTo and
 * Clone copying all three values into another NightMode.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 夜间模式设置
    /// </summary>
    public class NightMode
    {
        public NightMode()
        {
            // The defaults are a 30 percent cap from 18:00 to 07:00, so the end time of day is
            // earlier than the start.
            this.NightModeMaxBrightPercent = 30f;
            this.NightModeStartTime = new DateTime(2017, 1, 1, 18, 0, 0);
            this.NightModeEndTime = new DateTime(2017, 1, 1, 7, 0, 0);
        }
        /// <summary>
        /// 夜间模式开始时间
        /// </summary>
        public DateTime NightModeStartTime { get; set; }
        /// <summary>
        /// 夜间模式结束时间
        /// </summary>
        public DateTime NightModeEndTime { get; set; }
        /// <summary>
        /// 夜间模式下最大亮度
        /// </summary>
        public float NightModeMaxBrightPercent { get; set; }

        public virtual bool CopyTo(object obj)
        {
            if (!(obj is NightMode))
                return false;
            NightMode dest = obj as NightMode;
            dest.NightModeEndTime = this.NightModeEndTime;
            dest.NightModeStartTime = this.NightModeStartTime;
            dest.NightModeMaxBrightPercent = this.NightModeMaxBrightPercent;
            return true;

        }

        public virtual object Clone()
        {
            // Clone always makes a base NightMode, so a derived type would have to override it to
            // clone as itself.
            NightMode obj = new NightMode();
            if (!(CopyTo(obj)))
                return null;
            return obj;
        }
        
    }
}
