using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控数据包的压缩: UTF-8文本经GZip压缩后以Base64文本保存
    /// </summary>
    public static class GZipCompression
    {
        public static string Compress(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }
    }
}
