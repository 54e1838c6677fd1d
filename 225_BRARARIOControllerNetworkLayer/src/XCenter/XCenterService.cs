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
        /// Path of a bin write to receiving cards. PLACEHOLDER: the tree names none; it follows
        /// the UServer's "/unico/v1/cabinet/bin" under XCenter's device paths.
        /// </summary>
        public const string CabinetBin = "/api/v1/device/cabinet/bin";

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

        /// <summary>
        /// Writes bin data (Base64) to the receiving cards with the given ids behind the
        /// controller at ip, with the same body as the UServer's cabinet bin write (ids as
        /// decimal strings, notRefreshCard 0 when isRefreshCard, else 1). True when XCenter answers OK.
        /// </summary>
        public bool MxPutBinAsyncXCenter(string ip, System.Collections.Generic.List<ulong> idList, string bin, bool isRefreshCard = true)
        {
            try
            {
                var body = new System.Collections.Generic.Dictionary<string, object>();
                var cabinetIDs = new System.Collections.Generic.List<string>();
                idList?.ForEach(id => cabinetIDs.Add(id.ToString()));
                body["cabinetIDs"] = cabinetIDs.ToArray();
                body["binData"] = bin;
                body["notRefreshCard"] = isRefreshCard ? 0 : 1;

                RestClient client = new RestClient(BaseUrl);
                RestRequest restRequest = new RestRequest(CabinetBin, Method.PUT);
                restRequest.AddQueryParameter("ip", ip);
                restRequest.AddParameter("application/json", JsonUtils.ToJson(body), ParameterType.RequestBody);
                IRestResponse response = client.Execute(restRequest);
                string data;
                if (response.StatusCode != HttpStatusCode.OK || !RestHelper.ProcessResponse(response.Content, out data))
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("MxPutBinAsyncXCenter failed ip={0} StatusCode={1}", ip, response.StatusCode));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPutBinAsyncXCenter Exception=" + ex.ToString());
                return false;
            }
        }
    }
}
