using SyveTra.GigabitSystem.UI.src.entity;

namespace SyveTra.GigabitSystem.UI.Common
{
    /// <summary>
    /// 除湿功能的常量 (written for the build: the tree does not hold this class; only the members
    /// its callers use): the strategy registers of the sending card and the stop register.
    /// PLACEHOLDER addresses: the tree gives the control (0x02840000) and enable (0x02840010)
    /// registers but not these, so each has a 4 KB slot of its own apart from the others, as the
    /// register map (240's AddressMapping) does for registers it does not know; they must be set
    /// from the device's register table before use with hardware.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// 策略参数寄存器长度：five 256-byte stages and the four-byte head the readers use
        /// </summary>
        public const int LengthOfStrategy = 1028;

        /// <summary>
        /// 除湿停止寄存器 (PLACEHOLDER)
        /// </summary>
        public const int ControlStopRegAddr = 0x0051B000;

        /// <summary>
        /// 策略编号(1-5)对应的策略
        /// </summary>
        public static DehumidModel GetDehumidModel(int id)
        {
            return (DehumidModel)id;
        }

        /// <summary>
        /// 策略参数寄存器地址 (PLACEHOLDER slots 0x00516000-0x0051A000, one per strategy)
        /// </summary>
        public static uint GetAddr(DehumidModel dehumidType)
        {
            return 0x00516000u + ((uint)dehumidType - 1) * 0x1000u;
        }
    }
}
