using System;

namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 低灰查询方式
    /// </summary>
    public enum LowGrayQueryMode
    {
        /// <summary>
        /// 未知的低灰增强方式
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 模式A（3阶增强）
        /// </summary>
        GrayEnhance3 = 0x1,
        /// <summary>
        /// 模式B（7阶增强）
        /// </summary>
        GrayEnhance7 = 0x2,
    }
}
