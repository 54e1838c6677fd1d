/*
 * Pairs a register group type with the configuration bytes sent for it, as a plain data holder.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// Has no logic of its own, and RegisterData stays null until assigned.
    /// </summary>
    public class BadPointSendRegister
    {
        /// <summary>
        /// 方式号
        /// </summary>
        public RegisterGroupType Register { get; set; }

        /// <summary>
        /// 对应方式的配置数据
        /// </summary>
        public byte[] RegisterData { get; set; }
    }
}
