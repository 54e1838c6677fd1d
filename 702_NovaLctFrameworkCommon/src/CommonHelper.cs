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
    public static partial class CommonHelper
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
        // Members the correction UI (275) calls.

        /// <summary>
        /// 每3个字节（低字节在前）转为一个 UInt32；不足3字节的尾部舍去。例如 {0x01,0x02,0x03} 为 0x030201
        /// </summary>
        public static uint[] ByteArrayToUintArray3(byte[] bytes)
        {
            uint[] values = new uint[bytes.Length / 3];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (uint)(bytes[3 * i] | (bytes[3 * i + 1] << 8) | (bytes[3 * i + 2] << 16));
            }
            return values;
        }

        /// <summary>
        /// 字节数组转为以空格分隔的十六进制文本（用于日志），例如 {0x5A,0x01} 为 "5A 01"；null 为空串
        /// </summary>
        public static string ByteArrayToStringNew(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            return BitConverter.ToString(bytes).Replace("-", " ");
        }

        /// <summary>
        /// 把数值限制在控件的 [Minimum, Maximum] 内再赋值（越界赋值会抛异常），并刷新显示文本
        /// </summary>
        public static void SetNumericUpDownControlValue(System.Windows.Forms.NumericUpDown control, int realValue)
        {
            decimal value = Math.Min(Math.Max(realValue, control.Minimum), control.Maximum);
            control.Value = value;
            control.Text = control.Value.ToString();
        }

        /// <summary>
        /// 接收卡硬件ID寄存器（一个字节）的值即硬件ID
        /// </summary>
        public static int GetNVScanHardwareID(byte data)
        {
            return data;
        }

        /// <summary>
        /// NV 系列扫描板的模组ID：这些模组ID还要按硬件ID区分扫描板型号。The tree names no such module
        /// ID, so the list is a placeholder (empty: each module ID names its board by itself).
        /// </summary>
        public static readonly int[] NVScanBoardModuleIDs = new int[0];

        public static bool NVScanBordMouleID(int moduleID)
        {
            return Array.IndexOf(NVScanBoardModuleIDs, moduleID) >= 0;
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

        /// <summary>
        /// The memory this process uses (its working set), as text in MB for the log lines that trace
        /// memory through a long operation, e.g. "123.45MB".
        /// </summary>
        public static string GetCurrentProcessMemory()
        {
            using (System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess())
            {
                return (process.WorkingSet64 / 1024.0 / 1024.0).ToString("0.00") + "MB";
            }
        }
    }
}
