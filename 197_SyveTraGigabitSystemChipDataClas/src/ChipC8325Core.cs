/*
 * Fixed parameters for the C8325 chip model: register data width, chip identifier, model name,
 * blanking time, sub-scan compensation step and active-level settings.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HighOrLowEffective is the only member created at run time, when the type is first
    /// initialized; the others are compile-time constants.
    /// </summary>
    internal static class ChipC8325Core
    {
        /// <summary>
        /// Four bytes give 32 bits of register data.
        /// </summary>
        public const int REG_LENGTH = 4; //芯片寄存器有效数据字节长度(实际占用字节长度，不包括扩展字节)

        /// <summary>
        /// 芯片ID
        /// </summary>
        public const int ChipId = 0x15D;

        /// <summary>
        /// 芯片型号
        /// </summary>
        public const string ChipName = "C8325";

        /// <summary>
        /// 黑场时间
        /// </summary>
        public const int BLACKTIME_STATIC = 0x0005;

        /// <summary>
        /// 子扫比补偿步进
        /// </summary>
        public const float SUBDIFF = 0.1f;

        /// <summary>
        /// 有效电平定义
        /// </summary>
        public static readonly ChipHighOrLowEffectiveInfo HighOrLowEffective = new ChipHighOrLowEffectiveInfo
        {
            EffectiveType = ChipEffectiveType.AllHigh,
            IsGrayBitEnable = true,
            GrayBit = 0,
        };
    }
}
