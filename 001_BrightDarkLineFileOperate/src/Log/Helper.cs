using System;
using System.Runtime.InteropServices;

namespace BrightDarkLineFileOperate.Log
{
    /// <summary>
    /// 字节转换帮助类：文件头结构体与字节数组互转，修正量UInt16与两个字节互转（低字节在前）。
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 结构体转字节数组，按结构体的StructLayout排布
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
        public static T BytesToStruct<T>(byte[] bytes) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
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
        /// UInt16转2个字节，低字节在前，例如1为0x01,0x00
        /// </summary>
        public static byte[] UshortToBytes(UInt16 value)
        {
            return new byte[] { (byte)(value & 0xFF), (byte)(value >> 8) };
        }

        /// <summary>
        /// 由低字节、高字节构建UInt16，与UshortToBytes互逆
        /// </summary>
        public static UInt16 BuildUInt16(byte lowByte, byte highByte)
        {
            return (UInt16)(lowByte | (highByte << 8));
        }
    }
}
