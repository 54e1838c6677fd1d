/*
 * Converts unsigned 16- and 32-bit integers to and from little-endian byte arrays using shifts, so
 * the result does not depend on the byte order of the machine.
 */
using System;

namespace Nova.IO.Communication
{
    public static class NovaBitConverter
    {

       /// <summary>
       /// 将Int32值转换成4个字节流
       /// </summary>
       /// <param name="value">注意是基于小端模式的Int32</param>
       /// <returns></returns>
       public static byte[] GetLittleEndianBytes(uint value)
       {
           // Lowest byte first: 0x12345678 becomes 78 56 34 12.
           byte[] ret = new byte[4];

           ret[0] = (byte)(value);
           ret[1] = (byte)(value >> 8);
           ret[2] = (byte)(value >> 16);
           ret[3] = (byte)(value >> 24);

           return ret;
       }


       /// <summary>
       /// 将字节流转换成UInt32 (以小端模式)
       /// </summary>
       /// <param name="valueByte"></param>
       /// <returns></returns>
       public static uint GetUint32FromBytes(byte[] valueByte)
       {
           // A null array gives 0. Shorter arrays are read as if the missing high bytes were zero,
           // and bytes past index 3 are ignored: {0x34, 0x12} gives 0x1234.
           UInt32 ret = 0;
           if (valueByte == null)
           {
               return ret;
           }
           if (valueByte.Length >= 4)
           {
               ret += ((UInt32)valueByte[3] << 24);
           }
           if (valueByte.Length >= 3)
           {
               ret += ((UInt32)valueByte[2] << 16);
           }
           if (valueByte.Length >= 2)
           {
               ret += ((UInt32)valueByte[1] << 8);
           }
           if (valueByte.Length >= 1)
           {
               ret += ((UInt32)valueByte[0] << 0);
           }

           return ret;
       }

        /// <summary>
        /// 将Int16值转换成2个字节流
        /// </summary>
        /// <param name="value">注意是基于小端模式的Int16</param>
        /// <returns></returns>
        public static byte[] GetLittleEndianBytes(UInt16 value)
        {
            byte[] ret = new byte[2];

            ret[0] = (byte) (value);
            ret[1] = (byte) (value >> 8);
            return ret;
        }


        /// <summary>
        /// 将字节流转换成UInt16 (以小端模式)
        /// </summary>
        /// <param name="valueByte"></param>
        /// <returns></returns>
        public static UInt16 GetUint16FromBytes(byte[] valueByte)
        {
            // Same rules as the 32-bit reader, applied to at most two bytes; a null array gives 0.
            UInt16 ret = 0;
            if (valueByte == null)
            {
                return ret;
            }
            if (valueByte.Length >= 2)
            {
                // The shift is done in int and then narrowed; with a byte operand it cannot exceed
                // 0xFF00, so nothing is lost.
                ret += (UInt16) (valueByte[1] << 8);
            }
            if (valueByte.Length >= 1)
            {
                ret += (UInt16) (valueByte[0] << 0);
            }

            return ret;
        }
    }
}
