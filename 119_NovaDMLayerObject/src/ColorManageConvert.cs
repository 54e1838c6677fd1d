/*
 * Static conversions between numbers and byte encodings. Nine ints are packed as 16-bit values
 * into an 18-byte array, and a fraction is stored as two base-100 digits that CovertToDouble turns
 * back into the fraction.
 */
namespace Nova.DMLayer.Object
{
    using System;

    public class ColorManageConvert
    {
        /// <summary>
        /// Converts the complement code.
        /// </summary>
        /// <param name="OriginalCode">The original code.</param>
        /// <returns>转换结果</returns>
        public static byte[] ConvertComplementCode(int[] OriginalCode)
        {
            byte[] result = new byte[18];
            // Any length other than 9 returns 18 zero bytes, and a null array throws.
            if (OriginalCode.Length == 9)
            {
                byte[] code = null;
                for (int i = 0; i < OriginalCode.Length; i++)
                {
                    // ConvertCoef truncates the int to a short, so values outside -32768 to 32767
                    // wrap, and BitConverter returns the bytes in machine order. On a
                    // little-endian machine, -2 becomes FE FF, putting 0xFE at result[i] and 0xFF
                    // at result[i + 9].
                    code = ConvertCoef(OriginalCode[i]);
                    result[i] = code[0];
                    result[i + 9] = code[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the coef.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>转换结果.</returns>
        private static byte[] ConvertCoef(int code)
        {
            short value = (short)(code);
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// 将double 转化为2bytes.
        /// </summary>
        /// <param name="d">数值.</param>
        /// <returns>两个字节.</returns>
        public static byte[] CovertDoubleToBtye(double d)
        {
            byte[] result = new byte[2];

            // Math.Round here rounds halves to even. For example, 0.919 gives 9190, which splits
            // into high 91 and low 90 and is returned as [90, 91], low byte first.
            int roundCheck = (int)Math.Round(d * 10000, 0);
            // Only rounded values from 0 to 25599, that is d from 0 to 2.5599, fit both bytes;
            // outside that range the casts to byte wrap.
            byte high = (byte)(roundCheck / 100);
            byte low = (byte)(roundCheck % 100);
            result[0] = low;
            result[1] = high;
            return result;
        }

        /// <summary>
        /// 将两个字节转化为对应字节.
        /// </summary>
        /// <param name="highData">高位.</param>
        /// <param name="lowData">低位.</param>
        /// <returns>返回double.</returns>
        public static double CovertToDouble(byte highData, byte lowData)
        {
            // Takes the high byte first and reverses CovertDoubleToBtye: high 91 and low 90 give
            // 9190, and dividing by 10000 gives 0.919.
            double result = highData * 100 + lowData;

            result = Math.Round(result / 10000, 4);
            return result;
        }

        /// <summary>
        /// 将两个字节转化为对应字节.
        /// </summary>
        /// <param name="highData">高位.</param>
        /// <param name="lowData">低位.</param>
        /// <returns>返回结果.</returns>
        public static string CovertToDoubleStr(byte highData, byte lowData)
        {
            // The number is formatted with the current culture and then suffixed with %, so 91 and
            // 90 give 0.919%.
            string result = CovertToDouble(highData, lowData).ToString() + "%";
            return result;
        }
    }
}
