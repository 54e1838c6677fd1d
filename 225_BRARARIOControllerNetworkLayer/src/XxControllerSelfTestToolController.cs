using CoreHelper;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using RestSharp;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer.XCenter;
using Singleton;
using System;
using System.Net;

namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// The controller's self-test tool interface: raw reads and writes of sender-card and
    /// receiving-card data through the controller's web API (the device is looked up by ip in
    /// XxDeviceInfoManagerService). Reads give the data as Base64 text.
    /// </summary>
    public class XxControllerSelfTestToolController : Nova.SampleFrameWork.Common.AbstractService<XxControllerSelfTestToolController>
    {
        private static string Tag = "XxControllerSelfTestToolController";

        /// <summary>
        /// Receiving-card read path. PLACEHOLDER: the tree names no path for it; this follows the
        /// sender-card read path's pattern.
        /// </summary>
        public const string ReceivercardReadData = "/api/v1/device/tool/read/receivercard/data";

        /// <summary>
        /// Writes the request's data; true when the controller accepts it.
        /// </summary>
        public bool WriteV1(string ip, SelfTestWriteRequestV1 request, int timeout = 30000)
        {
            string data;
            return Execute(ip, UrlsConstantsXCenter.SendcardWriteData, JsonUtils.ToJson(request), timeout, "WriteV1", out data);
        }

        /// <summary>
        /// Reads the requested data: its Base64 text, or null when the read fails.
        /// </summary>
        public string GetV1(string ip, SelfTestReadRequestV1 request, int timeout = 30000)
        {
            string data;
            return Execute(ip, UrlsConstantsXCenter.SendcardReadData, JsonUtils.ToJson(request), timeout, "GetV1", out data) ? data : null;
        }

        /// <summary>
        /// Reads receiving-card data of an output card: its Base64 text, or null when the read
        /// fails.
        /// </summary>
        public string GetCardV1(string ip, SelfTestReadRequestCard request, int timeout = 30000)
        {
            string data;
            return Execute(ip, ReceivercardReadData, JsonUtils.ToJson(request), timeout, "GetCardV1", out data) ? data : null;
        }

        private bool Execute(string ip, string resource, string json, int timeout, string name, out string data)
        {
            data = null;
            try
            {
                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, name + " failed ip=" + ip + " not exist");
                    return false;
                }
                RestClient client = new RestClient(RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https));
                RestRequest request = new RestRequest(resource, Method.POST);
                request.Timeout = timeout;
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("{0} failed StatusCode={1}", name, response.StatusCode));
                    return false;
                }
                if (!RestHelper.ProcessResponse(response.Content, out data))
                {
                    DefaultLogger.Instance.Log(Tag, name + " ProcessResponse failed content=" + response.Content);
                    data = null;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, name + " Exception=" + ex.ToString());
                data = null;
                return false;
            }
        }
    }
}
