/*
 * Extension methods that read or replace a run of bits inside a byte, ushort, uint or ulong. Each
 * type gets a public getter and setter that check the range, plus a private Getbits that does the
 * work. index1 is the high end of the run and index2 the low end, both inclusive, so (7, 4) means
 * the upper nibble of a byte. The setter uses Getbits twice: once to cut the new value down to the
 * run's width, and once on an all-ones value to build the run's mask.
 */
using Nova.DMLayer.Object.RegValue;
using System;





namespace Nova.PDLayer.Plugins.ChipCommon
{
    #region 连接位操作扩展相关
    /// <summary>
    /// ushort 连续位操作扩展
    /// </summary>
    public static class UShortOperation
    {
        /// <summary>
        /// 获取连续位值
        /// </summary>
        /// <param name="data">想要被截取位值的数据</param>
        /// <param name="index1">起始位</param>
        /// <param name="index2">终止位</param>
        /// <returns>位值</returns>
        public static ushort GetBitsValue(this ushort data, byte index1, byte index2)
        {
            // A byte index is never below zero, so what this check enforces is index2 <= index1 <=
            // 15. Any other pair, such as (3, 5) or (16, 0), throws a plain Exception with no
            // message.
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 15) || index1 > 15)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }

        /// <summary>
        /// 设置连续位的值
        /// </summary>
        /// <param name="data">想要设置连续位值的数据</param>
        /// <param name="index1">起始位</param>
        /// <param name="index2">终止位</param>
        /// <param name="param">要设置的值</param>
        /// <returns></returns>
        public static ushort SetBitsValue(this ushort data, byte index1, byte index2, ushort param)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 15) || index1 > 15)
            {
                throw new Exception();
            }

            //得到参数param对应的数值,取连续位之间的数值
            int paramValue = Getbits(param, (byte)(index1 - index2), 0);
            //u为连续位之间的数移位形成并取反
            int u = ~(Getbits(65535, (byte)(index1 - index2), 0) << index2);

            // The run is cleared with the inverted mask and then ORed with the new bits. Example:
            // data 0xABCD with run (11, 4) and param 0x12 gives mask 0x0FF0, cleared data 0xA00D,
            // and result 0xA12D. Bits of param above the run's width are dropped and never reach
            // the neighbouring bits.
            return (ushort)((data & u) | (paramValue << index2));
        }

        /// <summary>
        /// 连续位操作取值
        /// </summary>
        /// <param name="data">想要取连续位值的数据</param>
        /// <param name="index1">起始位</param>
        /// <param name="index2">终止位</param>
        /// <returns></returns>
        private static ushort Getbits(ushort data, byte index1, byte index2)
        {
            // The shift is done in int, so the ushort cast is what drops every bit above index1.
            // The right shift then drops the bits below index2. Example: 0xABCD with (11, 4)
            // becomes 0xBCD0 after the cast, then 0xBC after shifting right by 8.
            ushort r = (ushort)(data << (15 - index1));
            return (ushort)(r >> (15 - index1 + index2));
        }
    }

    /// <summary>
    /// byte 连续位操作扩展
    /// </summary>
    public static class ByteOperation
    {
        public static byte GetBitsValue(this byte data, byte index1, byte index2)
        {
            // Same rule as the ushort check, but with 7 as the top index.
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 7) || index1 > 7)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }
        public static byte SetBitsValue(this byte data, byte index1, byte index2, byte param)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 7) || index1 > 7)
            {
                throw new Exception();
            }

            //得到参数param对应的数值,取连续位之间的数值
            byte paramValue = Getbits(param, (byte)(index1 - index2), 0);
            //u为连续位之间的数移位形成并取反
            byte u = (byte)~(Getbits(255, (byte)(index1 - index2), 0) << index2);

            // data & u is cast back to byte because ~ on a byte gives an int. The final OR is also
            // done in int and then cast, which keeps only the low eight bits.
            return (byte)((byte)(data & u) | (paramValue << index2));
        }
        private static byte Getbits(byte data, byte index1, byte index2)
        {
            // The cast to byte removes the bits above index1, the same way it does in the ushort
            // version.
            var r = (byte)(data << (7 - index1));
            return (byte)(r >> (7 - index1 + index2));
        }
    }

    /// <summary>
    /// ulong 连续位操作扩展
    /// </summary>
    public static class UlongOperation
    {
        public static ulong GetBitsValue(this ulong data, byte index1, byte index2)
        {
            // Allows index2 <= index1 <= 63. The largest shift, 63, occurs only for the pair (0,
            // 0).
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 63) || index1 > 63)
            {
                throw new Exception();
            }

            return Getbits(data, index1, index2);
        }
        public static ulong SetBitsValue(this ulong data, byte index1, byte index2, ulong param)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 63) || index1 > 63)
            {
                throw new Exception();
            }

            //得到参数param对应的数值,取连续位之间的数值
            ulong paramValue = Getbits(param, (byte)(index1 - index2), 0) << index2;
            //u为连续位之间的数移位形成并取反
            ulong u = ~(Getbits(ulong.MaxValue, (byte)(index1 - index2), 0) << index2);

            // Unlike the ushort and byte versions, paramValue is shifted into place when it is
            // computed, so here it only needs to be ORed in.
            return (data & u) | (paramValue);
        }
        private static ulong Getbits(ulong data, byte index1, byte index2)
        {
            // Shifting left on a ulong drops the high bits directly, with no cast needed. For the
            // full range (63, 0) both shifts are 0 and the value passes through unchanged.
            ulong r = data << (63 - index1);
            return r >> (63 - index1 + index2);
        }
    }

    /// <summary>
    /// uint 连续位操作扩展
    /// </summary>
    public static class UIntOperation
    {
        public static uint GetBitsValue(this uint data, byte index1, byte index2)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 31) || index1 > 31)
            {
                throw new Exception();
            }
            return Getbits(data, index1, index2);
        }

        public static uint SetBitsValue(this uint data, byte index1, byte index2, uint param)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 31) || index1 > 31)
            {
                throw new Exception();
            }
            //得到参数param对应的数值,取连续位之间的数值
            uint paramValue = Getbits(param, (byte)(index1 - index2), 0) << index2;
            //u为连续位之间的数移位形成并取反
            uint u = ~(Getbits(uint.MaxValue, (byte)(index1 - index2), 0) << index2);

            return (data & u) | (paramValue);
        }
        private static uint Getbits(uint data, byte index1, byte index2)
        {
            // Works the same as the ulong version at 32-bit width: for (31, 0) both shifts are
            // zero.
            uint r = data << (31 - index1);
            return r >> (31 - index1 + index2);
        }
    }
    #endregion
}
