using System;
using System.Runtime.InteropServices;

namespace Torlero.CSharp.Common.Helper
{
    /// <summary>
    /// 通用帮助类：结构体与字节数组的互相转换、截取字节数组、字符串转枚举。
    /// Structures are laid out as marshalled (their StructLayout), as the protocol packages expect.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 结构体转字节数组
        /// </summary>
        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// 字节数组转结构体，从数组开头读取结构体大小的字节
        /// </summary>
        public static T BytesToStruct<T>(this byte[] bytes) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            if (bytes.Length < size)
            {
                throw new ArgumentException("字节数组长度小于结构体大小", nameof(bytes));
            }
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// 截取字节数组：从start开始的length个字节
        /// </summary>
        public static byte[] SubBytes(this byte[] bytes, int start, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(bytes, start, result, 0, length);
            return result;
        }

        /// <summary>
        /// 字符串转枚举，名称或数值均可
        /// </summary>
        public static T GetEnum<T>(this string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// 两个字节拼成一个 UInt16（低字节在前）
        /// </summary>
        public static ushort BuildUInt16(byte lowByte, byte highByte)
        {
            return (ushort)(lowByte | (highByte << 8));
        }

        /// <summary>
        /// UInt16 转两个字节（低字节在前）
        /// </summary>
        public static byte[] UshortToBytes(this ushort value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>
        /// UInt16 数组转字节数组，每个值两个字节（低字节在前）
        /// </summary>
        public static byte[] UshortArrayToByteArray(this ushort[] values)
        {
            byte[] result = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                result[2 * i] = (byte)values[i];
                result[2 * i + 1] = (byte)(values[i] >> 8);
            }
            return result;
        }

        /// <summary>
        /// Int16 按位转 UInt16（-1 → 0xFFFF）
        /// </summary>
        public static ushort ShortSwitchToUshort(this short value)
        {
            return unchecked((ushort)value);
        }
    }
}
