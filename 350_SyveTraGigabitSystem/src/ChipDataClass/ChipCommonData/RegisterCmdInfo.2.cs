using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// One register write: its group, its raw bytes, and its position within that group.
    /// </summary>
    public class RegisterCmdInfo
    {
        /// <summary>
        /// 寄存器组类型
        /// </summary>
        public RegisterGroupType RegisterType { get; set; }

        /// <summary>
        /// 寄存器数据
        /// </summary>
        public byte[] RegisterData { get; set; }

        /// <summary>
        /// 寄存器地址 如03地址下发中当前组第几个寄存器
        /// </summary>
        public RegisterAddress Address { get; set; }
    }
}
