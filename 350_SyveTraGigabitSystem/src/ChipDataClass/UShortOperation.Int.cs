using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static partial class UShortOperation
    {
        /// <summary>
        /// 设置数据变量的位属性值（参数为 int，例如 value ? 1 : 0），同 UInt16 参数的重载
        /// </summary>
        public static UInt16 SetBitsValue(this UInt16 data, Byte index1, Byte index2, int param)
        {
            return SetBitsValue(data, index1, index2, (UInt16)param);
        }
    }
}
