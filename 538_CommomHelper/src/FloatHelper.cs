using System;
using System.Globalization;

namespace Commom.Helper
{
    /// <summary>
    /// 小数的文本与字节转换
    /// </summary>
    public static class FloatHelper
    {
        /// <summary>
        /// 小数部分转为一个字节：the fraction as 1/256ths (the low byte of an 8.8 fixed-point value
        /// whose high byte is the whole part), so 45.5 gives 128. PLACEHOLDER: the register's
        /// fraction format is not in the tree.
        /// </summary>
        public static byte DecimalToByte(float value)
        {
            double fraction = Math.Abs(value - Math.Truncate(value));
            return (byte)Math.Min(255, Math.Round(fraction * 256));
        }

        /// <summary>
        /// 将文本中的小数点换为当前区域的小数分隔符，so double.Parse reads "1.5" and "1,5" alike.
        /// </summary>
        public static string ChangePointDotation(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return value.Replace(".", separator).Replace(",", separator);
        }
    }
}
