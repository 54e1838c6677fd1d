using CoreHelper;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using RestSharp;
using BRARARIO.ControllerMode.XxController;
using System;
using System.Net;

namespace BRARARIO.ControllerNetworkLayer.XCenter
{
    /// <summary>
    /// The local XCenter service (UrlsConstantsXCenter.XCenterUrl) that reaches the controllers
    /// for this program: raw receiving-card reads.
    /// </summary>
    public class XCenterService : Nova.SampleFrameWork.Common.AbstractService<XCenterService>
    {
        private static string Tag = "XCenterService";

        /// <summary>
        /// Receiving-card read path. PLACEHOLDER: the tree names no path for it; this follows the
        /// sender-card read path's pattern.
        /// </summary>
        public const string ReceivercardReadData = "/api/v1/device/tool/read/receivercard/data";

        /// <summary>
        /// The XCenter service address; UrlsConstantsXCenter.XCenterUrl unless set.
        /// </summary>
        public string BaseUrl { get; set; } = UrlsConstantsXCenter.XCenterUrl;

        /// <summary>
        /// Reads receiving-card data behind the controller at ip: its Base64 text, or "" when the
        /// read fails.
        /// </summary>
        public string ReadData(string ip, SelfTestReadRequestCard request)
        {
            try
            {
                RestClient client = new RestClient(BaseUrl);
                RestRequest restRequest = new RestRequest(ReceivercardReadData, Method.POST);
                restRequest.AddQueryParameter("ip", ip);
                restRequest.AddParameter("application/json", JsonUtils.ToJson(request), ParameterType.RequestBody);
                IRestResponse response = client.Execute(restRequest);
                string data;
                if (response.StatusCode != HttpStatusCode.OK || !RestHelper.ProcessResponse(response.Content, out data))
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("ReadData failed ip={0} StatusCode={1}", ip, response.StatusCode));
                    return "";
                }
                return data;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "ReadData Exception=" + ex.ToString());
                return "";
            }
        }
    }
}
