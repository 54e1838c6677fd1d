using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片高低有效类
    /// </summary>
    [Serializable]
    public class ChipHighOrLowEffectiveInfo
    {
        /// <summary>
        /// Name is a ChipType while ChipTypeValue is a separate byte. Nothing here keeps the two in
        /// step.
        /// </summary>
        public ChipType Name { get; set; }//芯片类型

        public byte ChipTypeValue { get; set; }//芯片类型值

        public ChipEffectiveType EffectiveType { get; set; }//芯片高低有效

        /// <summary>
        /// 是否启用灰度值
        /// </summary>
        public bool IsGrayBitEnable { get; set; }

        public byte GrayBit { get; set; }//设置灰度值
    }
}
