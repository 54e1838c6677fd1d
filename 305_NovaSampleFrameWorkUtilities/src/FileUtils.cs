/*
 * Computes MD5 digests of a file or of a byte range as 32-character lowercase hex strings, and
 * writes or reads whole files as byte arrays. The byte-array hash overloads chain down to the
 * index-and-length form, and the file helpers work on their own.
 */
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Nova.SampleFrameWork.Utilities
{
    public static class FileUtils
    {
        public static string GetMD5Hash(string fileName)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result;
            // The file is opened read-only with FileShare.Read, so other readers may keep it open,
            // and it is hashed from the stream without loading it into memory.
            using (System.IO.FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                result = md5.ComputeHash(fs);
                fs.Close();
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // x2 writes each of the 16 digest bytes as two lowercase hex digits.
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string GetMD5Hash(byte[] bytes, int index, int len)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(bytes, index, len);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string GetMD5Hash(byte[] bytes)
        {
            // A null array throws NullReferenceException when bytes.Length is read.
            return GetMD5Hash(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// 保存成二进制文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="binFileName"></param>
        public static void SaveToBin(byte[] buffer, string binFileName)
        {
            // FileMode.Create replaces any existing file of that name.
            using (FileStream fs = new FileStream(binFileName, FileMode.Create, FileAccess.Write))
            {
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(buffer);
                bw.Flush();
                fs.Close();
            }
        }

        /// <summary>
        /// 从二进制文件载入
        /// </summary>
        /// <param name="binFileName"></param>
        /// <returns></returns>
        public static byte[] LoadFileFromBin(string binFileName)
        {
            byte[] data = new byte[1];
            using (FileStream fs = new FileStream(binFileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);

                // Reads fs.Length bytes in one call, so the returned array matches the file size
                // and replaces the one-byte placeholder.
                data = br.ReadBytes((int)fs.Length);

                br.Close();
                fs.Close();
            }
            return data;
        }

    }
}
