/*
 * Converts byte arrays to arrays of short string tokens and back, using two schemes. ConvertData
 * and ParseData shift each byte by StartIndexASCII to a single ASCII letter. ConvertRGBData and
 * ParseRGBData map 0 to 3 onto the names in RGBMaskString and other values onto decimal text. Both
 * directions read the same static fields, so changing RGBMaskString or StartIndexASCII changes
 * encoding and decoding together. Every public method returns null for null or empty input.
 */
using System;
using System.Text;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 掩码数据类
    /// </summary>
    public class DataMaskLib
    {
        /// <summary>
        /// RGB掩码字符串序列，用于RGB数据转换，依次为“Ra”、“G”、“B”、“Rb”
        /// </summary>
        public static string[] RGBMaskString = new string[4]{"Ra","G","B","Rb"};

        /// <summary>
        /// 数据转换时叠加的ASCII起始值
        /// </summary>
        public static int StartIndexASCII = 65;//字母A
        /// <summary>
        /// 转换数据：byte【】 ->掩码字符串。
        /// 将byte数组中每个byte与StartIndexASCII（65，‘A’）相加后转换为掩码字符串。
        /// byte[]。Byte[0]+65,byte[1]+65,...->"A","B",...
        /// </summary>
        /// <param name="srcData">原始数据</param>
        /// <returns>转换后的掩码字符串</returns>
        public static string[] ConvertData(byte[] srcData)
        {
            string[] res = null;
            if (srcData==null || srcData.Length==0)
            {
                return res;
            }
            res = new string[srcData.Length];
            // One-byte buffer reused for every element; GetString builds a new string on each
            // call, so the results do not share it.
            byte[] data = new byte[1];
            for (int i = 0; i < srcData.Length; i++)
            {
                // The sum is computed as int and then cast to byte: 0 + 65 = 65 gives "A", and 2 +
                // 65 = 67 gives "C".
                data[0] = (byte)(srcData[i] + StartIndexASCII);
                res[i] = System.Text.Encoding.ASCII.GetString(data);                
            }            
            return res;
        }

        /// <summary>
        /// 反转换数据：掩码字符串 -> byte[]。
        /// 将掩码字符串首字符减去StartIndexASCII（65，‘A’）转换为byte值。
        /// "A","B",...->byte[]。Byte[0]-65,byte[1]-65,...
        /// </summary>
        /// <param name="srcData">掩码字符串</param>
        /// <returns>转换后的原始数据</returns>
        public static byte[] ParseData(string[] srcData)
        {
            byte[] res = null;
            if (srcData == null || srcData.Length == 0)
            {
                return res;
            }
            res = new byte[srcData.Length];
            byte[] data = null;
            for (int i = 0; i < srcData.Length; i++)
            {
                // Only the first byte of each token is used, so "C" gives 67 - 65 = 2, while "Ra"
                // gives 'R' (82) - 65 = 17.
                data = System.Text.Encoding.ASCII.GetBytes(srcData[i]);
                if (data == null || data.Length == 0)
                {
                    return res;
                }
                res[i] = (byte)(data[0] - StartIndexASCII);
            }
            return res;
        }

        /// <summary>
        /// 转换数据：byte【】 ->掩码字符串。
        /// 例如：byte数组中每个byte转换为掩码字符串，超出掩码序列的值转换为数字字符串。
        /// byte[]。0,1,2,3,...->"Ra","G","B","Rb",...
        /// </summary>
        /// <param name="srcData">原始数据</param>
        /// <returns>转换后的掩码字符串</returns>
        public static string[] ConvertRGBData(byte[] srcData)
        {
            string[] res = null;
            // Arrays longer than RGBMaskString.Length (four) are rejected with null, like null or
            // empty ones.
            if (srcData == null || srcData.Length == 0 || srcData.Length > RGBMaskString.Length)
            {
                return res;
            }
            res = new string[srcData.Length];
            for (int i = 0; i < srcData.Length; i++)
            {
                // Values 0 to 3 take the mask name and larger values become their decimal text, so
                // {3, 7} gives {"Rb", "7"}.
                if (srcData[i] >= RGBMaskString.Length)
                {
                    res[i] = srcData[i].ToString();
                }
                else
                {
                    res[i] = RGBMaskString[srcData[i]];
                }
            }
            return res;
        }

        /// <summary>
        /// 反转换数据：掩码字符串 -> byte[]。
        /// 例如："Ra","G","B","Rb",...->byte[]
        /// </summary>
        /// <param name="srcData">掩码字符串</param>
        /// <returns>转换后的原始数据</returns>
        public static byte[] ParseRGBData(string[] srcData)
        {
            byte[] res = null;
            if (srcData == null || srcData.Length == 0 || srcData.Length>RGBMaskString.Length)
            {
                return res;
            }
            res = new byte[srcData.Length];
            
            for (int i = 0; i < srcData.Length; i++)
            {
                // Each token is decoded on its own; an unrecognised token becomes 0xFF rather than
                // stopping the loop.
                res[i] = GetValue(srcData[i]);
            }
            return res;
        }

        /// <summary>
        /// 将字符串转换为我厂查找表源数据
        /// </summary>
        private static byte GetValue(string rgbStr)
        {
            // Starts at 0xFF, which is not below RGBMaskString.Length, so a token matching none of
            // the four names falls through to the numeric parse.
            byte res=0XFF;           
            if ( rgbStr == DataMaskLib.RGBMaskString[0])
            {
                res = 0;
            }
            else if (rgbStr == DataMaskLib.RGBMaskString[1])
            {
                res = 1;
            }
            else if (rgbStr == DataMaskLib.RGBMaskString[2])
            {
                res = 2;
            }
            else if (rgbStr == DataMaskLib.RGBMaskString[3])
            {
                res = 3;
            }
            if (res<DataMaskLib.RGBMaskString.Length)
            {
                return res;
            }
            // The inverse of ConvertRGBData's decimal fallback: "7" gives 7, while "x", "300" or a
            // null token fail to parse and give 0xFF.
            if (!byte.TryParse(rgbStr, out res))
            {
                res = 0xFF;
            }
            return res;
        }
    }
}
