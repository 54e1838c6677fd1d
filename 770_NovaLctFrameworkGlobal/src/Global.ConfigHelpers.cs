using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// The members of Global that the hardware-config accessors (025) call (written for the build:
    /// the tree does not hold them).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 当前控制系统类型，主程序启动时设置
        /// </summary>
        public static SystemType G_SystemType { get; set; } = SystemType.DefaultSystem;

        /// <summary>
        /// 是否下发扫描板的全部参数（模组走线表、异型点表）；no file sets it, so it stays on, the
        /// full send.
        /// </summary>
        public static bool IsSendScanAllParams { get; set; } = true;

        /// <summary>
        /// 计时起点（参数组装耗时日志用）
        /// </summary>
        public static DateTime datetime = DateTime.Now;

        /// <summary>
        /// 已下发的点表MD5，键为端口与扫描板位置；相同的点表不再下发
        /// </summary>
        public static Dictionary<string, string> PointTableMD5List { get; } = new Dictionary<string, string>();

        /// <summary>
        /// 按小端把数据拼成整数，如 {0x34, 0x12} 得 0x1234
        /// </summary>
        public static void ParseData(byte[] data, out int value)
        {
            value = 0;
            if (data == null)
            {
                return;
            }
            int shift = 0;
            for (int i = 0; i < data.Length; i++)
            {
                value += data[i] << shift;
                shift += 8;
            }
        }

        /// <summary>
        /// 把整数按小端拆成 length 个字节，如 0x1234、长度2 得 {0x34, 0x12}
        /// </summary>
        public static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            int shift = 0;
            for (int i = 0; i < length; i++)
            {
                bytes[i] = (byte)(data >> shift);
                shift += 8;
            }
        }

        /// <summary>
        /// 数据的MD5（小写十六进制）；null 数据得空串
        /// </summary>
        public static string GetMD5Hash(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(bytes);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 两个时刻相差的天、小时、分钟、秒、毫秒
        /// </summary>
        public static string DateDiff(DateTime dateTime1, DateTime dateTime2)
        {
            TimeSpan ts = (dateTime1 - dateTime2).Duration();
            return ts.Days + "天" + ts.Hours + "小时" + ts.Minutes + "分钟" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒";
        }
    }
}
