/*
 * Sends HTTP requests through HttpWebRequest and returns the response body as a string. Each
 * public method builds a request with a fixed method, headers and an optional UTF-8 JSON body. It
 * then passes the request to HttpClientHelper's HttpResponseResult, which reads the reply or
 * returns null after logging. A client certificate loaded by SetCert509 is kept in instance state,
 * and HttpCer attaches it to every request created after that call; requests made before it carry
 * no certificate.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace LCT.Utils.Helpers.HTTP
{
    public class HttpClientHelper
    {
        /// <summary>
        /// Set together by SetCert509 and read by HttpCer; haveCer stays false until SetCert509 has
        /// run, and while it is false no certificate is attached.
        /// </summary>
        X509Certificate2 _cert509;
        bool haveCer;
        /// <summary>
        /// Adds an Authorization header only when token is non-empty, and prefixes it with "Bearer
        /// ", so callers pass the raw token.
        /// </summary>
        public string Get(string url, string token = "")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "Get";
            if (!String.IsNullOrEmpty(token))
            {
                request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
            }

            string responseStr = HttpResponseResult(request);
            return responseStr;
        }

        /// <summary>
        /// Sends a JSON body with a GET request; ContentLength is set from the UTF-8 byte count
        /// before the request stream is opened, as HttpWebRequest requires.
        /// </summary>
        public string GetByBody(string url, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "GET";
            request.ContentType = "application/json";
            byte[] postBytes = Encoding.UTF8.GetBytes(body);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }

        /// <summary>
        /// Same as GetByBody, but also sends a fixed Device-Key header with the value "All" on
        /// every call.
        /// </summary>
        public string GetByBodyAndHeader(string url, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "GET";
            request.Headers["Device-Key"] = "All";
            request.ContentType = "application/json";
            byte[] postBytes = Encoding.UTF8.GetBytes(body);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }
        public string Post(string url, string content)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] postBytes = Encoding.UTF8.GetBytes(content);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }
        /// <summary>
        /// Unlike Get and PUT, this overload puts token into the Authorization header exactly as
        /// given, so any scheme prefix such as "Bearer " must already be part of it.
        /// </summary>
        public string Post(string url, string content, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers.Add("Authorization", token);

            byte[] postBytes = Encoding.UTF8.GetBytes(content);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }

        /// <summary>
        /// Sends a POST with no body and no content type; only the Authorization header, passed as
        /// given, is added.
        /// </summary>
        public string PostLoad(string url, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "POST";
            request.Headers.Add("Authorization", token);
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }

        /// <summary>
        /// JSON POST that always adds the header Device-ID with value "ALL"; there is no
        /// authorization header.
        /// </summary>
        public string PostAddHeaders(string url, string content)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "POST";
            request.ContentType = "application/json";


            request.Headers.Add("Device-ID", "ALL");

            byte[] postBytes = Encoding.UTF8.GetBytes(content);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }

        /// <summary>
        /// Like Get, the token is optional and sent as "Bearer " plus token; the body is written as
        /// UTF-8 JSON.
        /// </summary>
        public string PUT(string url, string content, string token = "")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpCer(request);
            request.Method = "PUT";
            request.ContentType = "application/json";
            if (!String.IsNullOrEmpty(token))
            {
                request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
            }
            byte[] postBytes = Encoding.UTF8.GetBytes(content);
            request.ContentLength = postBytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            string responseStr = HttpResponseResult(request);
            return responseStr;
        }


        /// <summary>
        /// Every public method funnels through here: it returns the UTF-8 body for a 2xx status and
        /// null otherwise. Only WebException is caught and logged, so other exceptions from
        /// GetResponse or the reader reach the caller.
        /// </summary>
        private string HttpResponseResult(HttpWebRequest request)
        {
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if ((int)response.StatusCode >= 200 && (int)response.StatusCode < 300)
                    {
                        using (StreamReader async = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            string responseStr = async.ReadToEnd();
                            return responseStr;
                        }
                    }
                    else
                    {
                        // A response outside 200–299 that arrives without an exception is logged
                        // with its status code and yields null, just like a caught WebException.
                        SystemLogCtrl.Error("HttpClientHelper >> HttpResponseResult >> 请求失败，状态码：" + response.StatusCode);
                        return null;
                    }
                }
            }
            catch (WebException ex)
            {
                SystemLogCtrl.Error("HttpClientHelper >> HttpResponseResult >> 请求过程中出现错误：" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Loads the certificate from the raw bytes and flags it for HttpCer. The validation
        /// callback is set on the static ServicePointManager, so it applies to every request in the
        /// process, not only to this instance. It accepts a server certificate only when
        /// SslPolicyErrors is None.
        /// </summary>
        public void SetCert509(byte[] buffer)
        {
            haveCer = true;
            _cert509 = new X509Certificate2(buffer);
            ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Called right after each request is created; it adds the stored certificate to the
        /// request's ClientCertificates and creates that collection first if it is null.
        /// </summary>
        void HttpCer(HttpWebRequest client)
        {
            if (!haveCer) return;
            if (client.ClientCertificates == null) client.ClientCertificates = new X509CertificateCollection();
            client.ClientCertificates.Add(_cert509);
        }
    }
}
