using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// UInt64类的对象的位运算类（获取和设置UInt64类型的位属性值)
    /// </summary>
    public static class UlongOperation
    {
        #region 公有方法

        /// <summary>
        /// 获取数据变量的位属性值（从index1位到index2位属性值）
        /// </summary>
        public static UInt64 GetBitsValue(this UInt64 data, Byte index1, Byte index2)
        {
            // The upper bit index comes first. Reversed or out-of-range indexes throw instead of
            // returning a value.
            if (index1 < index2 || index2 > 63 || index1 > 63)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }

        /// <summary>
        /// 设置数据变量的位属性值（从index1位到index2位属性值）
        /// </summary>
        public static UInt64 SetBitsValue(this UInt64 data, Byte index1, Byte index2, UInt64 param)
        {
            if (index1 < index2 || index2 > 63 || index1 > 63)
            {
                throw new Exception();
            }

            // Only the low (index1 - index2 + 1) bits of param are kept and moved into place.
            UInt64 val = Getbits(param, (Byte)(index1 - index2), 0) << index2;
            // This mask clears just the target bits, so every other bit of data is preserved.
            UInt64 andValue = ~(Getbits(UInt64.MaxValue, (Byte)(index1 - index2), 0) << index2);
            return (data & andValue) | val;
        }

        #endregion 公有方法

        #region 私有方法

        private static UInt64 Getbits(UInt64 data, Byte index1, Byte index2)
        {
            // Shifting left drops the bits above index1; shifting right then brings bit index2
            // down to bit 0. Shift counts stay in 0..63.
            UInt64 shl = data << (63 - index1);
            return shl >> (63 - index1 + index2);
        }

        #endregion 私有方法
    }
}
