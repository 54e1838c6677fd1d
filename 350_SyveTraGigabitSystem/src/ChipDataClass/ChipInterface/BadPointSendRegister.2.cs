using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 坏点发送寄存器
    /// </summary>
    public class BadPointSendRegister
    {
        /// <summary>
        /// 寄存器组类型
        /// </summary>
        public RegisterGroupType Register { get; set; }
        /// <summary>
        /// 寄存器值
        /// </summary>
        public byte[] RegisterData { get; set; }
    }
}
