using System;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 芯片驱动功能位（ChipInfoBase.DriverFunction 按位组合）。
    /// PLACEHOLDER: the tree gives no bit for these functions. Bits 0-3 of the driver function
    /// byte are named elsewhere (brightness, RGB subfield blanking, refresh fine-tune, RGB valid
    /// mode), so these take bits 4 and 5, apart from them.
    /// </summary>
    [Flags]
    public enum DriverFunctionIndex : byte
    {
        /// <summary>
        /// 红色低频闪 (placeholder bit)
        /// </summary>
        RedLowFreqFlash = 0x10,

        /// <summary>
        /// 高灰 (placeholder bit)
        /// </summary>
        HighGary = 0x20,
    }
}
