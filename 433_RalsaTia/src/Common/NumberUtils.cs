/*
 * Bit-field helpers for unsigned integers. GetBitsValue extracts the inclusive bit span
 * index2..index1, where index1 is the high bit, and SetBitsValue writes such a span into a ushort.
 * Both build their masks with GetCursor, and GetNumInRange clamps a decimal.
 */
using RalsaTia.Diagnostics;
using System;
using System.Collections.Generic;

namespace RalsaTia.Common
{
    public static class NumberUtils
    {
        /// <summary>
        /// Only these four unsigned types have a width. Any other type yields 0 from GetNumBitsLen,
        /// which makes GetBitsValue reject every index.
        /// </summary>
        private static readonly Dictionary<Type, byte> _BitsLenMap = new Dictionary<Type, byte>
        {
            {typeof(byte),8 },
            {typeof(UInt16),16 },
            {typeof(UInt32),32 },
            {typeof(UInt64),64 },
        };
        /// <summary>  
        /// 获取64位bit位并以64位uint包含 不支持有符号数  
        /// </summary>  
        /// <param name="num"></param>  
        /// <param name="index1"></param>  
        /// <param name="index2"></param>  
        /// <returns></returns>  
        public static TNum GetBitsValue<TNum>(this TNum num, byte index1, byte index2) where TNum : struct, IComparable<TNum>, IEquatable<TNum>, IComparable
        {
            var bitsLen = GetNumBitsLen<TNum>();
            // Indices are bytes, so the < 0 tests never hold. The working rules are index1 >=
            // index2 and both below the type width, e.g. 0..7 for a byte.
            if (index1 < index2 || index2 < 0 || index1 < 0 || index2 >= bitsLen || index1 >= bitsLen)
            {
                throw RalsaTia.Diagnostics.Exceptions.InvalidOperation("无效的索引设置");
            }
            //右移 1 2 中的最小索引（bitsLen-index1）即为所需 所以与游标按位与的结果在左移最小索引  
            return Getbits(num, index1, index2, bitsLen);
        }

        /// <summary>
        /// 获取数值的bit的长度，目前只支持byte和ushort,uint和ulong
        /// </summary>
        /// <typeparam name="TNum"></typeparam>
        /// <returns></returns>
        public static byte GetNumBitsLen<TNum>() where TNum : struct, IComparable<TNum>, IEquatable<TNum>, IComparable
        {
            var numType = typeof(TNum);
            if (!_BitsLenMap.ContainsKey(numType)) return 0;
            return _BitsLenMap[numType];
        }
        #region private

        private static TNum Getbits<TNum>(TNum num, byte index1, byte index2, byte bitsLen) where TNum : struct, IComparable<TNum>, IEquatable<TNum>, IComparable
        {
            // The bits index2..index1 are masked and moved down to bit 0.
            var getbits = (num.GetCalcNum() & GetCursor(index1).GetCalcNum()) >> index2;
            // For example, byte 0xB6 with index1 7 and index2 4: the mask is 0xFF, and 0xB6 >> 4
            // gives 0x0B.
            return (TNum)getbits;
        }

        /// <summary>
        /// 0..index 位全为1的掩码
        /// </summary>
        private static ulong GetCursor(byte index)
        {
            // Index 3 gives (1 << 4) - 1 = 0xF. Indices of 63 and up return all ones, since 1UL <<
            // 64 would wrap to 1 in C#.
            return index >= 63 ? ulong.MaxValue : (1UL << (index + 1)) - 1;
        }
        #endregion

        /// <summary>
        /// 把 value 的低位写入 target 的 index2..index1 位（index1 为高位），其余位不变，返回写入后的值
        /// </summary>
        public static ushort SetBitsValue(ref ushort target, byte index1, byte index2, ushort value)
        {
            if (index1 < index2 || index1 >= 16)
            {
                throw RalsaTia.Diagnostics.Exceptions.InvalidOperation("无效的索引设置");
            }
            // The mask covers bits index2..index1; for 7 and 4 it is 0xFF & ~0x0F = 0xF0. Target
            // 0x1234 with value 0xA then becomes 0x12A4. Value bits beyond the span are dropped by
            // the mask.
            int mask = (int)(GetCursor(index1) & ~(GetCursor(index2) >> 1));
            target = (ushort)((target & ~mask) | ((value << index2) & mask));
            return target;
        }

        /// <summary>
        /// Clamps to [min, max]. The min test runs first, so if min exceeds max, values below min
        /// return min.
        /// </summary>
        public static decimal GetNumInRange(decimal originalVal, decimal min, decimal max)
        {
            if (originalVal < min)
            {
                return min;
            }
            else if (originalVal > max)
            {
                return max;
            }
            return originalVal;
        }

    }
}
