using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// Ram  芯片寄存器数据项
    /// </summary>
    public class RegisterCmdInfo
    {
        #region Property
        /// <summary>
        /// 寄存器类型
        /// </summary>
        public RegisterGroupType RegisterType { get; set; }
        /// <summary>
        /// 寄存器值
        /// </summary>
        public byte[] RegisterData { get; set; }
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public RegisterAddress Address { get; set; }
        #endregion
    }
}
