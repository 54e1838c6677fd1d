using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using CoreHelper;
using Newtonsoft.Json.Linq;

namespace HttpClient
{
    /// <summary>
    /// Sends one request to a controller's HTTP interface and reads its JSON envelope.
    /// </summary>
    public static class HttpRequestAccesser
    {
        /// <summary>
        /// Sends body (when not empty) with the given method and content type; a token goes out as
        /// the Authorization header. The reply envelope becomes an HttpResult, an HTTP error status
        /// with an envelope included. Gives null when no envelope could be read (no connection,
        /// time-out, a body that is not one).
        /// </summary>
        public static HttpResult HttpRequestNew(string url, string body, string method, string contentType,
            Dictionary<string, string> headers = null, int timeout = 100000, string token = "")
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.ContentType = contentType;
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers["Authorization"] = token;
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                if (!string.IsNullOrEmpty(body))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }

                string content;
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        content = Read(response);
                    }
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        content = Read(response);
                    }
                }

                JObject envelope = JObject.Parse(content);
                HttpResult result = new HttpResult();
                result.code = envelope["code"] != null ? (int)envelope["code"] : -1;
                result.msg = envelope["msg"] != null ? envelope["msg"].ToString() : null;
                JToken data = envelope["data"];
                result.data = data == null || data.Type == JTokenType.Null ? null : data;
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Read(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
