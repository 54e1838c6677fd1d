/*
 * Carries the smoke alarm count that the Smoke strategy rule compares on AlarmCount; Clone copies
 * it.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 烟雾报警值
    /// </summary>
    public class SmokeAlarmValue : ICloneable
    {
        public int AlarmCount { get; set; }
        public object Clone()
        {
            return new SmokeAlarmValue() { AlarmCount = this.AlarmCount };
        }
    }
}
