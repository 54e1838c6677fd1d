/*
 * Byte-backed gray mode codes 0 to 3, with 0xFF reserved for an unknown mode.
 */
using System;

namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 灰度模式类型
    /// </summary>
    public enum GrayModeType: byte
    {
        Lowlight = 0,
        NormalLight = 1,
        Highlight = 2,
        LowerLowLight = 3,//低低照度
        Unknown = 0xFF
    }
}
