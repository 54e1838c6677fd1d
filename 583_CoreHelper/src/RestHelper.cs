using System;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace CoreHelper
{
    /// <summary>
    /// Addresses a controller's HTTP interface and unwraps its reply envelope
    /// {"code":0,"data":...}.
    /// </summary>
    public static class RestHelper
    {
        /// <summary>
        /// "http://ip:port", or "https://ip:port" when https is 1.
        /// </summary>
        public static string GetBaseUrl(string ip, int port, int https = 0)
        {
            return (https == 1 ? "https" : "http") + "://" + ip + ":" + port;
        }

        /// <summary>
        /// GETs resource from the controller.
        /// </summary>
        public static IRestResponse GetContent(string ip, int port, int https, string resource)
        {
            RestClient client = new RestClient(GetBaseUrl(ip, port, https));
            return client.Execute(new RestRequest(resource, Method.GET));
        }

        /// <summary>
        /// True when content is an envelope whose code is 0; data is then the JSON text of its
        /// "data" member (empty when there is none).
        /// </summary>
        public static bool ProcessResponse(string content, out string data)
        {
            data = "";
            try
            {
                JObject envelope = JObject.Parse(content);
                JToken code = envelope["code"];
                if (code == null || (int)code != 0)
                {
                    return false;
                }
                JToken value = envelope["data"];
                if (value != null && value.Type != JTokenType.Null)
                {
                    data = value.ToString();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
