/*
 * Loads the color-management configuration by reading the file as UTF-8 text, treating that text
 * as Base64 of DES-encrypted data, decrypting it and deserializing the resulting JSON into a
 * ColorManageConfig. Encrypt is the matching inverse, and it must use the same key bytes, IV and
 * encoding for a file to round-trip. Failures along the way are logged and turned into null or
 * empty results rather than thrown to callers of GetColorManageConfig.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Security.Cryptography;
using SyveTra.GigabitSystem.Log;


namespace SyveTra.GigabitSystem.Common
{
    public class ColorManageConfigHelper
    {
        public static ColorManageConfig GetColorManageConfig(string configfile)
        {
            try
            {
                // A missing file returns null without logging; a file removed after this check
                // throws on open and is caught below.
                if (File.Exists(configfile))
                {
                    // Order matters: the file holds Base64 ciphertext, so it must be decrypted
                    // before the JSON parser sees it. If Decrypt fails it returns an empty string,
                    // which is still passed on to deserialization.
                    string configStr = Decrypt(ReadStringFromFile(configfile));
                    return GetDeJsonSerialization<ColorManageConfig>(configStr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Reached for anything thrown on the way, such as a FormatException from invalid
                // Base64 in Decrypt; it is logged and null is returned.
                SystemLogCtrl.Error("读取配置文件出错：" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 解决json的中文问题
        /// </summary>
        private static string get_uft8(string unicodeString)
        {
            if (unicodeString == null)
                return unicodeString;
            UTF8Encoding utf8 = new UTF8Encoding();
            Byte[] encodedBytes = utf8.GetBytes(unicodeString);
            String decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }

        /// <summary>
        /// 读取某文件下面所有的字符串
        /// </summary>
        private static string ReadStringFromFile(string filepath)
        {
            string readtxt = string.Empty;

            // Reads the whole file as UTF-8; the using block disposes the stream even if reading
            // throws.
            using (FileStream FS = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                StreamReader SR = new StreamReader(FS, System.Text.Encoding.UTF8);
                readtxt = SR.ReadToEnd();
                SR.Close();
                FS.Close();
            }

            return readtxt;
        }

        /// <summary>
        /// Json反序列化-从Json字符串中恢复为对象
        /// </summary>
        /// <typeparam name="T">自定义类型</typeparam>
        /// <param name="cmdTxt">JSON文本</param>
        /// <returns>自定义类型数据</returns>
        private static T GetDeJsonSerialization<T>(string cmdTxt)
        {
            try
            {
                // Only JsonException is caught; malformed JSON yields default(T), which for
                // ColorManageConfig is null.
                return (T)Newtonsoft.Json.JsonConvert.DeserializeObject(cmdTxt, typeof(T));
            }
            catch (JsonException ex)
            {
                SystemLogCtrl.Error("转换成Json出错：" + ex.ToString());
                return default(T);
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        private static string Encrypt(string sourceString)
        {
            // Key and IV are both derived from this one string through Encoding.Default, and each
            // must come out as the 8 bytes that DES requires.
            string Key = "KEY_HERE";
            byte[] bytesKey = System.Text.Encoding.Default.GetBytes(Key);
            byte[] bytesIV = System.Text.Encoding.Default.GetBytes(Key);

            DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
            using (MemoryStream memStream = new MemoryStream())
            {
                byte[] bytesIn = System.Text.Encoding.UTF8.GetBytes(sourceString);

                // 定义将数据连接到数据加密标准 (DES) 转换的加密流。
                try
                {
                    using (CryptoStream crStream = new CryptoStream(memStream, desCryptoProvider.CreateEncryptor(bytesKey, bytesIV), CryptoStreamMode.Write))
                    {
                        //// 写入要加密的数据。 
                        crStream.Write(bytesIn, 0, bytesIn.Length);
                        // FlushFinalBlock pads and writes the last block; without it memStream
                        // would lack the final ciphertext block.
                        crStream.FlushFinalBlock();
                        //// memStream 现在包含了加密的数据
                    }

                    //// 从内存流中获取字节数组，并将该数组转换为字符串。
                    return Convert.ToBase64String(memStream.ToArray());
                }
                catch (Exception exEncrypt)
                {
                    exEncrypt.ToString();
                    return "";
                }
            }
        }

        /// <summary>
        /// 解密 
        /// </summary>
        /// <param name="encryptedString"></param>
        /// <returns></returns>
        private static string Decrypt(string encryptedString)
        {
            string Key = "KEY_HERE";
            byte[] decryptKey = System.Text.Encoding.Default.GetBytes(Key);
            byte[] decryptIV = System.Text.Encoding.Default.GetBytes(Key);
            DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();

            //// 将解密的二进制流到内存流
            using (MemoryStream memStream = new MemoryStream())
            {
                // Decoded outside the try, so invalid Base64 is not caught here and reaches the
                // caller's handler.
                byte[] bytesIn = Convert.FromBase64String(encryptedString);

                // 定义将数据连接到数据加密标准 (DES) 转换的加密流。 
                try
                {
                    using (CryptoStream crStream = new CryptoStream(memStream, desCryptoProvider.CreateDecryptor(decryptKey, decryptIV), CryptoStreamMode.Write))
                    {
                        crStream.Write(bytesIn, 0, bytesIn.Length);
                        // Padding is checked and removed here. A wrong key or damaged data usually
                        // throws at this point and ends in the catch, which logs and returns an
                        // empty string.
                        crStream.FlushFinalBlock();
                        //// memStream 现在包含了解密的数据。 
                    }

                    //// 从内存流中获取字节数组，并将该数组转换为字符串
                    return System.Text.Encoding.UTF8.GetString(memStream.ToArray());
                }
                catch (Exception exDecrypt)
                {
                    SystemLogCtrl.Error("解密出错：" + exDecrypt.ToString());
                    return "";
                }
            }
        }
    }

}
