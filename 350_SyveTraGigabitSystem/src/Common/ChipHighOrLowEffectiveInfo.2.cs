using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Describes a driver chip: its type value, which latch level is active, and whether a gray bit
    /// setting applies.
    /// </summary>
    [Serializable]
    public class ChipHighOrLowEffectiveInfo
    {
        /// <summary>
        /// 驱动类型
        /// </summary>
        public ChipType Name { get; set; }
        /// <summary>
        /// 驱动芯片类型值
        /// </summary>
        public byte ChipTypeValue { get; set; }
        /// <summary>
        /// 数据锁存信号是低电平还是高电平有效
        /// </summary>
        public ChipEffectiveType EffectiveType { get; set; }
        /// <summary>
        /// 是否支持灰度设置
        /// </summary>
        public bool IsGrayBitEnable { get; set; }
        /// <summary>
        /// 灰度
        /// </summary>
        public byte GrayBit { get; set; }
    }
}
