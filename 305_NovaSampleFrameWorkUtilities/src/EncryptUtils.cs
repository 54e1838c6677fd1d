using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// DES (CBC, PKCS7 padding) over byte arrays. The key and the IV are the first 8 bytes of the
    /// strings given (UTF-8), filled up with zero bytes when shorter.
    /// </summary>
    public static class EncryptUtils
    {
        public static byte[] EncryptBytes(byte[] data, string key, string iv)
        {
            using (var des = new DESCryptoServiceProvider())
            using (var transform = des.CreateEncryptor(ToDesBytes(key), ToDesBytes(iv)))
            {
                return Transform(data, transform);
            }
        }

        public static byte[] DecryptBytes(byte[] data, string key, string iv)
        {
            using (var des = new DESCryptoServiceProvider())
            using (var transform = des.CreateDecryptor(ToDesBytes(key), ToDesBytes(iv)))
            {
                return Transform(data, transform);
            }
        }

        /// <summary>
        /// The file's MD5 as lower-case hex, as FileUtils.GetMD5Hash gives it.
        /// </summary>
        public static string GetFileMd5(string fileName)
        {
            return FileUtils.GetMD5Hash(fileName);
        }

        private static byte[] Transform(byte[] data, ICryptoTransform transform)
        {
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    cs.FlushFinalBlock();
                }
                return ms.ToArray();
            }
        }

        private static byte[] ToDesBytes(string text)
        {
            var result = new byte[8];
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            System.Array.Copy(bytes, result, System.Math.Min(bytes.Length, result.Length));
            return result;
        }
    }
}
