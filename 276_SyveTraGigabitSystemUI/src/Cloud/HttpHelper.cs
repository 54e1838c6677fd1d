using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线升级的HTTP请求: 安装包列表与安装包下载(带进度与MD5校验)
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// 下载进度(0~100)
        /// </summary>
        public event Action<int> ShowDownloadPercent;

        /// <summary>
        /// GET请求, 失败返回null
        /// </summary>
        public string GetDate(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 下载文件到filePath, 成功返回0; 下载失败返回-1, 大小不符返回-2, MD5不符返回-3
        /// </summary>
        public int DownloadFiles(string url, long size, string filePath, string md5)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[64 * 1024];
                    long total = 0;
                    int lastPercent = -1;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        total += read;
                        int percent = size > 0 ? (int)Math.Min(99, total * 100 / size) : 0;
                        if (percent != lastPercent)
                        {
                            lastPercent = percent;
                            ShowDownloadPercent?.Invoke(percent);
                        }
                    }
                    if (total != size)
                    {
                        return -2;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return -1;
            }
            if (!string.IsNullOrEmpty(md5) && !string.Equals(GetFileMd5(filePath), md5, StringComparison.OrdinalIgnoreCase))
            {
                return -3;
            }
            ShowDownloadPercent?.Invoke(100);
            return 0;
        }

        private static string GetFileMd5(string filePath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
