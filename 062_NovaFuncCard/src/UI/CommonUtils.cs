/*
 * Static helpers that convert single bytes between packed BCD and int, and convert between hex
 * text and byte arrays. Parsing drops spaces, so the spaced, upper-case text produced here parses
 * back into the same bytes.
 */
using System;
using System.Text;
using SyveTra.GigabitSystem.ProtocalLanguageParser;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 类描述：通用工具类
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// 二进制编码的十进制数转换为十进制        
        /// </summary>
        /// <param name="data">二进制编码的十进制数</param>
        /// <returns>十进制数字</returns>
        public static int BCD2INT(byte data)
        {
            // The high nibble is the tens digit and the low nibble the ones: 0x45 gives 4*10+5 =
            // 45. Nibbles above 9 are not rejected, so 0x4A gives 50.
            int value = (data >> 4) * 10 + (data & 0x0f);
            return value;
        }

        /// <summary>
        /// 十进制数转换为二进制        
        /// </summary>
        /// <param name="data">十进制数</param>
        /// <returns>二进制编码的数字</returns>
        public static byte INT2BCD(int data)
        {
            // Division binds tighter than the shift, so 45 gives (4<<4)+5 = 0x45; outside 0–99 the
            // result is not valid BCD, and the cast keeps only the low 8 bits.
            byte value = (byte)((data / 10 << 4) + (data % 10));
            return value;
        }

        /// <summary>
        /// 比特流转化为比特串
        /// </summary>
        /// <param name="s">字符串</param>
        /// <returns>比特串</returns>
        public static byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            // Each two characters form one base-16 byte, so "0A 1b" gives {0x0A, 0x1B}; an odd
            // digit count makes the last Substring throw.
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// 返回命令十六进制字符串
        /// </summary>
        /// <param name="data">比特串</param>
        /// <returns>命令十六进制字符串</returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// ByteArrayToHexString
        /// </summary>
        public static string ByteArrayToHexString(byte[] data, int count)
        {
            StringBuilder sb = new StringBuilder(count * 3);
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }


        /// <summary>
        /// 返回指定index位置的字符串的十六进制字符串
        /// </summary>
        public static string ByteArrayToHexString(byte[] data, int index, int count)
        {
            StringBuilder sb = new StringBuilder(count * 3);
            // Reads data[index] through data[index+count-1].
            for (int i = index; i < index + count; i++)
            {
                byte b = data[i];
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }
    }
}
