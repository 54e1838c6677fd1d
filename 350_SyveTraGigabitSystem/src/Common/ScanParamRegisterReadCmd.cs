/*
 * Describes one register read request: how many bytes to read, the high/low address pair, and
 * which register group is addressed.
 */
using SyveTra.GigabitSystem.ChipDataClass;

namespace  SyveTra.GigabitSystem.Common
{
    public class ScanParamRegisterReadCmd
    {
        /// <summary>
        /// 读取字节长度
        /// </summary>
        public int ReadParamDataLength { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public RegisterAddress Address { get; set; }

        /// <summary>
        /// 寄存器地址类型
        /// </summary>
        public ChipCommonData.RegisterGroupType RegisterType { get; set; }
    }
}
