/*
 * Defines the JSON-mapped model of a color management configuration (native LED gamut primaries,
 * target gamut coefficient sets, selected white point, luminance and per-channel screen gains) and
 * helpers that load it and turn values into bytes. Loading reads the file as text, Base64-decodes
 * and DES-decrypts it, then deserializes the result into ColorManageConfig with Newtonsoft.Json.
 * Every failure along that path is logged or swallowed and ends as a null result.
 * ColorManageConvert packs coefficient arrays into split low/high byte buffers and converts
 * between fractions and a two-byte base-100 form.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 颜色管理配置信息
    /// </summary>
    public class ColorManageConfig
    {
        /// <summary>
        /// 版本信息
        /// </summary>
        [JsonProperty("vesion")]
        public String Vesion { get; set; }

        /// <summary>
        /// 原色域信息
        /// </summary>
        [JsonProperty("LEDColorGamnut")]
        public OriginalColorGamnut OriginalLEDColorGamnut { get; set; }

        /// <summary>
        /// 目标色域信息
        /// </summary>
        [JsonProperty("TargetColorGamnut")]
        public TargetColorGamnut TargetLEDColorGamnut { get; set; }


        /// <summary>
        /// 白点信息
        /// </summary>
        [JsonProperty("selected_whitepoint")]
        public SelcetWhitePoint SelcetWhitePoint { get; set; }

        /// <summary>
        /// 亮度
        /// </summary>
        [JsonProperty("LUM")]
        public int LumBrigth { get; set; }

        /// <summary>
        /// 屏体对应的颜色信息
        /// </summary>
        [JsonProperty("Screen Info")]
        public ScreenInformation ColorScreenInfo { get; set; }
    }

    /// <summary>
    /// 原始色域信息
    /// </summary>
    public class OriginalColorGamnut
    {
        /// <summary>
        /// 红色坐标
        /// </summary>
        public ColorPoint RedPoint { get; set; }
        /// <summary>
        /// 绿色坐标
        /// </summary>
        public ColorPoint GreenPoint { get; set; }
        /// <summary>
        /// 蓝色坐标
        /// </summary>
        public ColorPoint BluePoint { get; set; }
        /// <summary>
        /// 白色坐标
        /// </summary>
        public ColorPoint WhitePoint { get; set; }
        /// <summary>
        /// LED色域覆盖面积
        /// </summary>
        [JsonProperty("ledGamutCover")]
        public double LedGamutCover
        {
            // The JsonProperty strings in these classes are the exact keys in the decrypted JSON,
            // so changing one stops existing files from filling that property. The ColorPoint
            // properties above have no attribute and are read under their C# names.
            get;
            set;

        }


    }
    /// <summary>
    /// 色域坐标点
    /// </summary>
    public class ColorPoint
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [JsonProperty("lun")]
        public double Lun { get; set; }
        /// <summary>
        /// X坐标
        /// </summary>
        [JsonProperty("x")]
        public double XPoint { get; set; }
        /// <summary>
        /// Y坐标
        /// </summary>
        [JsonProperty("y")]
        public double YPoint { get; set; }


    }
    /// <summary>
    /// 目标色域信息
    /// </summary>
    public class TargetColorGamnut
    {
        /// <summary>
        /// BT709
        /// </summary>
        [JsonProperty("BT709")]
        public BTColorInfo BT709Config { get; set; }


        /// <summary>
        /// Bt2020
        /// </summary>
        [JsonProperty("BT2020")]
        public BTColorInfo BT2020Config { get; set; }

        /// <summary>
        /// DPIP3
        /// </summary>
        [JsonProperty("DCIP3")]
        public BTColorInfo DPIP3Config { get; set; }


        /// <summary>
        /// 用户定义
        /// </summary>
        [JsonProperty("UserDefined")]
        public UserDefined UserDefinedConfig { get; set; }
    }
    /// <summary>
    /// 色域信息类
    /// </summary>
    public class BTColorInfo
    {
        /// <summary>
        /// 相对严格系数
        /// </summary>
        [JsonProperty("Standard")]
        public CoefData Standard { get; set; }
        /// <summary>
        /// 相对柔和系数
        /// </summary>
        [JsonProperty("Soft")]
        public CoefData Soft { get; set; }
        /// <summary>
        /// 重叠面积
        /// </summary>
        [JsonProperty("Cover")]
        public double SourceGamutCover { get; set; }
    }
    /// <summary>
    /// 用户定义
    /// </summary>
    public class UserDefined
    {
        /// <summary>
        /// 色域
        /// </summary>
        public ColorGamutInformation ColorGamutInfo { get; set; }
        /// <summary>
        /// 相对严格
        /// </summary>
        [JsonProperty("Standard")]
        public CoefData Standard { get; set; }
        /// <summary>
        /// 相对柔和
        /// </summary>
        [JsonProperty("Soft")]
        public CoefData Soft { get; set; }
        /// <summary>
        /// T值
        /// </summary>
        [JsonProperty("T")]
        public string TData { get; set; }
        /// <summary>
        /// 与原坐标相交的面积
        /// </summary>
        [JsonProperty("Cover")]
        public double SourceGamutCover { get; set; }

    }

    /// <summary>
    /// 色域信息
    /// </summary>
    public class ColorGamutInformation
    {
        /// <summary>
        /// None of these properties carries JsonProperty, so Newtonsoft.Json expects keys spelled
        /// exactly like the property names, and renaming one changes the key it reads.
        /// </summary>
        public String Name { get; set; }

        public ColorPoint RedPoint { get; set; }

        public ColorPoint GreenPoint { get; set; }

        public ColorPoint BluePoint { get; set; }

        public ColorPoint WhitePoint { get; set; }


    }

    /// <summary>
    /// 白点信息
    /// </summary>
    public class SelcetWhitePoint
    {
        /// <summary>
        /// 白点X坐标
        /// </summary>
        [JsonProperty("selected_whitepoint_x")]
        public double SelcetWhitePonint_X { get; set; }

        /// <summary>
        /// 白点Y坐标
        /// </summary>
        [JsonProperty("selected_whitepoint_y")]
        public double SelcetWhitePonint_Y { get; set; }

    }

    /// <summary>
    /// 屏体和各色光对应的颜色信息
    /// </summary>
    public class ScreenInformation
    {
        /// <summary>
        /// 亮度
        /// </summary>
        public int Lum { get; set; }
        /// <summary>
        /// 红光亮度
        /// </summary>
        public int RLum { get; set; }
        /// <summary>
        /// 绿光亮度
        /// </summary>
        public int GLum { get; set; }
        /// <summary>
        /// 蓝光亮度
        /// </summary>
        public int BLum { get; set; }
        /// <summary>
        /// 红光增益
        /// </summary>
        [JsonProperty("RedGain")]
        public int RGain { get; set; }
        /// <summary>
        /// 绿光增益
        /// </summary>
        [JsonProperty("GreenGain")]
        public int GGain { get; set; }
        /// <summary>
        /// 蓝光增益
        /// </summary>
        [JsonProperty("BlueGain")]
        public int BGain { get; set; }
    }



    /// <summary>
    /// 相对严格，相对柔和系数存储类
    /// </summary>
    public class CoefData
    {
        /// <summary>
        /// The raw coefficient integers come from the "COEF" key.
        /// ColorManageConvert.ConvertComplementCode packs them only when exactly nine are present.
        /// </summary>
        [JsonProperty("COEF")]
        public int[] Coef { get; set; }
    }

    /// <summary>
    /// 颜色数据信息
    /// </summary>
    public class ColorDataInfo
    {
        /// <summary>
        /// 红色数据
        /// </summary>
        public int Red { get; set; }
        /// <summary>
        /// 绿色数据
        /// </summary>
        public int Green { get; set; }
        /// <summary>
        /// 蓝色数据
        /// </summary>
        public int Blue { get; set; }
        /// <summary>
        /// 白色数据
        /// </summary>
        public int White { get; set; }
    }

    /// <summary>
    /// Static loader that turns an encrypted config file into a ColorManageConfig. Callers get null
    /// rather than an exception when the file is missing or any step fails.
    /// </summary>
    public class ColorManageConfigHelper
    {
        /// <summary>
        /// 从配置文件种的到色坐标配置信息
        /// </summary>
        /// <param name="configfile"></param>
        /// <returns></returns>
        public static ColorManageConfig GetColorManageConfig(string configfile)
        {
            try
            {
                // A missing file returns null without logging, so callers cannot tell it apart
                // from the failures caught below.
                if (File.Exists(configfile))
                {
                    //获取json文件字符串
                    String cmdTxt = ReadStringFromFile(configfile);
                    //解密
                    cmdTxt = Decrypt(cmdTxt);
                    //获取色域配置信心
                    ColorManageConfig coll = GetDeJsonSerialization<ColorManageConfig>(cmdTxt);
                    // coll can still be null when GetDeJsonSerialization swallowed a
                    // JsonException.
                    return coll;

                }
                return null;


            }
            catch (Exception ex)
            {
                // This catches what the helpers let through, such as a FileStream error if the
                // file disappears after File.Exists, or a FormatException from
                // Convert.FromBase64String, which sits outside Decrypt's try.
                SystemLogCtrl.Error("读取配置文件出错：" + ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// Encodes the string to UTF-8 and decodes it back. The text stays the same except that
        /// invalid UTF-16, such as a lone surrogate, becomes the replacement character. Null is
        /// passed straight through.
        /// </summary>
        private static String get_uft8(String unicodeString)
        {
            if (unicodeString == null)
            {
                return unicodeString;
            }
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] encodedBytes = utf8.GetBytes(unicodeString);
            String decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }
        /// <summary>
        /// 从文件中读取字符串
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private static String ReadStringFromFile(string filepath)
        {
            string str = string.Empty;
            //打开文件
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                // A StreamReader given UTF8 still detects a byte-order mark, so a leading BOM is
                // not returned as part of the Base64 text.
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                //找到文件 读取文件
                str = sr.ReadToEnd();
                // Closing the reader also closes the FileStream underneath it, so the later
                // fs.Close and the end of the using block have nothing left to release.
                sr.Close();
                fs.Close();
            }
            return str;
           
        }

        /// <summary>
        /// 反序列化Json串为对象
        /// </summary>
        /// <param name="cmdTxt"></param>
        /// <returns></returns>
        private static T GetDeJsonSerialization<T>(String cmdTxt)
        {
            try
            {
                // The non-generic overload is cast to T, so JSON that holds an object of another
                // shape fills only the matching properties rather than failing.
                T cmdReturn = (T)JsonConvert.DeserializeObject(cmdTxt, typeof(T));
                return cmdReturn;
            }
            catch (JsonException e)
            {
                // Only JsonException is handled here. The message goes to debug output rather than
                // SystemLogCtrl, and default(T) (null for the config class) is returned. Other
                // exceptions propagate to GetColorManageConfig.
                System.Diagnostics.Debug.WriteLine("转换成Json出错：" + e.ToString());
                return default(T);
            }

        }

        #region 加解密
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="sourceString">需要被加密的字符串</param>
        /// <returns></returns>
        private static string Encrypt(string sourceString)
        {
            // Encrypt and Decrypt build both the DES key and the IV from this same 8-character
            // string, whose 8 bytes match DES's 64-bit key and block size. The two methods must
            // keep identical values or decryption fails.
            string iv = "DESKEY00";  // 8个字符，64位
            byte[] keys = System.Text.Encoding.Default.GetBytes(iv);
            byte[] Iv = System.Text.Encoding.Default.GetBytes(iv);

            // The provider's defaults apply, which are CBC mode with PKCS7 padding, so the
            // ciphertext is the input rounded up to the next multiple of 8 bytes; for example, 13
            // UTF-8 bytes become 16.
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            //此处实例化了一个MemoryStream类，主要用于存储数据的内存流对象
            using (MemoryStream msObj = new MemoryStream())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);
                try
                {
                    //CryptoStream类，该类的对象表示的是将要转换的数据流
                    using (CryptoStream cs = new CryptoStream(msObj,
                        descsp.CreateEncryptor(keys, Iv),
                        CryptoStreamMode.Write))
                    {
                        cs.Write(inputBytes, 0, inputBytes.Length);
                        // FlushFinalBlock pads and writes the last block, so msObj holds the
                        // complete ciphertext before it is read.
                        cs.FlushFinalBlock();
                    }
                    // Disposing the CryptoStream has closed msObj by now, but MemoryStream.ToArray
                    // still returns the data of a closed stream.
                    return Convert.ToBase64String(msObj.ToArray());

                }
                catch (Exception ex)
                {
                    ex.ToString();
                    // On failure the exception text is discarded and an empty string is returned.
                    return "";
                }
            }
        }
        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="encryptedString">需要进行解密的字符串</param>
        /// <returns></returns>
        private static string Decrypt(string encryptedString)
        {
            string iv = "DESKEY00";  // 8个字符，64位
            byte[] keys = System.Text.Encoding.Default.GetBytes(iv);
            byte[] Iv = System.Text.Encoding.Default.GetBytes(iv);

            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            //此处实例化了一个MemoryStream类，主要用于存储数据的内存流对象
            using (MemoryStream ms = new MemoryStream())
            {
                // This runs before the try, so malformed Base64 throws a FormatException to the
                // caller instead of returning an empty string here.
                byte[] inputByteArray = Convert.FromBase64String(encryptedString);
                try
                {

                    //CryptoStream类，该类的对象表示的是将要转换的数据流
                    using (CryptoStream cs = new CryptoStream(ms,
                        descsp.CreateDecryptor(keys, Iv),
                        CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        // FlushFinalBlock checks and strips the PKCS7 padding, so a wrong key or
                        // damaged data usually fails here with a CryptographicException.
                        cs.FlushFinalBlock();
                    }
                    // The plaintext bytes are read as UTF-8, matching Encrypt's UTF8.GetBytes,
                    // which yields the JSON text.
                    return System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("解密出错：" + ex.ToString());
                    // The empty string goes on to the JSON step rather than stopping the load.
                    return "";
                }
            }
        }
        #endregion 加解密
    }
    /// <summary>
    /// Static converters between configuration values and the byte layouts built from them.
    /// </summary>
    public class ColorManageConvert
    {
        /// <summary>
        /// 转换为补码
        /// </summary>
        /// <returns></returns>
        public static byte[] ConvertComplementCode(Int32[] OriginalCode)
        {
            // The result is always 18 bytes: slot i takes the low byte of coefficient i and slot
            // i+9 its high byte. An input whose length is not 9 gives all zeros, and a null input
            // throws.
            byte[] ConvertResult = new byte[18];
            if (OriginalCode.Length == 9)
            {
                byte[] Return = null;
                for (int i = 0; i < OriginalCode.Length; i++)
                {
                    // For example, on a little-endian machine -2 becomes Int16 0xFFFE, and
                    // GetBytes gives {0xFE, 0xFF}. ConvertResult[i] is then 0xFE and
                    // ConvertResult[i+9] is 0xFF, the 16-bit two's complement.
                    Return = ConvertCoef(OriginalCode[i]);
                    ConvertResult[i] = Return[0];
                    ConvertResult[i + 9] = Return[1];
                }
            }

            return ConvertResult;
        }

        /// <summary>
        /// 系数转换
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static byte[] ConvertCoef(Int32 code)
        {
            // The cast keeps only the low 16 bits, so 70000 wraps to 4464 (70000 - 65536) in the
            // default unchecked context.
            Int16 height = (Int16)code;
            // BitConverter follows the machine's byte order, so on little-endian hardware element
            // 0 is the low byte.
            return BitConverter.GetBytes(height);
        }

        /// <summary>
        /// 将doule专为byte数组
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static byte[] CovertDoubleToBtye(Double d)
        {
            byte[] randBytes = new byte[2];
            // Scales to four decimal places and splits the result into base-100 digits: d = 0.6401
            // gives s = 6401, so z = 64 and x = 1, and the method returns {1, 64}.
            Int32 s = (Int32)Math.Round((d * 10000), 0);
            // The byte casts wrap above 255, so only s up to 25599 (d up to about 2.5599) comes
            // back unchanged through CovertToDouble.
            byte z = (byte)(s / 100);
            byte x = (byte)(s % 100);
            // The low part comes first, while CovertToDouble takes the same two bytes in the
            // reverse order, as (high, low).
            randBytes[0] = x;
            randBytes[1] = z;

            return randBytes;
        }

        /// <summary>
        /// 将byte转double
        /// </summary>
        /// <param name="highData"></param>
        /// <param name="lowData"></param>
        /// <returns></returns>
        public static Double CovertToDouble(byte highData, byte lowData)
        {
            // Reverses CovertDoubleToBtye: (64, 1) gives 64 * 100 + 1 = 6401, which becomes 0.6401
            // after division and rounding to four places.
            Double strValue = highData * 100 + lowData;
            strValue = Math.Round(strValue / 10000, 4);
            return strValue;
        }

        /// <summary>
        /// 将高低byte位转换为String
        /// </summary>
        /// <param name="highData"></param>
        /// <param name="lowData"></param>
        /// <returns></returns>
        public static String CovertToDoubleStr(byte highData, byte lowData)
        {
            // "%" is appended without scaling the value, so (64, 1) becomes "0.6401%".
            String strValue = CovertToDouble(highData, lowData) + "%";
            return strValue;
        }
    }

    /// <summary>
    /// Plain holder for four coverage values against the original gamut, with no logic of its own.
    /// </summary>
    public class TargetColorTypeCover
    {
        /// <summary>
        /// BT709与原色域覆盖面积
        /// </summary>
        public double BT709Cover { get; set; }

        /// <summary>
        /// BT2020与原色域覆盖面积
        /// </summary>
        public double BT2020Cover { get; set; }

        /// <summary>
        /// DCPIP3与原色域覆盖面积
        /// </summary>
        public double DCPIP3Cover { get; set; }

        /// <summary>
        /// 自定义与原色域覆盖面积
        /// </summary>
        public double CustomCover { get; set; }

    }
}
