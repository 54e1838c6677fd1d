using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动复位设置：the interval and the daily time at which the driver chips reset, as the chip
    /// pages hand them to Form_AutoResetTimeSet and read them back.
    /// </summary>
    public class AutoResetSetInfo
    {
        /// <summary>
        /// 每天重置时间(时分)
        /// </summary>
        public DateTime ResetTime { get; set; }

        /// <summary>
        /// 间隔天数
        /// </summary>
        public byte IntervalDays { get; set; }
    }
}
