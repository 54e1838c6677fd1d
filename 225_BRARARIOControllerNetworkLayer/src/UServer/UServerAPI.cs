/*
 * Talks to controllers over HTTP and turns their JSON replies into the program's controller, card
 * and cabinet objects, or sends them settings and commands. GetControllerList asks a fixed
 * loopback service for devices, then GetToken logs in to each one and stores the returned token on
 * the device object. Later calls build their base URL from the device ip and the port of its first
 * protocol whose linkType is "http", and pass Token as the last argument of HttpRequestNew, so
 * GetToken must succeed first. GetCards writes its results into the given XxControllerInfo, capped
 * by EquipmentAuthorizingService. Most failures are logged and returned as null, false or an empty
 * string, not thrown.
 */
using Nova.SampleFrameWork.Utilities;
using HttpClient;
using RestSharp;
using Nova.SampleFrameWork.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using CoreHelper;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.XxController.UServer;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Singleton;

namespace BRARARIO.ControllerNetworkLayer.UServer
{
    /// <summary>
    /// Keeps no instance fields of its own; each method works only from its arguments, the static
    /// Tag and the singleton services it calls.
    /// </summary>
    public class UServerAPI : Nova.SampleFrameWork.Common.AbstractService<UServerAPI>
    {
        /// <summary>
        /// Passed as the first argument of every DefaultLogger call in this class so log lines can
        /// be grouped by source.
        /// </summary>
        private static string Tag = "UServerAPI";

        /// <summary>
        /// 获取控制器列表
        /// </summary>
        /// <returns></returns>
        public List<ControllerUServer> GetControllerList()
        {
            try
            {
                // The device list comes from a fixed loopback address, not from the controllers
                // themselves, and the query string is sent unchanged.
                string url = "http://127.0.0.1:19999/unico/v1/ucenter/device-list?clientType=10";
                // Arguments are URL, empty body, method, content type, null, a 500 ms timeout (the
                // same position is named clientTimeout in WriteDataUserver) and an empty token,
                // since no login has happened yet.
                var httpResult = HttpClient.HttpRequestAccesser.HttpRequestNew(url, "",
                    "GET", "application/json", null, 500, "");
                // A code of 0 means success; any other code returns null here without a log line.
                if (httpResult.code != 0)
                {
                    return null;
                }

                // The reply data is an object with a single property that wraps the list, and
                // GetJsonObjVal returns that property's value as text for the next step to
                // deserialize.
                var jsonStr = GetJsonObjVal(httpResult.data.ToString());

                var controllerInfos =
                    JsonUtils.ToObject<List<ControllerUServer>>(jsonStr);
                // Callers get null both when the request fails and when the device list is empty,
                // so they cannot tell the two apart.
                if (controllerInfos == null || controllerInfos.Count == 0)
                {
                    return null;
                }
                // Each device gets its own login; when one fails its Token stays null, and later
                // methods that check Token return early for that device while the rest of the list
                // is still returned.
                foreach (var controllerInfo in controllerInfos)
                {
                    controllerInfo.Token = GetToken(controllerInfo);
                }

                return controllerInfos;
            }
            catch (Exception e)
            {
                // Any exception, including one from a login, drops the whole list and yields null
                // after the full exception text is logged.
                DefaultLogger.Instance.Log(Tag, "设备发现UServer,控制器列表" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        public string GetToken(ControllerUServer deviceInfo)
        {
            try
            {
                //新的基础地址
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                // The login body is built from fixed values; the captcha fields carry fixed
                // strings rather than a solved captcha.
                Dictionary<string, object> param = new Dictionary<string, object>();
                param["username"] = "admin"; //默认参数
                param["password"] = "PASSWORD_PLACEHOLDER"; //默认参数
                param["captcha"] = "captcha"; //默认参数
                param["captchaId"] = "captchaId"; //默认参数        
                var jsonStr = JsonUtils.ToJson(param);

                // The login request carries no token of its own, and only a null result or a
                // non-zero code counts as failure.
                HttpResult tokenRsult = HttpRequestAccesser.HttpRequestNew(baseUrl + "/unico/v1/system/auth/login", jsonStr,
                    "POST", "application/json", null, 500, "");
                if (tokenRsult == null || tokenRsult.code != 0)
                {
                    return null;
                }

                // The token is the only value in the reply data; for example, data {"token":"abc"}
                // yields "abc".
                return GetJsonObjVal(tokenRsult.data.ToString());
            }
            catch (Exception e)
            {
                DefaultLogger.Instance.Log(Tag, "GetToken" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// GetDetail
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public ControllerDetailInfo GetDetail(ControllerUServer deviceInfo)
        {
            try
            {
                //检查token
                if (string.IsNullOrWhiteSpace(deviceInfo.Token))
                {
                    DefaultLogger.Instance.Log(Tag, "token为空");
                    return null;
                }
                //新的基础地址
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                // The node id is always 1.
                baseUrl = baseUrl + "/unico/v1/node/detail?nodeId=1"; //默认参数        

                var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                    "GET", "application/json", null, 500, deviceInfo.Token);
                if (httpResult == null || httpResult.code != 0)
                {
                    return null;
                }

                var detailInfo = new ControllerDetailInfo();
                // Only a few fields are copied; the (ushort) cast keeps the low 16 bits, so a
                // modelId of 65536 would become 0.
                var controllerInfo = JsonUtils.ToObject<ControllerInfo>(httpResult.data.ToString());
                detailInfo.CustomName = controllerInfo.general.name;
                detailInfo.ModelID = (ushort)controllerInfo.modelId;
                detailInfo.Sn = controllerInfo.sn;
                detailInfo.HwVersion = controllerInfo.version;
                // The server's deviceType is shifted down by one before it is stored; a reported
                // value of 3 becomes 2.
                detailInfo.Capability = new DeviceCapability() { DeviceType = controllerInfo.deviceType - 1 };

                // A second request fills the card list; if it fails, CardsInfo is null but the
                // detail object is still returned.
                detailInfo.CardsInfo = GetCardsInfo(deviceInfo);


                return detailInfo;
            }
            catch (Exception e)
            {
                DefaultLogger.Instance.Log(Tag, "设备发现UServer,GetDetail" + e.ToString());
            }
            // Reached only after an exception was caught and logged.
            return null;
        }

        /// <summary>
        /// GetSubCardInfo
        /// </summary>
        /// <param name="detailInfo"></param>
        /// <param name="deviceInfo"></param>
        public void GetSubCardInfo(ControllerDetailInfo detailInfo, ControllerUServer deviceInfo)
        {

            // Unlike the other readers, this method does not check Token first; an empty token
            // simply goes out with the request.
            try
            {               
                //新的基础地址
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                baseUrl = baseUrl + "/unico/v1/node/netport-card-count"; //默认参数                 

                var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                    "GET", "application/json", null, 500, deviceInfo.Token);
                if (httpResult == null || httpResult.code != 0 && httpResult.data != null)
                {
                    return;
                }
                var jsonObject = JObject.Parse(httpResult.data.ToString());
                // netportSubcardCount comes back either as a plain number or as a structure with
                // per-slot entries; TryParse tells the two apart, and a missing field makes count
                // null so ToString throws into the catch.
                var count = jsonObject["netportSubcardCount"];
                // A numeric value such as 2 leaves detailInfo untouched; only the non-numeric form
                // changes it.
                if (!Int32.TryParse(count.ToString(), out var result))
                {
                    // The whole Capability object is replaced, so any earlier fields on it are
                    // lost, and DeviceType is set to 2.
                    detailInfo.Capability = new DeviceCapability() { DeviceType = 2 };
                    var netportInfo =
                         JsonConvert.DeserializeObject<NetportInfo>(httpResult.data.ToString());
                    for (var i = 0; i < detailInfo?.CardsInfo.Count; i++)
                    {
                        var netportSubcard =
                            netportInfo.netportSubcardCount.Find(c => c.slotId == detailInfo.CardsInfo[i].SlotId);
                        if (netportSubcard != null)
                        {
                            continue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DefaultLogger.Instance.Log(Tag, "设备发现UServer,GetSubCardInfo" + e.ToString());
            }
        }

        /// <summary>
        /// GetCardsInfo
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public List<ChildCardInfo> GetCardsInfo(ControllerUServer deviceInfo)
        {
            //检查token
            if (string.IsNullOrWhiteSpace(deviceInfo.Token))
            {
                DefaultLogger.Instance.Log(Tag, "token为空");
                return null;
            }

            try
            {
                //新的基础地址
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                // As in GetDetail, the node id is always 1.
                baseUrl = baseUrl + "/unico/v1/node/subcards?nodeId=1"; //默认参数          

                var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                    "GET", "application/json", null, 500, deviceInfo.Token);
                if (httpResult == null || httpResult.code != 0)
                {
                    return null;
                }

                // A null or malformed subcards array makes the loop throw, which the catch turns
                // into a null result.
                var cardsInfo = JsonUtils.ToObject<SubCards>(httpResult.data.ToString());
                if (cardsInfo != null)
                {
                    // Only ModelId and SlotId are copied for each subcard, and the server's order
                    // is kept.
                    var childCardInfos = new List<ChildCardInfo>();
                    foreach (var subcards in cardsInfo.subcards)
                    {
                        var childCardInfo = new ChildCardInfo();
                        childCardInfo.ModelId = subcards.modelId;
                        childCardInfo.SlotId = subcards.slotId;
                        childCardInfos.Add(childCardInfo);
                    }
                    return childCardInfos;
                }
            }
            catch (Exception e)
            {
                DefaultLogger.Instance.Log(Tag, "设备发现UServer,GetCardsInfo" + e.ToString());
            }

            // Null means the request failed, the reply could not be read or an exception was
            // logged.
            return null;
        }

        /// <summary>
        /// 获取cards 列表
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="controllerInfo"></param>
        public void GetCards(ControllerUServer deviceInfo, XxControllerInfo controllerInfo)
        {
            // Two requests must both succeed before anything is parsed: the cabinet list, then the
            // per-slot subcard count; when either fails, controllerInfo keeps its earlier lists.
            try
            {
                //检查token
                if (string.IsNullOrWhiteSpace(deviceInfo.Token))
                {
                    DefaultLogger.Instance.Log(Tag, "token为空");
                    return;
                }

                // Holds one basic-property entry per cabinet, built in step with cabinetInfoList
                // below so both lists hold the same cabinets.
                var cabinetBasicPropList = new List<JsonCabinetBasicProp>();

                //新的基础地址
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                // The cabinet list reply is kept in httpResult and parsed only after the subcard
                // reply is read.
                baseUrl = baseUrl + "/unico/v1/cabinet/info-v2"; //默认参数         


                var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                     "GET", "application/json", null, 500, deviceInfo.Token);
                if (httpResult == null || httpResult.code != 0)
                {
                    return;
                }

                //查询子板卡信息
                baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                baseUrl = baseUrl + "/unico/v1/node/netport-card-count"; //默认参数                 
                var httpResultSub = HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                    "GET", "application/json", null, 500, deviceInfo.Token);
                if (httpResultSub == null || httpResultSub.code != 0 && httpResultSub.data != null)
                {
                    return;
                }
                var jsonObject = JObject.Parse(httpResultSub.data.ToString());
                var count = jsonObject["netportSubcardCount"];
                var isGetSubCard = false;
                List<NetportSubcard> netportSubcardCounts = null;
                // Only the non-numeric form of netportSubcardCount gives per-slot entries, so
                // isGetSubCard records whether the slot lookup below can run.
                if (!Int32.TryParse(count.ToString(), out var result))
                {
                    var netportInfo =
                        JsonConvert.DeserializeObject<NetportInfo>(httpResultSub.data.ToString());
                    isGetSubCard = true;
                    netportSubcardCounts = netportInfo.netportSubcardCount;
                }




                var cabinetInfoList = new List<JsonCabinetInfo>();
                // Each cabinet yields one basic property and one cabinet info; ulong.Parse throws
                // on a non-numeric cabinetID, which aborts the method before controllerInfo is
                // touched.
                var cabinetInfosList = JsonUtils.ToObject<List<CardInfoUserver>>(httpResult.data.ToString());
                foreach (var c in cabinetInfosList)
                {
                    //Id集合
                    var basicProp = new JsonCabinetBasicProp();
                    basicProp.Id = ulong.Parse(c.cabinetID);
                    basicProp.MacAddr = c.cabinetBaseInfo.macAddr;
                    // Casts truncate: the ushort cast keeps the low 16 bits of modelId, and the
                    // short cast below does the same for connectorId.
                    basicProp.ModelId = (ushort)c.cabinetBaseInfo.modelId;
                    basicProp.UserVer = c.cabinetBaseInfo.workVer;
                    cabinetBasicPropList.Add(basicProp);
                    //集合信息
                    var cabinetInfo = new JsonCabinetInfo();
                    cabinetInfo.OutputCardID = c.cabinetIdObj.slotId;
                    cabinetInfo.RvCardName = c.cabinetBaseInfo.modelName;
                    cabinetInfo.OutputId = (short)c.cabinetIdObj.connectorId;
                    cabinetInfo.Index = (uint)c.cabinetIndex;
                    cabinetInfo.ID = ulong.Parse(c.cabinetID);
                    cabinetInfo.CabType = c.cabinetBaseInfo.cabType;
                    cabinetInfo.Manufacture = c.cabinetPhysicalInfo.manuFacture;
                    if (isGetSubCard)
                    {
                        // The cabinet's output slot is matched against the subcard slots; the
                        // first entry with the same slotId supplies SubCardIndex.
                        var netportSubcard = netportSubcardCounts?.Find(subcard => subcard.slotId == cabinetInfo.OutputCardID);
                        if (netportSubcard != null)
                        {
                            cabinetInfo.SubCardIndex = netportSubcard.index;
                            cabinetInfo.IsSubCardType = true;
                        }
                    }
                    cabinetInfoList.Add(cabinetInfo);
                }

                // With no cabinets, none of the four controllerInfo lists is changed, so earlier
                // values stay in place.
                if (cabinetBasicPropList.Count == 0)
                {
                    return;
                }

                // The list is sorted by ascending Id so the cap keeps the lowest IDs; for example,
                // IDs 7, 3 and 5 with a limit of 2 become 3, 5, 7 and keep 3 and 5.
                cabinetBasicPropList.Sort((basicProp1, basicProp2) => basicProp1.Id.CompareTo(basicProp2.Id));
                List<JsonCabinetBasicProp> keptBasicPropList = new List<JsonCabinetBasicProp>();
                // A value of -1 keeps every cabinet, and the kept list is then the same instance
                // as the full list; a limit at or above the count also keeps all, and 0 or a value
                // below -1 leaves the kept list empty.
                if (EquipmentAuthorizingService.Instance.Authorizing() == -1)
                {
                    keptBasicPropList = cabinetBasicPropList;
                }
                else
                {
                    int keptBasicPropCount = cabinetBasicPropList.Count;
                    if (keptBasicPropCount > EquipmentAuthorizingService.Instance.Authorizing())
                    {
                        keptBasicPropCount = EquipmentAuthorizingService.Instance.Authorizing();
                    }
                    for (int index = 0; index < keptBasicPropCount; ++index)
                        keptBasicPropList.Add(cabinetBasicPropList[index]);
                }

                // The same sort key and cap are used as for the basic properties, so both kept
                // lists cover the same cabinets.
                cabinetInfoList.Sort((cabinetInfo1, cabinetInfo2) => cabinetInfo1.ID.CompareTo(cabinetInfo2.ID));
                List<JsonCabinetInfo> keptCabinetInfoList = new List<JsonCabinetInfo>();
                if (EquipmentAuthorizingService.Instance.Authorizing() == -1)
                {
                    keptCabinetInfoList = cabinetInfoList;
                }
                else
                {
                    int keptCabinetInfoCount = cabinetInfoList.Count;
                    if (keptCabinetInfoCount > EquipmentAuthorizingService.Instance.Authorizing())
                    {
                        keptCabinetInfoCount = EquipmentAuthorizingService.Instance.Authorizing();
                    }
                    for (int index = 0; index < keptCabinetInfoCount; ++index)
                        keptCabinetInfoList.Add(cabinetInfoList[index]);
                }
                // All four lists are assigned only at the end, so an exception earlier leaves
                // every one of them as it was.
                controllerInfo.CabinetBaseinfoList = keptBasicPropList;
                controllerInfo.CabinetBaseinfoListAll = cabinetBasicPropList;
                controllerInfo.CabinetInfoList = keptCabinetInfoList;
                controllerInfo.CabinetInfoListAll = cabinetInfoList;
            }
            catch (Exception e)
            {
                DefaultLogger.Instance.Log(Tag, "设备发现UServer,GetDetail" + e.ToString());
            }
        }

        #region 单板

        /// <summary>
        /// Sends the bin string to the cabinets in idList with a PUT and a 150000 ms timeout, and
        /// returns true only when the call reports code 0.
        /// </summary>
        public bool MxPutBinAsyncUServer(ControllerUServer deviceInfo, List<ulong> idList, string bin, bool isRefreshCard = true)
        {
            // Stays false when deviceInfo is null, since no request is made.
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {

                    //新的基础地址
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/cabinet/bin"; //默认参数

                    //准备参数
                    var resultDic = new Dictionary<string, object>();
                    var cabinetIDs = new List<string>();
                    // IDs go out as decimal strings, so 42UL is sent as "42".
                    idList.ForEach(id =>
                    {
                        cabinetIDs.Add(id.ToString());
                    });
                    resultDic["cabinetIDs"] = cabinetIDs.ToArray();
                    resultDic["binData"] = bin;
                    // notRefreshCard is sent as 0 when isRefreshCard is true, otherwise 1.
                    resultDic["notRefreshCard"] = isRefreshCard ? 0 : 1;
                    var jsonStr = JsonUtils.ToJson(resultDic);

                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the stack trace.
                DefaultLogger.Instance.Log(Tag, "MxPutBinAsyncUServer Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Follows the same request pattern as MxPutBinAsyncUServer, but the body holds only the
        /// cabinet IDs.
        /// </summary>
        public bool MxPutSolidUServer(ControllerUServer deviceInfo, List<ulong> idList)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {

                    //新的基础地址
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    // The cabinet IDs are sent as strings under the key cabinetIDs, in the same
                    // way as for the bin upload.
                    baseUrl = baseUrl + "/unico/v1/cabinet/solid"; //默认参数
                                                                   //准备参数
                    var resultDic = new Dictionary<string, object>();
                    var cabinetIDs = new List<string>();
                    idList.ForEach(id =>
                    {
                        cabinetIDs.Add(id.ToString());
                    });
                    resultDic["cabinetIDs"] = cabinetIDs.ToArray();
                    var jsonStr = JsonUtils.ToJson(resultDic);
                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPutSolidUServer Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }



        /// <summary>
        /// Same pattern again, sending the cabinet IDs to the reboot endpoint; true only when the
        /// call reports code 0.
        /// </summary>
        public bool MxPutRestartUServer(ControllerUServer deviceInfo, List<ulong> idList)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {

                    //新的基础地址
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/cabinet/reboot"; //默认参数
                                                                    //准备参数
                    var resultDic = new Dictionary<string, object>();
                    var cabinetIDs = new List<string>();
                    idList.ForEach(id =>
                    {
                        cabinetIDs.Add(id.ToString());
                    });
                    resultDic["cabinetIDs"] = cabinetIDs.ToArray();
                    var jsonStr = JsonUtils.ToJson(resultDic);
                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPutRestartUServer Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 发送升级操作接口将升级文件发送给控制器，控制器会自动将升级文件发送给单板进行升级
        /// </summary>
        /// <param name="deviceInfo">控制器信息</param>
        /// <param name="idList">单板id</param>
        /// <param name="moduleID">单板类型id</param>
        /// <param name="fileBytes">升级文件的内容</param>
        /// <returns></returns>
        public bool PutReceiverCardUpdateUserver(ControllerUServer deviceInfo, List<ulong> idList, ushort moduleID, byte[] fileBytes)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {                    
                    //基础地址
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);
                    // The upgrade uses RestSharp instead of HttpRequestAccesser because the file
                    // goes out as a multipart upload, and it gets a 600000 ms timeout.
                    var client = new RestClient(baseUrl);
                    client.Timeout = 600000;
                    var request = new RestRequest("/unico/v1/cabinet/upgrade", Method.PUT);
                    // The IDs are joined into one comma-separated value, so [1, 2] becomes "1,2".
                    var ids = string.Join(",", idList); ;
                    // The token is sent as the raw Authorization header value, with no scheme
                    // prefix.
                    request.AddHeader("Authorization", deviceInfo.Token);
                    request.AddParameter("cabinetIds", ids);
                    request.AddParameter("moduleID", moduleID);
                    // The file bytes are attached under the field name "fileData" with "fileBytes"
                    // as the file name.
                    request.AddFile("fileData", fileBytes, "fileBytes", null);
                    IRestResponse response = client.Execute(request);
                    // Any HTTP status other than 200 is logged and fails the upgrade before the
                    // body is read.
                    if ((response.StatusCode != HttpStatusCode.OK))
                    {
                        DefaultLogger.Instance.Log(Tag, string.Format("PutReceiverCardUpdate ProcessResponse failed StatusCode={0}", response.StatusCode));
                        return false;
                    }
                    var json = response.Content;
                    var resultDic = JsonUtils.ToObject<Dictionary<string, object>>(json);
                    // The code is compared as text, so both 0 and "0" pass; a reply without a
                    // "code" key throws KeyNotFoundException, which the catch turns into false.
                    if (resultDic == null || resultDic["code"].ToString()!="0")
                    {
                        return false;                        
                    }
                    // An accepted upload is not yet success: the result depends on polling the
                    // progress until every cabinet reports done.
                    return GetStatesProgress(deviceInfo);                    
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "PutReceiverCardUpdateUserver Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 查询升级进度接口
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public bool GetStatesProgress(ControllerUServer deviceInfo)
        {
            // This method has no try block, so exceptions, such as one from a missing http
            // protocol, reach the caller; when called from PutReceiverCardUpdateUserver they end
            // up in its catch.
            var baseUrl = RestHelper.GetBaseUrl(
                ip: deviceInfo.ip,
                port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);
            baseUrl = baseUrl + "/unico/v1/cabinet/states-progress"; //默认参数           
            DateTime beforDT = System.DateTime.Now; ;
            // Polls until every cabinet reports success, a request fails or 300 seconds have
            // passed since the first poll.
            while (true)
            {
                var afterDT = System.DateTime.Now;
                TimeSpan ts = afterDT.Subtract(beforDT);
                if (ts.TotalSeconds >= 300)
                {
                    return false;
                }
                var httpResult = HttpClient.HttpRequestAccesser.HttpRequestNew(baseUrl, "",
                   "GET", "application/json", null, 500, deviceInfo.Token);
                // A failed poll ends the wait at once with false instead of retrying.
                if (httpResult.code != 0)
                {
                    return false;
                }                
                var updateStates = JsonUtils.ToObject<List<UpdateState>>(httpResult.data.ToString());
                // An empty or unreadable state list is treated as failure, not as "not started
                // yet".
                if (updateStates != null && updateStates.Count > 0)
                {                    
                    // Returns true only when no entry has a status other than UPDATE_UPGRADE_OK;
                    // with three entries where one is still in progress, the loop sleeps and polls
                    // again.
                    if (!updateStates.Exists(r => r.status != UpdateStatusEnum.UPDATE_UPGRADE_OK))
                    {
                        return true;
                    }                                        
                }
                else
                {
                    return false;
                }
                // Blocks the calling thread for 3 seconds between polls, so a full wait can hold
                // it for about five minutes.
                Thread.Sleep(3000);
            }            
        }

        /// <summary>
        /// 单板寄存器写值
        /// </summary>
        /// <param name="deviceInfo">单板控制器信息</param>
        /// <param name="requestV1">请求参数</param>
        /// <param name="clientTimeout">超时时间，默认给30秒</param>
        /// <returns></returns>
        public bool WriteDataUserver(ControllerUServer deviceInfo, SelfTestWriteUServer requestV1, int clientTimeout = 30000)
        {
            try
            {
                // deviceInfo is not checked for null; a null value throws inside the try and ends
                // as a logged false.
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);
                baseUrl = baseUrl + "/unico/v1/cabinet/write-data-transfer";
                // The request object is serialized as-is, so its property names become the JSON
                // keys.
                var jsonStr = JsonUtils.ToJson(requestV1);
                // The caller chooses the timeout, 30000 ms by default, unlike the fixed timeouts
                // used elsewhere.
                var httpResult = HttpClient.HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                    "PUT", "application/json", null, clientTimeout, deviceInfo.Token);
                if (httpResult.code != 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "WriteDataUserver Exception=" + ex.ToString() + " requestV1=" + requestV1.ToString());
                return false;
            }
        }

        /// <summary>
        /// 单板寄存器读值
        /// </summary>
        /// <param name="deviceInfo">单板控制器信息</param>
        /// <param name="requestV1">请求参数</param>
        /// <returns></returns>
        public string GetDataUserver(ControllerUServer deviceInfo, SelfTestReadUServer requestV1)
        {
            try
            {
                var baseUrl = RestHelper.GetBaseUrl(
                    ip: deviceInfo.ip,
                    port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);
                // The read also goes out as a PUT, with the request object as its JSON body.
                baseUrl = baseUrl + "/unico/v1/cabinet/read-data-transfer";
                var jsonStr = JsonUtils.ToJson(requestV1);
                var httpResult = HttpClient.HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                    "PUT", "application/json", null, 150000, deviceInfo.Token);
                if (httpResult.code != 0)
                {
                    return "";
                }
                // The read value is the single property in data; an empty data object gives null,
                // and a failure gives an empty string.
                return GetJsonObjVal(httpResult.data.ToString());
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetDataUserver Exception=" + ex.ToString() + " requestV1=" + requestV1.ToString());
                return "";
            }
        }
        #endregion

        #region  动态背光
        /// <summary>
        /// 开启关闭动态背光 
        /// </summary>
        /// <param name="deviceInfo">控制器</param>
        /// <param name="enable">开关</param>
        /// <param name="level">亮度 1.2.3</param>
        /// <returns>返回是否成功</returns>
        public bool DynamicBoosterUserver(ControllerUServer deviceInfo, bool enable, int level)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/screen/dynamic-booster"; //默认参数

                    //准备参数
                    var config = new DynamicBoosterConfig();
                    // The screen id is a fixed value and the single config is sent inside a JSON
                    // array.
                    config.screenID = 65535;
                    config.enable = enable ? 1 : 0;
                    // The level is sent unchecked; the documented values are 1, 2 and 3.
                    config.level = level;

                    var jsonStr = JsonUtils.ToJson(new List<DynamicBoosterConfig> { config });

                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "DynamicBoosterUserver Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 帧率
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool MxPUTSetFrame(ControllerUServer deviceInfo, float val)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/ledscreen/sync-lock"; //默认参数

                    //准备参数
                    var syncLockConfig = new GenlockConfig();
                    // The frame rate is sent as given, together with a fixed syncLockType and
                    // ledScreenID, wrapped in a one-element array.
                    syncLockConfig.frameRate = val;
                    syncLockConfig.syncLockType = 3;
                    syncLockConfig.ledScreenID = 65535;

                    var jsonStr = JsonUtils.ToJson(new List<GenlockConfig> { syncLockConfig });

                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPUTSyncLockUserver Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 刷新用户信息
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public bool MxPUTRefreshUserver(ControllerUServer deviceInfo)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/cabinet/refresh"; //默认参数

                    // The slot list comes from the controller cached in
                    // XxControllerInfoManagerService under this ip, not from a new request; an
                    // unknown ip returns false without any network call.
                    var controller = XxControllerInfoManagerService.Instance.GetControllerInfo((deviceInfo.ip));
                    if (controller == null)
                    {
                        return false;
                    }

                    var resultDic = new Dictionary<string, object>();
                    //准备参数
                    var slotIds = new List<int>();
                    // Every cached card contributes its SlotId; if CardsInfo is null, ForEach
                    // throws and the catch returns false.
                    controller.ControllerInfo.CardsInfo.ForEach(card =>
                    {
                        slotIds.Add(card.SlotId);
                    });
                    resultDic["slotIds"] = slotIds;
                    var jsonStr = JsonUtils.ToJson(resultDic);

                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPUTRefreshUserver Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 屏体gamma值下发
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public bool MxPUTGammaUserver(ControllerUServer deviceInfo, float gammaValue)
        {
            var ret = false;
            try
            {
                if (deviceInfo != null)
                {
                    var baseUrl = RestHelper.GetBaseUrl(
                        ip: deviceInfo.ip,
                        port: deviceInfo.protocols.FirstOrDefault(r => r.linkType == "http").port);

                    baseUrl = baseUrl + "/unico/v1/ledscreen/gamma"; //默认参数

                    var resultDic = new Dictionary<string, object>();
                    //准备参数
                    resultDic["gammaValue"] = gammaValue;

                    var jsonStr = JsonUtils.ToJson(resultDic);

                    var httpResult = HttpRequestAccesser.HttpRequestNew(baseUrl, jsonStr,
                        "PUT", "application/json", null, 150000, deviceInfo.Token);
                    if (httpResult.code != 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "MxPUTGammaUserver Exception =" + ex.Message);
                ret = false;
            }
            return ret;
        }
        #region CommonMethod
        /// <summary>
        /// 将json对象中的值抽取出来
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string GetJsonObjVal(string val)
        {
            // Expects a JSON object with exactly one property; for example {"token":"abc"} returns
            // "abc", while an empty or unreadable object returns null.
            var jsonStrDic = JsonUtils.ToObject<Dictionary<string, object>>(val);
            if (jsonStrDic == null || jsonStrDic.Count == 0)
            {
                return null;
            }
            // SingleOrDefault throws when the object has more than one property, and a null value
            // makes ToString throw; all callers here catch these.
            return jsonStrDic.SingleOrDefault().Value.ToString();
        }
        #endregion
    }
}
