/*
 * Wraps .NET DES in two symmetric helpers that share one pipeline. The key and IV strings become
 * bytes through UTF-8, and a transform is created from the provider. The whole input is then
 * written through a CryptoStream in write mode into a MemoryStream, whose bytes are returned.
 * Encrypt and Decrypt must use the same key and IV strings for a round trip.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RalsaTia.Common
{
    /// <summary>
    /// 简单的对称加密
    /// </summary>
    static class CryptUtils
    {
        /// <summary>
        /// DES加解密服务
        /// </summary>
        internal static class DES
        {
            /// <summary>
            /// 数据加密  
            /// </summary>
            /// <param name="content"></param>
            /// <param name="key"></param>
            /// <param name="iv"></param>
            /// <returns></returns>
            public static byte[] Encrypt(byte[] content, string key, string iv)
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    // DES needs exactly 8 key bytes and an 8-byte IV, so each string must encode
                    // to 8 UTF-8 bytes. Eight ASCII characters work, but any multi-byte character
                    // changes the count and the assignment throws.
                    des.Key = Encoding.UTF8.GetBytes(key);
                    des.IV = Encoding.UTF8.GetBytes(iv);

                    using (ICryptoTransform encryptTransform = des.CreateEncryptor())
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (CryptoStream cs = new CryptoStream(ms, encryptTransform, CryptoStreamMode.Write))
                            {
                                cs.Write(content, 0, content.Length);
                                // FlushFinalBlock writes the padded last block; without it the
                                // output would lack its final block. With the default PKCS7
                                // padding, a 10-byte input gives 16 bytes of output, and an empty
                                // input gives 8.
                                cs.FlushFinalBlock();
                            }
                            return ms.ToArray();
                        }
                    }
                }
            }
            /// <summary>
            /// 数据解密
            /// </summary>
            /// <param name="content"></param>
            /// <param name="key"></param>
            /// <param name="iv"></param>
            /// <returns></returns>
            public static byte[] Decrypt(byte[] content, string key, string iv)
            {
                try
                {
                    byte[] targetBytes = null;
                    using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                    {
                        des.Key = Encoding.UTF8.GetBytes(key);
                        des.IV = Encoding.UTF8.GetBytes(iv);

                        using (ICryptoTransform decryptTransform = des.CreateDecryptor())
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                using (CryptoStream cs = new CryptoStream(ms, decryptTransform, CryptoStreamMode.Write))
                                {
                                    cs.Write(content, 0, content.Length);
                                    // Padding is checked while decrypting, so a wrong key, a wrong
                                    // IV or a truncated input usually surfaces here as a
                                    // CryptographicException, which the catch then rethrows.
                                    cs.FlushFinalBlock();
                                }
                                targetBytes = ms.ToArray();
                            }
                        }
                    }
                    return targetBytes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
