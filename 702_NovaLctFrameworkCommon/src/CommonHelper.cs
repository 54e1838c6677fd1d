using System;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 通用帮助方法 (written for the build: the tree does not hold this class; only the members its
    /// callers use).
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 把数据读取器的结果读入一个 DataSet（一个表）；读取器读完后不能再读
        /// </summary>
        public static DataSet ConvertDataReaderToDataSet(DbDataReader reader)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable();
            table.Load(reader);
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 由名称或数值文本取枚举值（不区分大小写）
        /// </summary>
        public static T GetEnum<T>(this string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// 由高字节、低字节构建 UInt16
        /// </summary>
        public static ushort BuildUInt16(byte highByte, byte lowByte)
        {
            return (ushort)((highByte << 8) | lowByte);
        }

        /// <summary>
        /// UInt16 转为字节（低字节在前）
        /// </summary>
        public static byte[] UshortToBytes(ushort value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>
        /// UInt32 转为字节（低字节在前）
        /// </summary>
        public static byte[] UintToBytes(uint value)
        {
            return BitConverter.IsLittleEndian ? BitConverter.GetBytes(value) : new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
        }

        /// <summary>
        /// UInt16 数组转为字节（每个低字节在前）
        /// </summary>
        public static byte[] UshortArrayToByteArray(ushort[] values)
        {
            byte[] bytes = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                bytes[2 * i] = (byte)values[i];
                bytes[2 * i + 1] = (byte)(values[i] >> 8);
            }
            return bytes;
        }

        /// <summary>
        /// 字节转为 UInt16 数组（每个低字节在前；末尾不成对的字节舍去）
        /// </summary>
        public static ushort[] ByteArrayToUshortArray(byte[] bytes)
        {
            ushort[] values = new ushort[bytes.Length / 2];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (ushort)(bytes[2 * i] | (bytes[2 * i + 1] << 8));
            }
            return values;
        }

        /// <summary>
        /// Int32 按位转为 UInt32
        /// </summary>
        public static uint IntSwitchToUint(int value)
        {
            return unchecked((uint)value);
        }

        /// <summary>
        /// Int16 按位转为 UInt16
        /// </summary>
        public static ushort ShortSwitchToUshort(short value)
        {
            return unchecked((ushort)value);
        }

        /// <summary>
        /// 字节按内存布局转为结构体
        /// </summary>
        public static T BytesToStruct<T>(byte[] bytes)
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
        /// 字节转为 UInt16 数组；isBigEndian 时每个高字节在前（末尾不成对的字节舍去）
        /// </summary>
        public static ushort[] ByteArrayToUshortArray(byte[] bytes, bool isBigEndian)
        {
            if (!isBigEndian)
            {
                return ByteArrayToUshortArray(bytes);
            }
            ushort[] values = new ushort[bytes.Length / 2];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (ushort)((bytes[2 * i] << 8) | bytes[2 * i + 1]);
            }
            return values;
        }
    }
}
