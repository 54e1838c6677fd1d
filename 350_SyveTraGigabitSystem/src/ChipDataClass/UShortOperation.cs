using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// UInt16类的对象的位运算类（获取和设置UInt16类型的位属性值)
    /// </summary>
    public static partial class UShortOperation
    {
        #region 公有方法

        /// <summary>
        /// 获取数据变量的位属性值（从index1位到index2位属性值）
        /// </summary>
        public static UInt16 GetBitsValue(this UInt16 data, Byte index1, Byte index2)
        {
            // The upper bit index comes first. Reversed or out-of-range indexes throw instead of
            // returning a value.
            if (index1 < index2 || index2 < 0 || index1 < 0 || index2 > 15 || index1 > 15)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }

        /// <summary>
        /// 设置数据变量的位属性值（从index1位到index2位属性值）
        /// </summary>
        public static UInt16 SetBitsValue(this UInt16 data, Byte index1, Byte index2, UInt16 param)
        {
            if (index1 < index2 || index2 < 0 || index1 < 0 || index2 > 15 || index1 > 15)
            {
                throw new Exception();
            }

            // Only the low (index1 - index2 + 1) bits of param are kept and moved into place; for
            // bits 13..8 and param 0x45, this gives 0x05 << 8 = 0x0500.
            UInt16 val = (UInt16)(Getbits(param, (Byte)(index1 - index2), 0) << index2);
            // This mask clears just the target bits; for bits 13..8 it is ~0x3F00 = 0xC0FF, so
            // every other bit of data is preserved.
            UInt16 andValue = (UInt16)~(Getbits(0xffff, (Byte)(index1 - index2), 0) << index2);
            return (UInt16)((data & andValue) | val);
        }

        #endregion 公有方法

        #region 私有方法

        private static UInt16 Getbits(UInt16 data, Byte index1, Byte index2)
        {
            // The shift happens in int, and the cast back to UInt16 discards the bits above
            // index1. For data 0xDF2F and index1 13, shifting by 2 and truncating leaves 0x7CBC.
            UInt16 shl = (UInt16)(data << (15 - index1));
            // Shifting right by 15 - index1 + index2 brings bit index2 down to bit 0; continuing
            // with index2 8, 0x7CBC >> 10 gives 0x1F, which is bits 13..8 of 0xDF2F.
            return (UInt16)(shl >> (15 - index1 + index2));
        }

        #endregion 私有方法
    }
}
