/*
 * Packs color-correction numbers into two-byte layouts and back: signed coefficients as split
 * 16-bit values, and fractions in a base-100 form.
 */
using System;
using System.Text;

namespace SyveTra.GigabitSystem.Common
{
    public class ColorManageConvert
    {
        /// <summary>
        /// 转换成补码
        /// </summary>
        public static byte[] ConvertComplementCode(int[] OriginalCode)
        {
            // Returns 18 bytes: on a little-endian machine the low bytes of the nine values go in
            // 0–8 and the high bytes in 9–17. Any length other than nine leaves all zeros.
            // Example: -2 becomes 0xFFFE, so byte i is 0xFE and byte i+9 is 0xFF.
            byte[] byteCoefData = new byte[18];
            if (OriginalCode.Length == 9)
            {

                byte[] result = null;
                for (int i = 0; i < OriginalCode.Length; i++)
                {
                    result = ConvertCoef(OriginalCode[i]);
                    byteCoefData[i] = result[0];
                    byteCoefData[i + 9] = result[1];
                }

            }
            return byteCoefData;
        }

        /// <summary>
        /// 将最大值和最小值转换二进制
        /// </summary>
        /// <param name="code"></param>
        private static byte[] ConvertCoef(int code)
        {
            // The cast keeps only the low 16 bits, so 40000 becomes -25536.
            byte[] result = BitConverter.GetBytes((short)code);
            return result;
        }

        /// <summary>
        /// double转byte
        /// </summary>
        /// <param name="d">转换前的double类型</param>
        /// <returns>byte数组</returns>
        public static byte[] CovertDoubleToBtye(double d)
        {
            byte[] bytes = new byte[2];
           
            // Splits the value times 10000 in base 100, not 256. For example, 0.6835 gives 6835,
            // which is stored as {35, 68}; values of 2.56 and above overflow the high byte.
            int temp = (int)Math.Round((d * 10000), 0);
            byte highByte = (byte)(temp / 100);
            byte lowByte = (byte)(temp % 100);
            bytes[0] = lowByte;
            bytes[1] = highByte;        
            return bytes;
            
        }

        /// <summary>
        /// 转化double
        /// </summary>
        /// <param name="highData">高位</param>
        /// <param name="lowData">低位</param>
        /// <returns>double类型数据</returns>
        public static double CovertToDouble(byte highData, byte lowData)
        {
            // Inverse of CovertDoubleToBtye: 68 and 35 give 6835 / 10000 = 0.6835.
            return Math.Round((double)((highData * 100 +lowData)  / 10000.0), 4);
        }

        /// <summary>
        /// 转化Double类型的数据
        /// </summary>
        /// <param name="highData"></param>
        /// <param name="lowData"></param>
        /// <returns></returns>
        public static string CovertToDoubleStr(byte highData, byte lowData)
        {
            // Appends "%" without scaling, so 68 and 35 read as "0.6835%".
            return CovertToDouble(highData, lowData).ToString()+"%";
        }
    }
}
