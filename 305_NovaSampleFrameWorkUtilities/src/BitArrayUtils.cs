using System;
using System.Collections;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Utilities
{
    public class BitArrayUtils
    {
        /// <summary>
        /// 将 bit 数组转换为 byte 数组
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(BitArray bits)
        {
            // Rounds up to whole bytes: 9 bits need 2 bytes, and an empty BitArray still gives 1
            // byte.
            byte[] bytes = new byte[(bits.Length - 1) / 8 + 1];
            bits.CopyTo(bytes, 0);
            return bytes;
        }
         
        /// <summary>
        /// 将 byte 数组转换为 bit 数组，可指定总位数
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bitCount"></param>
        /// <returns></returns>
        public static BitArray ToBitArray(byte[] bytes , int bitCount)
        {
            // Bit i comes from byte i/8 at bit i%8, lowest bit first. bytes must hold at least
            // (bitCount + 7) / 8 entries.
            BitArray bits = new BitArray(bitCount);
            for (int i = 0; i < bitCount; i++)
            {
                bits.Set(i, (bytes[i / 8] >> (i % 8) & 0x01) > 0);
            }
            return bits;

        }

        /// <summary>
        /// 将BitArray转换为无符整形
        /// </summary>
        /// <param name="bitArray">bitArray长度不能大于16</param>
        /// <returns></returns>
        public static ushort ToUnSignedInt(BitArray bitArray)
        {
            ushort val = 0;
            // The first element is the most significant bit, the opposite of ToBitArray: [true,
            // false, true] gives 4 + 1 = 5.
            for (int i = bitArray.Length - 1; i >= 0; i--)
            {
                if (bitArray[i])
                {
                    val += (ushort)Math.Pow(2, bitArray.Length - i - 1);
                }
            }
            return val;
        }

        /// <summary>
        ///  对 byte类型的某一位设置为指定的值
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static byte SetBitValue(byte data, int index, bool flag)
        {
            // index is 1-based, and 1 is the lowest bit.
            if (index > 8 || index < 1) throw new ArgumentOutOfRangeException();
            // Mask values: index 1 gives 1, index 2 gives 2 << 0 = 2, index 8 gives 2 << 6 = 128.
            int bit = index < 2 ? index : 2 << (index - 2);
            return flag ? (byte)(data | bit) : (byte)(data & ~bit);
        }      

    }
}
