using System;
using System.Configuration;
using Newtonsoft.Json;
using RestSharp;

namespace Nova.Care
{
    /// <summary>
    /// REST client of the care cloud service: posts a request object as JSON (Newtonsoft, so
    /// JsonProperty names apply) to a resource under BaseUrl and hands the response to a callback.
    /// BaseUrl comes from the appSettings key "NovaCareServer", else 127.0.0.1.
    /// </summary>
    public class RestFulClient
    {
        private static readonly RestFulClient _instance = new RestFulClient();

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static RestFulClient Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 服务地址
        /// </summary>
        public string BaseUrl { get; set; }

        private RestFulClient()
        {
            BaseUrl = ConfigurationManager.AppSettings["NovaCareServer"] ?? "http://127.0.0.1/";
        }

        /// <summary>
        /// 异步POST：完成后（含失败）回调一次
        /// </summary>
        public void Post(string resource, object body, Action<IRestResponse> callback)
        {
            RestClient client = new RestClient(BaseUrl);
            RestRequest request = new RestRequest(resource, Method.POST);
            request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
            client.ExecuteAsync(request, (response, handle) =>
            {
                if (callback != null)
                {
                    callback(response);
                }
            });
        }
    }
}
