/*
 * Maps byte arrays to arrays of one-entry mask strings and back in two schemes. The letter scheme
 * offsets each value by StartIndexASCII into ASCII. The RGB scheme names values 0 to 3 by
 * RGBMaskString and writes other values as decimal text. Each Convert method is undone by its
 * Parse partner for values in range. Both read the same public static fields, so changing them
 * changes both directions. Null or empty input returns null.
 */
using System.Text;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///     把数据转换为掩码字符串表示
    ///     把掩码字符串表示转换为数据
    /// </summary>
    public class DataMaskLib
    {
        public static string[] RGBMaskString = new string[] { "Ra", "G", "B", "Rb" };
        public static int StartIndexASCII = 65;

        /// <summary>
        ///     将数据转换为掩码字符串
        ///     e.g. 0->"A"
        /// </summary>
        /// <param name="srcData">数据源</param>
        /// <returns>掩码字符串</returns>
        public static string[] ConvertData(byte[] srcData)
        {
            string[] dataMaskString = null;

            if (null == srcData || 0 == srcData.Length)
            {
                return dataMaskString;
            }

            dataMaskString = new string[srcData.Length];
            byte[] byteMask = new byte[1];

            for (int i = 0; i < srcData.Length; i++)
            {
                // The sum is computed as int and cast back to byte, so it wraps: 0 becomes 65
                // ("A") and 2 becomes "C". Values 63 to 190 give codes above 127 that ASCII
                // decodes as "?", and 191 wraps to 0.
                byteMask[0] = (byte)(srcData[i] + StartIndexASCII);
                dataMaskString[i] = System.Text.Encoding.ASCII.GetString(byteMask);
            }

            return dataMaskString;
        }

        public static byte[] ParseData(string[] srcData)
        {
            byte[] resultData = null;
            if (null == srcData || 0 == srcData.Length)
            {
                return resultData;
            }

            resultData = new byte[srcData.Length];
            byte[] byteASCII = null;

            for (int i = 0; i < srcData.Length; i++)
            {
                byteASCII = System.Text.Encoding.ASCII.GetBytes(srcData[i]);
                // Only the first character of each string counts. An empty string stops parsing
                // and returns the array with the remaining entries left at 0.
                if (null == byteASCII || 0 == byteASCII.Length)
                {
                    return resultData;
                }

                // E.g. "C" gives 67 - 65 = 2. A non-ASCII character encodes as "?" (63) and wraps
                // to 254.
                resultData[i] = (byte)(byteASCII[0] - StartIndexASCII);
            }

            return resultData;
        }

        public static string[] ConvertRGBData(byte[] srcData)
        {
            string[] dataMaskString = null;

            // More entries than RGBMaskString holds, four here, gives null rather than a partial
            // result.
            if (null == srcData || 0 == srcData.Length || srcData.Length > RGBMaskString.Length)
            {
                return dataMaskString;
            }

            dataMaskString = new string[srcData.Length];

            for (int i = 0; i < srcData.Length; i++)
            {
                // Values past the table are kept as decimal text, e.g. 7 becomes "7", which
                // GetValue parses back.
                if (srcData[i] >= RGBMaskString.Length)
                {
                    dataMaskString[i] = srcData[i].ToString();
                    continue;
                }
                dataMaskString[i] = RGBMaskString[srcData[i]];
            }

            return dataMaskString;
        }

        public static byte[] ParseRGBData(string[] srcData)
        {
            byte[] resultData = null;
            if (null == srcData || 0 == srcData.Length || srcData.Length > RGBMaskString.Length)
            {
                return resultData;
            }

            resultData = new byte[srcData.Length];

            for (int i = 0; i < srcData.Length; i++)
            {
                resultData[i] = GetValue(srcData[i]);
            }

            return resultData;
        }

        private static byte GetValue(string rgbStr)
        {
            byte result = 0xFF;
            if (rgbStr == RGBMaskString[(int)RGBEnumT.Red])
            {
                result = (int)RGBEnumT.Red;
            }
            else if (rgbStr == RGBMaskString[(int)RGBEnumT.Green])
            {
                result = (int)RGBEnumT.Green;
            }
            else if (rgbStr == RGBMaskString[(int)RGBEnumT.Blue])
            {
                result = (int)RGBEnumT.Blue;
            }
            else if (rgbStr == RGBMaskString[(int)RGBEnumT.RedBlue])
            {
                result = (int)RGBEnumT.RedBlue;
            }
            else if (!byte.TryParse(rgbStr, out result))
            {
                result = 0xFF;
            }

            return result;
        }
    }
}
