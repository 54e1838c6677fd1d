using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Nova.Algorithms.CheckCodes
{
    /// <summary>
    /// 文件MD5校验码：全文计算，或只计算文件末尾指定长度的部分。校验码为32位大写十六进制，失败时为空串。
    /// </summary>
    public static class MD5Helper
    {
        /// <summary>
        /// 计算方式
        /// </summary>
        public enum CaculateMode
        {
            /// <summary>全文</summary>
            Whole,
            /// <summary>文件末尾指定长度的部分</summary>
            Part
        }

        /// <summary>
        /// 计算结果
        /// </summary>
        public enum FileMD5ErrorMode
        {
            Success,
            FileNotExist,
            ReadFileError
        }

        /// <summary>
        /// 计算整个文件的MD5
        /// </summary>
        public static FileMD5ErrorMode CreateMD5(string fileName, ref string md5)
        {
            return CreateMD5(fileName, CaculateMode.Whole, 0, ref md5);
        }

        /// <summary>
        /// 按计算方式计算文件的MD5；Part 时只算文件末尾 length 个字节（文件不够长时算全文）
        /// </summary>
        public static FileMD5ErrorMode CreateMD5(string fileName, CaculateMode mode, long length, ref string md5)
        {
            md5 = "";
            if (!File.Exists(fileName))
            {
                return FileMD5ErrorMode.FileNotExist;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (MD5 hasher = MD5.Create())
                {
                    byte[] hash;
                    if (mode == CaculateMode.Part && length >= 0 && length < fs.Length)
                    {
                        fs.Seek(fs.Length - length, SeekOrigin.Begin);
                        byte[] buffer = new byte[64 * 1024];
                        long left = length;
                        while (left > 0)
                        {
                            int read = fs.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                            if (read <= 0)
                            {
                                break;
                            }
                            hasher.TransformBlock(buffer, 0, read, null, 0);
                            left -= read;
                        }
                        hasher.TransformFinalBlock(new byte[0], 0, 0);
                        hash = hasher.Hash;
                    }
                    else
                    {
                        hash = hasher.ComputeHash(fs);
                    }
                    StringBuilder sb = new StringBuilder(32);
                    foreach (byte b in hash)
                    {
                        sb.Append(b.ToString("X2"));
                    }
                    md5 = sb.ToString();
                    return FileMD5ErrorMode.Success;
                }
            }
            catch (Exception)
            {
                md5 = "";
                return FileMD5ErrorMode.ReadFileError;
            }
        }
    }
}
