using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Byte类的对象的位运算类（获取和设置Byte类型的位属性值)
    /// Written for the chip parts that call SyveTra.GigabitSystem.Common.ByteOperation; same rules as
    /// UShortOperation (350): the upper bit index comes first, bad indexes throw.
    /// </summary>
    public static class ByteOperation
    {
        /// <summary>
        /// 获取数据变量的位属性值（从index1位到index2位属性值），例如1011 0111,index1=5,index2=2,则返回1101
        /// </summary>
        public static Byte GetBitsValue(this Byte data, Byte index1, Byte index2)
        {
            if (index1 < index2 || index2 > 7 || index1 > 7)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }

        /// <summary>
        /// 设置数据变量的位属性值（把param放到从index1位到index2位），返回修改后的值
        /// </summary>
        public static Byte SetBitsValue(this Byte data, Byte index1, Byte index2, Byte param)
        {
            if (index1 < index2 || index2 > 7 || index1 > 7)
            {
                throw new Exception();
            }

            Byte val = (Byte)(Getbits(param, (Byte)(index1 - index2), 0) << index2);
            Byte mask = (Byte)~(Getbits(Byte.MaxValue, (Byte)(index1 - index2), 0) << index2);
            return (Byte)((data & mask) | val);
        }

        private static Byte Getbits(Byte data, Byte index1, Byte index2)
        {
            Byte t = (Byte)(data << (7 - index1));
            return (Byte)(t >> ((7 - index1) + index2));
        }
    }
}
