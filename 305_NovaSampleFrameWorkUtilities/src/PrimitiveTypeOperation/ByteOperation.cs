/*
 * Reads and writes an inclusive bit range index1..index2 of a byte, with bit 0 as the least
 * significant bit. Both public methods throw a plain Exception when index1 is below index2 or
 * either index is above 7. Both then use Getbits, which shifts the field up against bit 7 and then
 * back down to bit 0.
 */
using System;

namespace Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation
{
    /// <summary>
    /// Byte 操作
    /// </summary>
    public static class ByteOperation
    {
        /// <summary>
        /// 获取由index1,index2指定的数值0～7，例如1011 0111,index1=5,index2=2,则返回值为1101(==13)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        /// <returns></returns>
        public static byte GetBitsValue(this byte data, byte index1, byte index2)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 7) ||
                (index1 > 7)) throw new Exception();
            return Getbits(data, index1, index2);
        }

        /// <summary>
        /// 把param的值放到data中，并返回修改后的data，例如data:1011 0111,param:101,index1:5,index2:3,则返回值为10101111
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static byte SetBitsValue(this byte data, byte index1, byte index2, byte param)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 7) ||
                (index1 > 7)) throw new Exception();
            // Using the summary's case: data 1011 0111, param 101, index1 5 and index2 3 give a
            // width of 3. So copy is 0010 1000, mask is 1100 0111, and (data & mask) | copy is
            // 1010 1111. Any bits of param above that width are dropped.
            var copy = (byte)(Getbits(param, (byte)(index1 - index2), 0) << index2);
            var mask = (byte)~(Getbits(byte.MaxValue, (byte)(index1 - index2), 0) << index2);
            return (byte)((data & mask) | copy);
        }

        private static byte Getbits(byte data, byte index1, byte index2)
        {
            // The left shift promotes to int, so it is this byte cast that drops the bits above
            // index1. For example, 1011 0111 with index1 5 and index2 2 becomes 1101 1100 here,
            // then 1101 (13) after the right shift by 4.
            var t = (byte)(data << (7 - index1));
            return (byte)(t >> ((7 - index1) + index2));
        }
    }
}
