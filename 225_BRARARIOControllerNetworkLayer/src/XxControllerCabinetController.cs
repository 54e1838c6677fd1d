/*
 * Sends cabinet-level REST calls to a display controller that is looked up by IP. Each method
 * first resolves the device record through XxDeviceInfoManagerService and builds the base URL from
 * that record's Ip, ApiPort and Https values. It sends one request and counts the call as
 * successful only when the HTTP status is OK and RestHelper.ProcessResponse accepts the body. The
 * one exception is MxPutCabinetRvCardBinAsync, which only checks the result code from
 * HttpRequestAccesser. Write operations also need a controller record, usually a passing idList
 * Check, and a lock that is either released or held by one of this machine's IPv4 addresses.
 * Several of them hand the whole call to UServerService when SelectedEquipmentManager reports
 * IsUServer. Every failure is logged under Tag and returned as false, null or an empty list;
 * exceptions are not thrown.
 */
using CoreHelper;
using Nova.SampleFrameWork.Utilities;
using HttpClient;
using Newtonsoft.Json.Linq;
using Nova.SampleFrameWork.Log;
using RestSharp;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.NetWork;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.MarsProxy;
using Singleton;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// Holds no per-device state of its own. Every call reads device, controller and lock data from
    /// shared singletons at the moment it runs, so a result reflects whatever those services hold
    /// at that time, and two calls for the same ip can differ if the lock changes in between.
    /// </summary>
    public class XxControllerCabinetController : Nova.SampleFrameWork.Common.AbstractService<XxControllerCabinetController>
    {
        /// <summary>
        /// Log category passed as the first argument to every DefaultLogger call in this class, so
        /// all of its entries can be filtered together.
        /// </summary>
        private static string Tag = "XxControllerCabinetController";

        /// <summary>
        /// Reads the cabinet list with a GET request. The return value has three shapes that
        /// callers must tell apart: null when the ip is unknown or an exception occurs, an empty
        /// list when the HTTP status is not OK or the body is rejected, and otherwise the
        /// deserialized list.
        /// </summary>
        public List<JsonCabinetInfo> GetCabinet(string ip)
        {
            try
            {
                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "GetCabinet failed ip="+ip+ " not esixt");
                    return null;
                }
                // GetContent receives the device's own Ip rather than the caller's ip argument.
                // That way the port and scheme always come from the same stored record.
                IRestResponse response = RestHelper.GetContent(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https, "/api/v1/device/cabinet");
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("GetCabinet ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return new List<JsonCabinetInfo>();
                }

                string contentGet = response.Content;
                string dataGet;
                // Only the data portion that ProcessResponse extracts into dataGet is
                // deserialized, never the raw envelope in contentGet, so the list type must match
                // that inner payload.
                if (!RestHelper.ProcessResponse(contentGet, out dataGet))
                {
                    DefaultLogger.Instance.Log(Tag, "GetCabinet ProcessResponse failed contentGet=" + contentGet);
                    return new List<JsonCabinetInfo>();
                }

                return JsonUtils.ToObject<List<JsonCabinetInfo>>(dataGet);
            }
            catch (System.Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetCabinet Exception=" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Follows the same flow as GetCabinet against the baseinfo path, with a different mapping
        /// of failures. A non-OK status returns null here, while a rejected body still returns an
        /// empty list, so null does not always mean an exception or an unknown ip.
        /// </summary>
        public List<JsonCabinetBasicProp> GetCabinetBaseinfo(string ip)
        {
            try
            {
                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "GetCabinetBaseinfo failed ip=" + ip + " not esixt");
                    return null;
                }
                // Builds the GET for the baseinfo endpoint from the stored device record, just as
                // GetCabinet does.
                IRestResponse response = RestHelper.GetContent(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https, "/api/v1/device/cabinet/baseinfo");
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("GetCabinetBaseinfo ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return null;
                }

                string contentGet = response.Content;
                string dataGet;
                if (!RestHelper.ProcessResponse(contentGet, out dataGet))
                {
                    DefaultLogger.Instance.Log(Tag, "GetCabinetBaseinfo ProcessResponse failed contentGet=" + contentGet);
                    return new List<JsonCabinetBasicProp>();
                }

                return JsonUtils.ToObject<List<JsonCabinetBasicProp>>(dataGet);
            }
            catch (System.Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetCabinetBaseinfo Exception=" + ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Writes a receiver-card bin to the listed cabinets. Despite the name, the method is
        /// synchronous: Task.WaitAll blocks the caller until the worker finishes, and the outcome
        /// comes back through the captured res variable. There is no IsUServer branch, so this call
        /// always goes straight to the device.
        /// </summary>
        public bool MxPutCabinetRvCardBinAsync(string ip, List<ulong> idList, string bin, bool isRefreshCard = true)
        {
            bool res = false;
            // The lambda catches every exception itself and records false in res. Because of that,
            // WaitAll completes normally and the method never surfaces an AggregateException.
            Task.WaitAll(Task.Run(() =>
            {
                try
                {
                    // Every early return below leaves res false, so only a completed request with
                    // code 0 can turn the result true.
                    XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                    if (deviceInfo == null)
                    {
                        DefaultLogger.Instance.Log(Tag, "MxPutCabinetRvCardBinAsync failed ip=" + ip + " not exist");
                        res = false;
                        return;
                    }

                    // Controller info comes from EquipmentManagerService, keyed by the caller's
                    // ip. Without this record there is no lock state to test, so the call stops
                    // here.
                    XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);
                    if (info == null && deviceInfo != null)
                    {
                        DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync failed ip={0} ModelId ={1} XxControllerInfo not exist", ip, deviceInfo.ModelId));
                        res = false;
                        return;
                    }
                
                    // Check is run against the same ip and the caller's id list; a failure stops
                    // the call before any network traffic. Note that idList.ToString() in the log
                    // message prints the list's type name, not its ids.
                    if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList) && deviceInfo != null)
                    {
                        DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync failed ModelId ={0} idList={1} not exist", deviceInfo.ModelId, idList.ToString()));
                        res = false;   
                        return;
                    }

                    if (info != null)
                    {
                        // Lock rule used by every writer here: Locked == 1 together with a
                        // non-empty lock IP blocks the call unless that IP is in the local IPv4
                        // list. For example, a lock held by address A is refused on a machine
                        // whose addresses are {B}, but allowed on one whose addresses are {A, B}.
                        // Locked == 1 with an empty IP still passes.
                        if (info.LockState.Locked == 1)
                        {
                            if (!string.IsNullOrEmpty(info.LockState.Ip))
                            {
                                if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip) && deviceInfo !=null)
                                {
                                    DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync failed ip={0} ModelId ={1} locked", ip, deviceInfo.ModelId));
                                    res = false;
                                    return;
                                }
                            }
                        }
                    }

                    if (deviceInfo != null)
                    {
                        // The base URL is built from the stored device record, so it uses the
                        // configured ApiPort and Https flag.
                        string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                        Dictionary<string, object> bodyMap = new Dictionary<string, object>();
                        // The body has three keys. The first is the id list, serialized as a JSON
                        // array of numbers.
                        bodyMap["idList"] = idList;
                        bodyMap["bin"] = bin;
                        // The flag is sent inverted. With the default isRefreshCard = true the
                        // device receives notRefreshCard = false; passing false sends true.
                        bodyMap["notRefreshCard"] = !isRefreshCard;

                        string contentPost = JsonUtils.ToJson(bodyMap);
                        // This call uses HttpRequestAccesser rather than RestSharp, and it sends
                        // no ProcessResponse check. Success is decided only by result.code being
                        // 0, with any other code giving false.
                        HttpResult result = HttpRequestAccesser.HttpRequestNew(baseUrl + "/api/v1/device/cabinet/rvcardbin", contentPost, "PUT", "application/json");
                        if (result.code != 0)
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }

                    }

                }
                catch (Exception ex)
                {
                    DefaultLogger.Instance.Log(Tag, "MxPutCabinetRvCardBinAsync Exception =" + ex.ToString());
                    res = false;
                }
            }));

            // Read only after WaitAll returns, so the worker's final assignment is visible here.
            return res;
        }

        /// <summary>
        /// Sends receiver-card update bytes for the given module to the listed cabinets. In UServer
        /// mode the whole call, including validation, is handed to UServerService. Otherwise it
        /// runs the device, controller, id-list and lock checks before uploading.
        /// </summary>
        public bool PutReceiverCardUpdate(string ip, List<ulong> idList, ushort moduleID, byte[] fileBytes)
        {
            try
            {
                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsUServer)
                {
                    // Returns UServerService's result directly. None of the checks below run in
                    // this mode.
                    return NormalSingleton<UServerService>.Instance.PutReceiverCardUpdate(ip,idList,moduleID, fileBytes);
                }

                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutCabinetRvUpdate failed ip=" + ip + " not esixt");
                    return false;
                }

                XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);
                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutCabinetRvUpdate failed ip={0} ModelId={1} XxControllerInfo not esixt", ip, deviceInfo.ModelId));
                    return false;
                }

                if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList))
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutCabinetRvUpdate failed idList={0} ModelId={1} check failed", idList.ToString(), deviceInfo.ModelId));
                    return false;
                }

                // Unlike MxPostCabinetStateOp, LockState is read without a null test. A null
                // LockState raises an exception, and the catch below turns it into false.
                if (info.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(info.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                        {
                            DefaultLogger.Instance.Log(Tag, string.Format("PutReceiverCardUpdate failed ip={0} ModelId={1} locked", ip, deviceInfo.ModelId));
                            return false;
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);
                // A new RestClient is created per call, so the long timeout set next affects only
                // this upload.
                RestClient client = new RestClient(baseUrl);
                // RestSharp timeouts are in milliseconds, so 600000 allows ten minutes for a large
                // file to upload and the device to answer.
                client.Timeout = 600000;
                RestRequest request = new RestRequest("/api/v1/device/cabinet/rvupdate?id={id}&moduleID={moduleID}&token={token}", Method.PUT);
                // string.Join over the ulong list gives comma-separated text; for example ids 4, 9
                // and 12 become "4,9,12". That text then fills the {id} segment.
                string idTmp = string.Join(",", idList);
                request.AddUrlSegment("id", idTmp);
                // moduleID is placed in the query through its URL segment without a range check.
                request.AddUrlSegment("moduleID", moduleID);
                // The raw bytes form the request body under the multipart/form-data content type;
                // no form fields or file name are wrapped around them.
                request.AddParameter("multipart/form-data", fileBytes, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutReceiverCardUpdate ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                // A 200 reply can still carry a failure in its body, so ProcessResponse must
                // accept the content before the call counts as successful.
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                {

                    DefaultLogger.Instance.Log(Tag, string.Format("PutCabinetRvUpdate ProcessResponse failed ModelId={0} contentPost={1}", deviceInfo.ModelId, contentPost));
                    return false;
                }

                // Logs the model id on success. The method then falls through to the final return
                // of true, which only runs after every check and the response validation have
                // passed.
                DefaultLogger.Instance.Log(Tag, string.Format("PutCabinetRvUpdate ModelId={0}", deviceInfo.ModelId));
            }
            catch (System.Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PutCabinetRvUpdate Exception=" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts a state operation code to the whole device; it takes no cabinet id list, so no
        /// Check is made. In UServer mode only the ip is forwarded, so op has no effect on that
        /// path.
        /// </summary>
        public bool MxPostCabinetStateOp(string ip, int op)
        {
            try
            {
                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsUServer)
                {
                    return NormalSingleton<UServerService>.Instance.MxPostCabinetStateOp(ip);
                }

                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);

                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PostCabinetStateOp failed ip=" + ip + " not esixt");
                    return false;
                }

                // Unlike the other writers, the controller info here comes from
                // XxControllerInfoManagerService and is keyed by the stored deviceInfo.Ip rather
                // than the caller's ip.
                XxControllerInfo info = NormalSingleton<XxControllerInfoManagerService>.Instance.GetControllerInfo(deviceInfo.Ip);

                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("MxPostCabinetStateOp failed ip={0} ModelId={1} XxControllerInfo not esixt", ip, deviceInfo.ModelId));
                    return false;
                }

                // A null LockState skips the lock test entirely and lets the request go ahead.
                if (info.LockState != null)
                {
                    if (info.LockState.Locked == 1)
                    {
                        if (!string.IsNullOrEmpty(info.LockState.Ip))
                        {
                            if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                            {
                                DefaultLogger.Instance.Log(Tag, string.Format("MxPostCabinetStateOp failed ip={0} ModelId={1} locked", ip, deviceInfo.ModelId));
                                return false;
                            }
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                RestClient client = new RestClient(baseUrl);
                // The {op} placeholder is filled from the op argument; for example op = 1 yields
                // the path state?op=1. The request is sent without a body.
                RestRequest request = new RestRequest("/api/v1/device/cabinet/state?op={op}", Method.POST);
                request.AddUrlSegment("op", op);

                IRestResponse response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("MxPostCabinetStateOp ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                // As elsewhere, a 200 status alone is not enough; the body must also pass
                // ProcessResponse.
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                {

                    DefaultLogger.Instance.Log(Tag, string.Format("PostCabinetStateOp ProcessResponse failed ModelId ={0} contentPost={1}", deviceInfo.ModelId, contentPost));
                    return false;
                }

                DefaultLogger.Instance.Log(Tag, string.Format("PostCabinetStateOp ModelId ={0}", deviceInfo.ModelId));
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PostCabinetStateOp Exception =" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 识别灯箱
        /// </summary>
        public bool PutSolid(string ip, List<ulong> idList)
        {
            // Follows the usual pattern: UServer hand-off, then the device, controller, id-list
            // and lock checks, then a JSON PUT to the solid endpoint.
            try
            {
                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsUServer)
                {
                    return NormalSingleton<UServerService>.Instance.PutSolid(ip,idList);
                }

                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);

                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutSolid failed ip=" + ip + " not esixt");
                    return false;
                }

                // Controller info is read from EquipmentManagerService with the caller's ip, as in
                // the other cabinet writers.
                XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);

                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutSolid failed ip=" + ip + " XxControllerInfo not esixt");
                    return false;
                }

                if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList))
                {
                    DefaultLogger.Instance.Log(Tag, "PutSolid failed idList=" + idList.ToString() + " check failed");
                    return false;
                }

                // Applies the shared lock rule. LockState is dereferenced directly, so a null
                // value ends up in the catch and the method returns false.
                if (info.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(info.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                        {
                            DefaultLogger.Instance.Log(Tag, "PutSolid failed ip=" + ip + " locked");
                            return false;
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                RestClient client = new RestClient(baseUrl);
                RestRequest request = new RestRequest("/api/v1/device/cabinet/solid", Method.PUT);

                // The request body carries the id list and a type value.
                Dictionary<string, object> bodyMap = new Dictionary<string, object>();
                bodyMap["idList"] = idList;
                // This method always sends type 1; callers cannot choose another type through it.
                bodyMap["type"] = 1;

                string contentPut = JsonUtils.ToJson(bodyMap);
                // The serialized map is sent as the JSON request body.
                request.AddParameter("application/json", contentPut, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutSolid ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                // Only the success check on the body matters here; dataPost is discarded.
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                { 
                    DefaultLogger.Instance.Log(Tag, "PutSolid ProcessResponse failed contentPost=" + contentPost);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PutSolid Exception=" + ex.ToString());
                return false;
            }

            // Reached only when the request was sent, answered with OK, and the body was accepted.
            return true;
        }

        /// <summary>
        /// Asks the listed cabinets to reboot. It runs the same checks and success rules as
        /// PutSolid, and its JSON body carries only the id list.
        /// </summary>
        public bool PutReboot(string ip, List<ulong> idList)
        {
            try
            {
                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsUServer)
                {
                    // In UServer mode the whole request, checks included, is delegated and its
                    // result returned unchanged.
                    return NormalSingleton<UServerService>.Instance.PutReboot(ip, idList);
                }

                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutReboot failed ip=" + ip + " not esixt");
                    return false;
                }

                XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);
                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutReboot failed ip=" + ip + " XxControllerInfo not esixt");
                    return false;
                }


                // The ids are validated before the lock test, so an invalid list is reported even
                // when the controller is locked elsewhere.
                if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList))
                {
                    DefaultLogger.Instance.Log(Tag, "PutReboot failed idList=" + idList.ToString() + " check failed");
                    return false;
                }

                if (info.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(info.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                        {
                            DefaultLogger.Instance.Log(Tag, "PutReboot failed ip=" + ip + " locked");
                            return false;
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);
                RestClient client = new RestClient(baseUrl);
                RestRequest request = new RestRequest("/api/v1/device/cabinet/reboot", Method.PUT);
                Dictionary<string, object> bodyMap = new Dictionary<string, object>();
                bodyMap["idList"] = idList;
                string contentPut = JsonUtils.ToJson(bodyMap);
                // The body is plain JSON of the form {"idList":[...]}.
                request.AddParameter("application/json", contentPut, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutReboot ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                {
                    DefaultLogger.Instance.Log(Tag, "PutReboot ProcessResponse failed contentPost=" + contentPost);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PutReboot Exception =" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// /api/v1/device/cabinet/prestoreimage (put) body:{idList:[],abnormalMode:1, prestoreImageType:2}（单屏预存储、多屏预存储设定）
        /// </summary>
        public bool PutCabinetPreStoreImage(string ip, List<ulong> idList, int abnormalMode, int prestoreImageType)
        {
            // abnormalMode and prestoreImageType are passed to the device unchanged, with no range
            // check here. There is no UServer branch, so this call always goes straight to the
            // controller.
            try
            {
                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);

                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage failed ip=" + ip + " not esixt");
                    return false;
                }

                XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);

                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage failed ip=" + ip + " XxControllerInfo not esixt");
                    return false;
                }

                if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList))
                {
                    DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage failed idList=" + idList.ToString() + " check failed");
                    return false;
                }

                // Applies the shared lock rule before anything is sent.
                if (info.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(info.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                        {
                            DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage failed ip=" + ip + " locked");
                            return false;
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);
                RestClient client = new RestClient(baseUrl);
                RestRequest request = new RestRequest("/api/v1/device/cabinet/prestoreimage", Method.PUT);
                // The map's key names become the JSON field names, so they must match what the
                // device expects exactly.
                Dictionary<string, object> bodyMap = new Dictionary<string, object>();
                bodyMap["idList"] = idList;
                bodyMap["abnormalMode"] = abnormalMode;
                bodyMap["prestoreImageType"] = prestoreImageType;
                string contentPut = JsonUtils.ToJson(bodyMap);
                request.AddParameter("application/json", contentPut, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PutCabinetPreStoreImage ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                {
                    DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage ProcessResponse failed contentPost=" + contentPost);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PutCabinetPreStoreImage Exception =" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uploads a pre-stored image file to the listed cabinets as a multipart POST to the same
        /// path that PutCabinetPreStoreImage updates with PUT. The file argument is a local path,
        /// not file content.
        /// </summary>
        public bool PostCabinetPreStoreImage(string ip, List<ulong> idList, int zoomType, string file)
        {
            try
            {
                XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);

                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage failed ip=" + ip + " not esixt");
                    return false;
                }

                XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);

                if (info == null)
                {
                    DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage failed ip=" + ip + " XxControllerInfo not esixt");
                    return false;
                }

                if (!NormalSingleton<XxControllerInfoManagerService>.Instance.Check(ip, idList))
                {
                    DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage failed idList=" + idList.ToString() + " check failed");
                    return false;
                }

                if (info.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(info.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                        {
                            DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage failed ip=" + ip + " locked");
                            return false;
                        }
                    }
                }

                string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);
                RestClient client = new RestClient(baseUrl);
                RestRequest request = new RestRequest("/api/v1/device/cabinet/prestoreimage", Method.POST);

                // Forces a multipart body, so id and zoomType are sent as form fields alongside
                // the file part rather than as query parameters.
                request.AlwaysMultipartFormData = true;
                // Copies the list, converts each id to a string and joins them; for example [3, 7]
                // becomes "3,7". The result is the same text as string.Join on the list itself.
                string idTmp = string.Join(",", new List<ulong>(idList).ConvertAll(i => i.ToString()).ToArray());
                request.AddParameter("id", idTmp);
                request.AddParameter("zoomType", zoomType);
                // RestSharp reads the file from the given path. A path that cannot be read raises
                // an exception, which the catch below turns into false.
                request.AddFile("file", file);
                // Sets the multipart content type explicitly on the request as well.
                request.AddHeader("Content-Type", "multipart/form-data");

                IRestResponse response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    DefaultLogger.Instance.Log(Tag, string.Format("PostCabinetPreStoreImage ProcessResponse failed StatusCode={0}", response.StatusCode));
                    return false;
                }

                string contentPost = response.Content;
                string dataPost;
                if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                {
                    DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage ProcessResponse failed contentPost=" + contentPost);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PostCabinetPreStoreImage Exception=" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置显示控制卡地址并修改网址
        /// </summary>
        public bool SetControlURL(string ip, string jsonStr, string url)
        {
            // Passes straight through to the blocking PUT helper below, which is the method's only
            // behaviour. url is a path relative to the device's base URL, and jsonStr is sent
            // exactly as given.
            return MxPutURLAsync(ip, jsonStr, url);
        }

        /// <summary>
        /// Runs a PUT on a thread-pool task and waits for it, so the caller blocks just as with a
        /// direct call. There is no UServer branch and no id-list check, since no ids are given.
        /// Its log lines carry the MxPutCabinetRvCardBinAsync label, so that is the text to search
        /// for in the logs.
        /// </summary>
        private bool MxPutURLAsync(string ip, string jsonStr, string url)
        {
            Task<bool> putTask = Task.Run(() =>
            {
                try
                {
                    XxDeviceInfo deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                    if (deviceInfo == null)
                    {
                        DefaultLogger.Instance.Log(Tag, "MxPutCabinetRvCardBinAsync failed ip=" + ip + " not exist");
                        return false;
                    }

                    XxControllerInfo info = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(ip);
                    if (info == null)
                    {
                        DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync failed ip={0} ModelId ={1} XxControllerInfo not exist", ip, deviceInfo.ModelId));
                        return false;
                    }

                    // Applies the same lock rule as the other writers before any request is sent.
                    if (info.LockState.Locked == 1)
                    {
                        if (!string.IsNullOrEmpty(info.LockState.Ip))
                        {
                            if (!NetWorkOperUtils.GetLocalIpV4List().Contains(info.LockState.Ip))
                            {
                                DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync failed ip={0} ModelId ={1} locked", ip, deviceInfo.ModelId));

                                return false;
                            }
                        }
                    }

                    string baseUrl = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                    RestClient client = new RestClient(baseUrl);
                    // The caller's url is used as the resource path, so any {name} placeholders in
                    // it are sent unchanged because no URL segments are added.
                    RestRequest request = new RestRequest(url, Method.PUT);
                    // jsonStr is not parsed or validated; malformed JSON is left for the device to
                    // reject.
                    request.AddParameter("application/json", jsonStr, ParameterType.RequestBody);
                    IRestResponse response = client.Execute(request);
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync ProcessResponse failed StatusCode={0}", response.StatusCode));
                        return false;
                    }
                    string contentPost = response.Content;
                    string dataPost;
                    // Success requires both an OK status and a body that ProcessResponse accepts.
                    if (!RestHelper.ProcessResponse(contentPost, out dataPost))
                    {

                        DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync ProcessResponse failed ModelId ={0} contentPost={1}", deviceInfo.ModelId, contentPost));
                        return false;
                    }


                    DefaultLogger.Instance.Log(Tag, string.Format("MxPutCabinetRvCardBinAsync ModelId ={0}", deviceInfo.ModelId));

                    return true;

                }
                catch (Exception ex)
                {
                    DefaultLogger.Instance.Log(Tag, "MxPutCabinetRvCardBinAsync Exception =" + ex.ToString());
                    return false;
                }
            });
            // The lambda catches its own exceptions and returns false, so WaitAll completes
            // normally and Result below does not rethrow.
            Task.WaitAll(putTask);

            // Result is already complete here, so reading it does not block further.
            return putTask.Result;
        }
    }
}
