using System;
using System.IO;
using System.Net;
using System.Text;

namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 把文件以 HTTP POST（multipart/form-data）提交给设备上的服务。
    /// The form field name ("file") and the timeout are placeholders: the tree gives only the
    /// ports and paths that the callers pass.
    /// </summary>
    public static class HttpRequestHelper
    {
        /// <summary>
        /// 请求超时（毫秒）
        /// </summary>
        public static int TimeoutMilliseconds = 60000;

        /// <summary>
        /// 提交文件到 http://ip:port/api；服务返回 2xx 时为true
        /// </summary>
        public static bool HttpRequestByFile(string ip, string port, string api, string filePath)
        {
            return PostFile(BuildUrl(ip, port, api), filePath, "file");
        }

        /// <summary>
        /// 提交文件到网口转换器（TU）的上传接口；服务返回 2xx 时为true
        /// </summary>
        public static bool HttpRequestByFileForTu(string ip, string port, string api, string filePath)
        {
            return PostFile(BuildUrl(ip, port, api), filePath, "file");
        }

        /// <summary>
        /// 拼出请求地址，api 前后的 '/' 可有可无
        /// </summary>
        public static string BuildUrl(string ip, string port, string api)
        {
            string path = (api ?? string.Empty).TrimStart('/');
            return string.Format("http://{0}:{1}/{2}", ip, port, path);
        }

        private static bool PostFile(string url, string filePath, string fieldName)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                string boundary = "----" + Guid.NewGuid().ToString("N");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.Timeout = TimeoutMilliseconds;
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\n" +
                    "Content-Disposition: form-data; name=\"" + fieldName + "\"; filename=\"" + Path.GetFileName(filePath) + "\"\r\n" +
                    "Content-Type: application/octet-stream\r\n\r\n");
                byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                byte[] body = File.ReadAllBytes(filePath);
                request.ContentLength = head.Length + body.Length + tail.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                    stream.Write(tail, 0, tail.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    int code = (int)response.StatusCode;
                    return code >= 200 && code < 300;
                }
            }
            catch (WebException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
