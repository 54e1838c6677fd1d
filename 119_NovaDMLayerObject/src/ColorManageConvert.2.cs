/*
 * Packs color-management coefficients into byte arrays and turns two-byte values back into
 * doubles.
 */
using System;
using System.Windows;

using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 颜色管理转换类
    /// </summary>
    public class ColorManageConvert
    {
        #region 静态方法

        // 转补码
        public static byte[] ConvertComplementCode(int[] OriginalCode)
        {
            // The result is always 18 bytes long. Input whose length is not exactly 9 leaves all
            // 18 bytes zero.
            var retbyte = new byte[18];
            if (OriginalCode.Length == 9)
            {
                byte[] result = null;
                for (int i = 0; i < OriginalCode.Length; i++)
                {
                    // On a little-endian host, each code's low byte goes to index i and its high
                    // byte to index i + 9. For example, -2 gives 0xFE at i and 0xFF at i + 9.
                    result = ConvertCoef(OriginalCode[i]);
                    retbyte[i] = result[0];
                    retbyte[i + 9] = result[1];
                }
            }

            return retbyte;
        }

        //转换Coefficient系数
        private static byte[] ConvertCoef(int code)
        {
            // The cast keeps only the low 16 bits of code, so 70000 becomes 4464.
            short number = (short)code;
            return BitConverter.GetBytes(number);
        }

        /// <summary>
        /// double类型转成两个byte
        /// </summary>
        /// <param name="d">double类型的数（必须在0-1之间）</param>
        /// <returns></returns>
        public static byte[] CovertDoubleToBtye(double d)
        {
            var data = new byte[2];
            //扩大一万倍
            int dd = (int)Math.Round(d * 10000, 0);
            // The two bytes hold base-100 digits, not a binary split. For example, 0.919 becomes
            // 9190, which splits into high 91 and low 90, and the low byte is stored first.
            byte high = (byte)(dd / 100);
            byte low = (byte)(dd % 100);
            data[0] = low;
            data[1] = high;
            return data;
        }

        /// <summary>
        /// 将高低位的两个数据转换成Double，两个数据都是16进制数据
        /// </summary>
        /// <param name="highData"></param>
        /// <param name="lowData"></param>
        /// <returns></returns>
        public static double CovertToDouble(byte highData, byte lowData)
        {
            // Reverses CovertDoubleToBtye: high 91 and low 90 give 9190, which becomes 0.919.
            double dataDouble = highData * 100 + lowData;
            dataDouble = Math.Round(dataDouble / 10000, 4);
            return dataDouble;
        }

        /// <summary>
        /// 将高低位的两个数据转换成Double的字符串(带%)，两个数据都是16进制数据
        /// </summary>
        /// <param name="highData"></param>
        /// <param name="lowData"></param>
        /// <returns></returns>
        public static string CovertToDoubleStr(byte highData, byte lowData)
        {
            // The number is formatted with the current culture. For example, high 91 and low 90
            // give "0.919%" where the decimal separator is a period.
            string dataStr = CovertToDouble(highData, lowData).ToString() + "%";
            return dataStr;
        }
        #endregion
    }
}
