using System;
using System.ComponentModel;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 帧解析用到的参数
    /// </summary>
    public enum FrequencyTypeEnum
    {
        /// <summary>
        /// Value 0; one fixed frame rate.
        /// </summary>
        [Description("固定帧频")]
        FixedValue = 0,         //固定值
        /// <summary>
        /// Value 1; frame rate given as a range.
        /// </summary>
        [Description("帧频范围")]
        RangeValue = 1,         //范围值
        // Second names the chip plug-ins (158) use for the same two kinds.
        Fixed = FixedValue,
        Range = RangeValue,
        FixedFrequency = FixedValue,
        FixedVal = FixedValue,
        RangeFrequency = RangeValue,
    }
}
