// Stand-in for the HTTP transport that the cloud-server clients derive from (the cloud servers
// are outside hosts). It never reaches a network: every request answers as an unreachable host
// would, with no response text, no object and a failure code, so the callers take their
// failure paths.
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.SystemConfig;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class HttpClientbase
    {
        /// <summary>
        /// The message that every refused request reports.
        /// </summary>
        protected const string NoNetworkMessage = "The cloud host is not reachable from this build.";

        /// <summary>
        /// Serializes a request body as the clients send it.
        /// </summary>
        protected string ConvertJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        protected string GetHttpResponse(string url)
        {
            return null;
        }

        protected string GetHttpResponse(string url, Dictionary<HttpRequestHeader, string> headers)
        {
            return null;
        }

        protected string GetHttpResponse202205(string url, Dictionary<HttpRequestHeader, string> headers, Dictionary<string, string> customHeaders)
        {
            return null;
        }

        /// <summary>
        /// The body of a file download, or null when nothing was received.
        /// </summary>
        protected byte[] GetBytesResponse(string url)
        {
            return null;
        }

        protected string GetHttpResponseForPingbossDownload(string url)
        {
            return null;
        }

        protected T GetObjectResponse<T>(string url) where T : class
        {
            return null;
        }

        protected T GetObjectResponse<T>(string template, string host) where T : class
        {
            return GetObjectResponse<T>(string.Format(template, host));
        }

        protected T GetObjectResponseForPingBossDownload<T>(string url) where T : class
        {
            return null;
        }

        protected string Post(string url, string json)
        {
            return null;
        }

        protected string PostHttpResponse(string url, Dictionary<HttpRequestHeader, string> headers, byte[] body)
        {
            return null;
        }

        protected string PostHttpResponse(string url, Dictionary<HttpRequestHeader, string> headers, byte[] body, Dictionary<string, string> customHeaders)
        {
            return null;
        }

        protected string PostHttpResponse(string url, byte[] body, out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = NoNetworkMessage;
            errCode = PingBossErrorCode.Server_Unknow_Error;
            return null;
        }

        protected string PutHttpResponse(string url, byte[] body)
        {
            return null;
        }

        /// <summary>
        /// Form upload of a file to a storage host: refused, nothing is sent.
        /// </summary>
        protected bool ExecutePost_XHS(string host, string localFilePath, object formFields)
        {
            throw new WebException(NoNetworkMessage, WebExceptionStatus.ConnectFailure);
        }
    }
}
