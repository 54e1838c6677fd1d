using System.ComponentModel;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 驱动的帧率类型
    /// </summary>
    public enum FrequencyTypeEnum
    {
        /// <summary>
        /// 固定值
        /// </summary>
        [Description("固定帧频")]
        FixedValue = 0,

        /// <summary>
        /// 数据范围值(目的是减少PC的运算量，一个柜体可以设计一个值，区间值范围0-100hz，步长为10hz，目的减少运算量)
        /// </summary>
        [Description("帧频范围")]
        RangeValue = 1,
    }
}
