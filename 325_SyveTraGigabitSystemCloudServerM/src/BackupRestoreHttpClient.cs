/*
 * Wraps a set of cloud backend HTTP calls for backup, registration, login and remote diagnostics
 * of screens and receiving cards. Most methods fill a host-prefixed URL template, send a JObject
 * or model as UTF-8 JSON through request helpers inherited from HttpClientbase, and read "status"
 * or "data" from the parsed reply. Static fields cache the resolved regional node and the
 * object-storage parameters and client, so every instance shares them, and GetOssParams must run
 * before the client is used; UpLoadFile does this through CreateUpLoadUrl. Several gateway calls
 * pass a Base64-encoded path as the calrano query value. Failures reach the caller as exceptions,
 * as sentinel return values or as errMsg/errCode out parameters, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using Aliyun.OSS.Model;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Threading.Tasks;
using System.Threading;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 提供机捷智灵备份文件上传下载功能
    /// </summary>
    public class BackupRestoreHttpClient : HttpClientbase
    {
        /// <summary>
        /// 登录
        /// </summary>
        private const string login = "{0}/platformGateway/djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL2xvZ2lu";

        /// <summary>
        /// 应用配置
        /// </summary>
        private const string appConfig = "{0}/platformGateway/{1}";


        /// <summary>
        /// 上传离线配置文件
        /// </summary>
        private const string uploadOfflineConfigFile = "{0}/platformGateway/djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL29mZi1saW5lL3NjcmVlbi90YXNr";

        /// <summary>
        ///获取上传状态开关
        /// </summary>
        private const string getUploadOfflineConfigFileProcess = "v1/care20web-backend/api/off-line/screen/process/{0}";

        /// <summary>
        /// 上传离线配置文件(自动)
        /// </summary>
        private const string uploadOfflineConfigFileAuto = "{0}/backend/off-line/screen/task/internal";

        #region 屏老板节点迁移 2022-05-20

        /// <summary>
        /// Path template that takes a country's English name; ReturnNodeIndex Base64-encodes the
        /// filled path and sends it as the calrano query value rather than requesting it directly.
        /// </summary>
        private const string getNode = "v1/pingboss-management-service/lct/node-transfer/{0}";

        #endregion

        #region 固件升级的云服务器连接RetriveOssInfo
        /// <summary>
        /// 获取固件升级的云服务器连接,暂时定义到这里
        /// </summary>
        private const string GetFrimwareCloudAddr = "{0}/gateway/apis?calrano=djEvcGluZ2Jvc3MtbWFuYWdlbWVudC1zZXJ2aWNlL2Zpcm13YXJlL2xpc3Q=";
        #endregion

        #region 我方获取阿里云oss参数 备份文件上传相关
        /// <summary>
        /// Parameters from the last GetOssParams call, with accessId and accessKey already
        /// Base64-decoded; static, so each fetch overwrites it for every instance, and a fetch that
        /// returns null sets it to null.
        /// </summary>
        private static NovaOssInfo CurNovaOss = null;
        /// <summary>
        /// Client built from CurNovaOss; it is replaced only when the fetched parameters are
        /// non-null, so after a null fetch it keeps the client from an earlier fetch.
        /// </summary>
        private static Aliyun.OSS.OssClient CurOssClient = null;

        /// <summary>
        /// Node resolved by ReturnNodeIndex; it holds either a node parsed from the lookup reply or
        /// the built-in default node.
        /// </summary>
        private static ServerInfo serverInfo = null;

        /// <summary>
        /// Set to true only when the node lookup returned a non-empty reply; default nodes leave it
        /// false, so the next call repeats the lookup instead of reusing the default.
        /// </summary>
        private static bool isSuccell = false;
        #endregion

        /// <summary>
        /// 获取国外节点
        /// </summary>
        /// <param name="host"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public List<ServerInfo> GetServerNode(string host, string lang)
        {

            // Any failure, in the request or in deserialisation, is logged and turns into a null
            // return.
            try
            {
                // ServerNodeTemplate takes the host and the language as a query value.
                var serverList = GetObjectResponse<List<ServerInfo>>(string.Format(ServerNodeTemplate, host, lang));
                // The dump to a temp file has its own try, so a failure while writing it still
                // lets the fetched list be returned.
                try
                {
                    LogHelper.RecordInfo_JSON(JSONHelper.ToJson(serverList), "ServerList_PingBoss.txt", ConstValue.TEMP_FOLDER, true);
                }
                catch (Exception tempEx)
                {
                    SystemLogCtrl.Error(tempEx.ToString());
                }
                return serverList;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 请求 IP 查询信息，根据IP查询所在城市，再通过配置信息查询城市所在的节点信息
        /// </summary>
        /// <returns></returns>
        public ServerInfo ReturnNodeIndex()
        {
            // Read once, before the task starts, so the task's finally block and the timeout
            // fallback below both apply the same language rule.
            string lang = ConstValue.GetLang();
            /// 使用成功的一次后，就无需再请求，提升体验
            if (serverInfo != null && isSuccell)
            {
                // Only a lookup that produced a real reply is reused; a default node never
                // short-circuits here.
                return serverInfo;
            }


            /// 请求 IP 查询信息
            Task taskIp = Task.Factory.StartNew(() =>
            {
                // Runs on a background task so the caller can cap the wait below; every path
                // through it, including exceptions, leaves serverInfo holding a node.
                try
                {

                    /// IP查询暂定国际线路
                    /// step1 : 查询信息
                    /// step2 : 反序列化请求结果
                    /// step3 : data.country 查询出国家，然后取出对应
                    IpInfo ipInfo = new IpInfo();
                    string strIpInfo;
                    // Each WebClient is disposed right after its single download.
                    using (WebClient webClient = new WebClient())
                    {
                        strIpInfo = webClient.DownloadString("https://ipinfo.io");
                    }
                    // One retry after 100 ms when the reply is empty or has no "country" key; the
                    // second reply is not checked again, and a bad one fails during
                    // deserialisation and lands in the catch block.
                    if (string.IsNullOrEmpty(strIpInfo) || !strIpInfo.Contains("country"))
                    {
                        Thread.Sleep(100);
                        using (WebClient webClient = new WebClient())
                        {
                            strIpInfo = webClient.DownloadString("https://ipinfo.io");
                        }
                    }
                    // RegionInfo accepts the two-letter country code from the reply and throws on
                    // an unknown one; for example "DE" gives EnglishName "Germany", so the node
                    // path ends in "Germany".
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    /// Step:2.0 获取国家信息
                    RegionInfo country = new RegionInfo(serializer.Deserialize<IpInfo>(strIpInfo).Country);
                    /// step : 查询节点信息接口参数
                    string sourceInterface = string.Format(getNode, country.EnglishName);
                    // The filled path is encoded as UTF-8 bytes and then Base64, the same scheme
                    // the other gateway calls in this class use for calrano.
                    byte[] buffer = Encoding.UTF8.GetBytes(sourceInterface);
                    // This request goes to a fixed gateway host, not to a host supplied by the
                    // caller.
                    string url = "https://www.cloud-node.example/gateway/apis?calrano=" + Convert.ToBase64String(buffer);
                    /// step : 查询节点信息
                    string resultJson = GetHttpResponse(url);
                    if (!string.IsNullOrEmpty(resultJson))
                    {
                        // isSuccell is set only on this branch, which is what lets later calls
                        // return the cached node.
                        serverInfo = JSONHelper.JsonToEntity<ServerInfo>(resultJson);
                        isSuccell = true;
                    }
                    else
                    {
                        // An empty reply gives the built-in default node with a Chinese label and
                        // leaves isSuccell false.
                        serverInfo = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.cloud-node.example", calrano = "https://cn.screen-cloud.example" };
                    }
                    return;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    // Same default node as the empty-reply branch, so an exception never leaves
                    // serverInfo null.
                    serverInfo = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.cloud-node.example", calrano = "https://cn.screen-cloud.example" };
                    return;
                }
                finally
                {
                    // Runs after either return above; for English it copies englishLabel over
                    // label, which turns "中国节点" into "China" for the default node.
                    if (lang == "en" && serverInfo != null)
                    {
                        serverInfo.label = serverInfo.englishLabel;
                    }
                }
            });
            // Waits at most 2000 ms; the task is not cancelled on timeout and keeps running after
            // this method continues.
            Task.WaitAll(new Task[] { taskIp }, 2000);
            // On a first call that times out, serverInfo is still null, so the default node is
            // built here with the same label rule as the task uses.
            if (serverInfo == null)
            {
                serverInfo = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.cloud-node.example", calrano = "https://cn.screen-cloud.example" };
                if (lang == "en")
                {
                    serverInfo.label = serverInfo.englishLabel;
                }
            }
            // After a timeout on a later call, whatever node an earlier call stored is returned.
            return serverInfo;
        }

        /// <summary>
        /// frimware get file list from cloud server
        /// </summary>
        /// <param name="jsonParams">params</param>
        /// <returns></returns>
        public string GetUpgradeFile(string node,string jsonParams)
        {
            // The node is the gateway base, and the firmware-list path is already encoded in the
            // template.
            string btnGetPersonUrl = string.Format(GetFrimwareCloudAddr, node);
            // The URL and the raw JSON parameters are logged at error level.
            SystemLogCtrl.Error("BackupRestoreHttpClient >> GetUpgradeFile >> URL["+ btnGetPersonUrl + "];Params[" + jsonParams + "]");
            // Post comes from the base class; its raw reply string is returned without parsing.
            return Post(btnGetPersonUrl, jsonParams);
        }

        /// <summary>
        /// 获取备份的信息
        /// </summary>
        /// <param name="host"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public BackUpFileDownloadRes GetBackFilePath(string host, string sn)
        {
            // The screen serial number becomes the last path segment of the request.
            string url = string.Format(GetBackUpFileTemplate, host, sn);
            // Uses the download-specific response helper from the base class rather than
            // GetObjectResponse.
            return GetObjectResponseForPingBossDownload<BackUpFileDownloadRes>(url);
        }

        /// <summary>
        /// 获取备用地址
        /// </summary>
        /// <returns></returns>
        public BackUpFileDownloadRes GetBackFilePathForDemo()
        {
            // No request is made; the reply only carries a fixed demo download URL in filePath.
            return new BackUpFileDownloadRes()
            {
                filePath = GetBackUpFileForDemoTemplate
            };
        }


        /// <summary>
        /// 获取文件上传到阿里云的url
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string CreateUpLoadUrl(string host, string fileName)
        {
            // Fetches fresh OSS parameters on every call, which also replaces the shared client.
            GetOssParams(host);
            if (CurNovaOss == null)
            {
                // Missing parameters give an empty string rather than an exception, although
                // GetOssParams itself throws when the fetch fails.
                return string.Empty;
            }
            return string.Format("https://{0}.{1}/{2}", CurNovaOss.bucket,
                CurNovaOss.endpoint, Path.Combine(CurNovaOss.dir, fileName));
        }

        /// <summary>
        /// Fetches the storage parameters, decodes the two credential fields and builds the shared
        /// client; any exception is replaced by one with a localised message, and the original is
        /// dropped.
        /// </summary>
        private void GetOssParams(string host)
        {
            try
            {
                // OssTemplate is filled with the host by this overload of the base-class helper.
                CurNovaOss = GetObjectResponse<NovaOssInfo>(OssTemplate, host);

                if (CurNovaOss != null)
                {
                    #region 解密OSS返回的两个字段信息
                    // Both credential fields arrive Base64-encoded and are read back as ASCII
                    // text; null or empty fields are left unchanged.
                    if (!string.IsNullOrEmpty(CurNovaOss.accessId))
                    {
                        var accessIdBase64 = Convert.FromBase64String(CurNovaOss.accessId);
                        CurNovaOss.accessId = Encoding.ASCII.GetString(accessIdBase64);
                    }

                    if (!string.IsNullOrEmpty(CurNovaOss.accessKey))
                    {
                        var accessKeyBase64 = Convert.FromBase64String(CurNovaOss.accessKey);
                        CurNovaOss.accessKey = Encoding.ASCII.GetString(accessKeyBase64);
                    }
                    #endregion

                    // The client is built only from non-null parameters, so it always matches the
                    // CurNovaOss that this call stored.
                    CurOssClient =
                    new Aliyun.OSS.OssClient(CurNovaOss.endpoint, CurNovaOss.accessId,
                    CurNovaOss.accessKey);
                }
            }
            catch (Exception)
            {
                // The message comes from a language lookup by key, with the Chinese text as its
                // default.
                throw new Exception(PingBossHelper.GetLanguageInfo_PingBossServer("RetriveOssInfoFailed", "获取网络参数失败！"));
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">上传到阿里云服务器上的文件名</param>
        /// <param name="localFilePath">将要上传文件的本地地址</param>
        /// <param name="fileUrlPath">上传的文件在阿里云网址</param>
        /// <returns></returns>
        public bool UpLoadFile(string host, string fileName, string localFilePath, out string fileUrlPath, out string errMsg, out PingBossErrorCode errCode)
        {
            // Outputs are set first, so every return path, including the delegated one, leaves
            // defined values.
            fileUrlPath = "";
            errMsg = "";
            errCode = PingBossErrorCode.Success;

            // When the configuration switch is on, the upload goes through the private-server
            // path; exceptions from it are not caught here, and errMsg/errCode stay at their
            // Success defaults.
            if (SystemConfigHelper.PingBossPrivatizationSwitch) //服务器切换开关
            {
                SystemLogCtrl.Info("屏老板私有化");
                return UpLoadFile_PingBossPrivatization(host, fileName, localFilePath, out fileUrlPath);
            }

            try
            {
                // Also refreshes CurNovaOss and CurOssClient, so the checks that follow see the
                // parameters for this host.
                fileUrlPath = CreateUpLoadUrl(host, fileName);
                if (CurOssClient != null)
                {
                    // The object key matches the path of fileUrlPath, so the returned URL points
                    // at the uploaded object.
                    var result = CurOssClient.PutObject(CurNovaOss.bucket, Path.Combine(CurNovaOss.dir, fileName), localFilePath);
                    // Only an HTTP 200 result counts as success.
                    if (result != null && result.HttpStatusCode == HttpStatusCode.OK)
                    {
                        SystemLogCtrl.Info($"Success:阿里云上传文件成功！host={host},localFilePath={localFilePath},fileUrlPath={fileUrlPath}");
                        return true;
                    }
                }
                // A missing client or a result other than 200 gives false with
                // AliyunOSSUploadFileFailed.
                errMsg= $"BackupRestoreHttpClient -> UpLoadFile : Fail:阿里云上传文件失败！host={host},localFilePath={localFilePath},fileUrlPath={fileUrlPath}";
                errCode =  PingBossErrorCode.AliyunOSSUploadFileFailed;
                SystemLogCtrl.Info($"Fail:阿里云上传文件失败！host={host},localFilePath={localFilePath},fileUrlPath={fileUrlPath}");
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions, including a failure in GetOssParams, give false with
                // AliyunOSSUploadFileError and the exception message.
                errMsg = ex.Message;
                errCode = PingBossErrorCode.AliyunOSSUploadFileError;
                SystemLogCtrl.Error($"Error:{ex.Message},host={host},localFilePath={localFilePath},fileUrlPath={fileUrlPath}");
                return false;
            }
        }

        /// <summary>
        ///  屏老板私有化，上传备份文件
        /// </summary>
        /// <param name="host"></param>
        /// <param name="fileName"></param>
        /// <param name="localFilePath"></param>
        /// <param name="fileUrlPath"></param>
        /// <returns></returns>
        public bool UpLoadFile_PingBossPrivatization(string host, string fileName, string localFilePath, out string fileUrlPath)
        {
            // Three steps in order: fetch the upload parameters, post the file to the host named
            // in them, then ask the server for the final URL of the stored file.
            fileUrlPath = "";
            try
            {
                var url = host + "/backend/oss/info";
                var result = GetHttpResponse(url);
                // An empty reply throws; the catch below logs it and rethrows, so callers see an
                // exception rather than false.
                if (string.IsNullOrWhiteSpace(result))
                {
                    SystemLogCtrl.Info("获取OSS地址失败");
                    throw new Exception();
                }
                // Only the "data" object of the reply is mapped onto the model.
                PingBossPrivatizationOssModel json = (JObject.Parse(result)["data"]).ToObject<PingBossPrivatizationOssModel>();

                // Sends the local file to the host taken from the reply, passing the whole
                // parameter model to the helper.
                ExecutePost_XHS(json.host, localFilePath, json);
                //获取云端文件最终地址
                string remoteFileName = json.dir + "LCT/" + Path.GetFileName(localFilePath);
                // The key is appended to the query without URL encoding.
                url = host + "/backend/oss/url?key=" + remoteFileName;
                result = GetHttpResponse(url);
                if (string.IsNullOrWhiteSpace(result))
                {
                    SystemLogCtrl.Info("获取最终上传文件URL失败：" + url);
                    throw new Exception("");
                }
                JObject urlReply = JObject.Parse(result);
                // The "data" string of this reply is the final file URL handed back through
                // fileUrlPath.
                fileUrlPath = urlReply.GetValue("data").ToObject<string>();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"Error:{ex.Message},host={host},localFilePath={localFilePath},fileUrlPath={fileUrlPath}");
                // Every failure is rethrown after logging, so true is the only value this method
                // returns.
                throw ex;
            }
        }

        /// <summary>
        /// 上传离线配置文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="alyFilePath"></param>
        /// <param name="fileSize"></param>
        /// <param name="token"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public int UploadOfflineConfigFile(string remark, string fileName, string alyFilePath, long fileSize, string token, string host)
        {
            JObject param = new JObject();

            // A non-empty remark replaces the file name as the name stored on the server.
            string eventuallyName = string.IsNullOrEmpty(remark) ? fileName : remark;

            param.Add("file_name", eventuallyName);
            param.Add("file_path", alyFilePath);
            param.Add("file_size", fileSize);
            // The source field is always sent as 3.
            param.Add("source", 3);
            string url = string.Format(uploadOfflineConfigFile, host);

            Dictionary<HttpRequestHeader, string> dicHeaders = new Dictionary<HttpRequestHeader, string>();
            // The token is sent unchanged as the Authorization header.
            dicHeaders.Add(HttpRequestHeader.Authorization, token);
            string result = PostHttpResponse(url, dicHeaders, System.Text.Encoding.UTF8.GetBytes(param.ToString()));

            if (string.IsNullOrWhiteSpace(result))
            {
                // An empty reply throws an exception with no message.
                throw new Exception();
            }

            JObject obj = JObject.Parse(result);

            // Returns the integer in "data"; a missing or non-integer value throws.
            return obj.GetValue("data").ToObject<int>();
        }

        /// <summary>
        /// 上传离线配置文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="alyFilePath"></param>
        /// <param name="fileSize"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public bool UploadOfflineConfigFileAuto(string fileName, string alyFilePath, long fileSize, string host, out string errMsg, out PingBossErrorCode errCode)
        {
            // Differs from UploadOfflineConfigFile: no token and no remark, no source field, and
            // success is judged by the status code rather than by a returned number.
            JObject param = new JObject();


            string eventuallyName = fileName;

            param.Add("file_name", eventuallyName);
            param.Add("file_path", alyFilePath);
            param.Add("file_size", fileSize);
            string url = string.Format(uploadOfflineConfigFileAuto, host);

            // errMsg and errCode come only from the helper and are not changed here; an empty
            // reply still throws below whatever those outputs say.
            string result = PostHttpResponse(url, System.Text.Encoding.UTF8.GetBytes(param.ToString()), out errMsg, out errCode);

            if (string.IsNullOrWhiteSpace(result))
            {
                throw new Exception();
            }
            JObject obj = JObject.Parse(result);
            int status = obj.GetValue("status").ToObject<int>();
            // 100000 is the success status; any other value gives false.
            if (status != 100000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取离线配置文件上传处理状态
        /// </summary>
        /// <param name="rid"></param>
        /// <param name="token"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public int GetUploadOfflineConfigFileProcess(int rid, string token, string host)
        {
            // The record id is put into the path, which is then Base64-encoded; for example rid 42
            // gives ".../screen/process/42" before encoding.
            byte[] buffer = Encoding.UTF8.GetBytes(string.Format(getUploadOfflineConfigFileProcess, rid));

            // Here the encoded path is a segment after platformGateway, not a calrano query value.
            var _url = host + "/platformGateway/" + Convert.ToBase64String(buffer);


            Dictionary<HttpRequestHeader, string> headers = new Dictionary<HttpRequestHeader, string>();
            headers.Add(HttpRequestHeader.Authorization, token);


            var result = GetHttpResponse(_url, headers);
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new Exception();
            }

            JObject obj = JObject.Parse(result);

            // The "data" value is returned as an integer status; a missing value throws.
            int status = obj["data"].ToObject<int>();
            return status;
        }



        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="host"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public Image GetVerificationCode(string host, string phone)
        {
            // The phone number is sent as the captcha key.
            var result = GetObjectResponse<VerifyCodeResponse>(string.Format(VerificationCodeTemplate, host, phone));
            if (result != null)
            {
                // The reply path is a data URL, and the part after the first comma is the Base64
                // image; for example "data:image/png;base64,XXXX" yields "XXXX", which is decoded
                // into a Bitmap.
                return new Bitmap(new MemoryStream(Convert.FromBase64String(result.path.Split(',')[1])));
            }
            // A null reply object gives a null image.
            return null;

        }

        /// <summary>
        /// 验证手机号
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public PhoneVCode VerifyPhone(string host, string phone, string captcha, string key)
        {
            var body = new VerifyPhoneBody
            {
                key = key,
                phone_number = phone,
                captcha = captcha
            };
            // The helper's error outputs are discarded, so failures show only as PhoneVCode
            // values.
            string result = PostHttpResponse(string.Format(VerifyPhoneTemplate, host), System.Text.Encoding.UTF8.GetBytes(ConvertJson(body)), out _, out _);
            // An empty reply maps to OtherError rather than throwing.
            if (string.IsNullOrWhiteSpace(result))
            {
                return PhoneVCode.OtherError;
            }
            JObject obj = JObject.Parse(result);

            // "status" must be present and numeric, or int.Parse or the indexer throws.
            var code = int.Parse(obj["status"].ToString());
            // Known server codes map to specific results; for example 101215 gives
            // PVCodeVerifyFail.
            switch (code)
            {
                case 100000: return PhoneVCode.Sucess;
                case 101210: return PhoneVCode.PhoneError;
                case 101211: return PhoneVCode.PicVCodeNullFail;
                case 101212: return PhoneVCode.VCodeNullError;
                case 101213: return PhoneVCode.SendPVCodeFail;
                case 101215: return PhoneVCode.PVCodeVerifyFail;
            }

            // Any status not listed above, such as 101214, gives OtherError.
            return PhoneVCode.OtherError;
        }

        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="host"></param>
        /// <param name="registered"></param>
        /// <returns></returns>
        public RegisterCode RegisteredUser(string host, RegisteredRequest registered, out RegisterUserResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            // result starts as an empty object, so the out value is never null, even on failure.
            result = new RegisterUserResult();

            string result2Str = PostHttpResponse(string.Format(RegisteredTemplate, host), System.Text.Encoding.UTF8.GetBytes(ConvertJson(registered)), out errMsg, out errCode);
            if (string.IsNullOrWhiteSpace(result2Str))
            {
                // An empty reply gives UserNotFind, and errMsg/errCode keep whatever the helper
                // set.
                return RegisterCode.UserNotFind;
            }
            JObject back = JObject.Parse(result2Str);
            var code = int.Parse(back["status"].ToString());

            // The numeric status is cast straight to RegisterCode, so the enum values must match
            // the server codes.
            var registerCode = (RegisterCode)code;
            if (registerCode == RegisterCode.Sucess)
            {
                // "data" is read only on success and only if present; otherwise result stays
                // empty.
                if (back.TryGetValue("data", out var data))
                {
                    result = data.ToObject<RegisterUserResult>();
                }
                return registerCode;
            }
            // Every non-success status is reported as UserNotFind with RegistedUserFailed,
            // whatever the actual code was.
            errMsg = "接口返回失败";
            errCode = PingBossErrorCode.RegistedUserFailed;
            return RegisterCode.UserNotFind;
        }

        /// <summary>
        /// 根据SN 获取屏体备份文件列表
        /// </summary>
        /// <param name="host"></param>
        /// <param name="snList"></param>
        /// <returns></returns>
        public ICollection<ServerScreenInfo> GetScrrenInfoBySN(string host, ICollection<string> snList)
        {
            JObject param = new JObject();
            // The body has the form {"sn": [...]}, with the serial numbers in collection order.
            param.Add("sn", JArray.FromObject(snList));
            // The helper's error outputs are discarded; an empty reply throws below instead.
            string result = PostHttpResponse(string.Format(GetScreenInfoBySnTemplate, host), System.Text.Encoding.UTF8.GetBytes(param.ToString()), out _, out _);
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new Exception();
            }
            JObject obj = JObject.Parse(result);

            // The "data" array is mapped to a list; a missing "data" throws.
            return obj.GetValue("data").ToObject<List<ServerScreenInfo>>();
        }


        /// <summary>
        /// 根据SN 获取屏体是否以注册
        /// </summary>
        /// <param name="host"></param>
        /// <param name="snListJsonStr"></param>
        /// <returns></returns>
        public ICollection<BackUpFileCheckExistInfo> GetHasRegistedScrrenInfoBySN(string host, string snListJsonStr, out string errMsg, out PingBossErrorCode errCode, string logFile = "PingBossDefaultCheck")
        {
            var url = string.Format(GetHasRegistedScreenInfoBySnTemplate, host);

            // logFile is only checked for emptiness: any non-empty value turns on info logging,
            // and an empty one turns it off.
            if (!string.IsNullOrEmpty(logFile))
            {
                SystemLogCtrl.Info($"[检查已注册的屏体信息]url={url},snListJsonStr={snListJsonStr}");
            }

            // The caller's JSON string is sent as the body verbatim.
            string resultStr = PostHttpResponse(url, System.Text.Encoding.UTF8.GetBytes(snListJsonStr), out errMsg, out errCode);
            ICollection<BackUpFileCheckExistInfo> rsult;
            if (!string.IsNullOrWhiteSpace(resultStr))
            {
                try
                {
                    // Parsing and mapping share one try, so any failure in them becomes the
                    // generic "parse failed" exception after logging.
                    JObject obj = JObject.Parse(resultStr);
                    if (!string.IsNullOrEmpty(logFile))
                    {
                        SystemLogCtrl.Info($"[检查已注册的屏体信息] 返回信息：{obj}");
                    }
                    rsult = obj.GetValue("data").ToObject<List<BackUpFileCheckExistInfo>>();
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error($"[检查已注册的屏体信息] 没有获取到任何信息：Error:{err}");
                    throw new Exception("没有获取到任何信息(解析失败)!");
                }
            }
            else
            {
                // An empty reply also throws, so the method returns only when a list was parsed.
                SystemLogCtrl.Error("[检查已注册的屏体信息] 没有获取到任何信息， responsestr is null ");
                throw new Exception("没有获取到任何信息!");
            }

            return rsult;
        }

        /// <summary>
        /// 机捷智灵登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public LoginResult Login(string userName, string password, string host, out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            JObject param = new JObject();
            param.Add("user_name", userName);
            param.Add("password", password);

            // The login path is already encoded in this URL; the login constant field is not used
            // here.
            string url = host + "/gateway/apis?calrano=djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL2xvZ2lu";
            string result = PostHttpResponse(url, System.Text.Encoding.UTF8.GetBytes(param.ToString()), out errMsg, out errCode);
            // Only the length of the server reply is logged, not the login data it contains.
            SystemLogCtrl.Info($@"本地备份文件上传-登录：服务器返回内容长度：{result?.Length ?? 0}");
            // A transport-level failure from the helper is reported as LoginFailed with a null
            // result, not as an exception.
            if (errCode != PingBossErrorCode.Success)
            {
                errCode = PingBossErrorCode.LoginFailed;
                return null;
            }
            // An empty reply and a wrong-credential reply both throw, each after setting its own
            // errCode.
            if (string.IsNullOrWhiteSpace(result))
            {
                errCode = PingBossErrorCode.LoginServerResultIsNull;
                throw new Exception("return empty string ");
            }
            // Wrong credentials are found by a substring match on the raw text, before any JSON
            // parsing.
            if (result.Contains("The user name or password does not match"))
            {
                errCode = PingBossErrorCode.LoginUserOrPsdError;
                throw new Exception("The user name or password does not match'");
            }

            JObject obj = JObject.Parse(result);
            var resultData = obj.GetValue("data");

            // Only the "data" part of the reply becomes the LoginResult.
            return resultData.ToObject<LoginResult>();
        }

        /// <summary>
        /// 获取应用配置
        /// </summary>
        /// <param name="host"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public JObject GetAppConfig(string host, string code)
        {
            // The code is appended as a raw path segment after platformGateway, not
            // Base64-encoded.
            string url = string.Format(appConfig, host, code);
            string result = GetHttpResponse(url);
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new Exception();
            }
            // The whole reply is returned as a JObject, not only its "data" part.
            return JObject.Parse(result);
        }

        /// <summary>
        /// 全部注册
        /// </summary>
        /// <param name="host"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public RegisterCode RegisteredAsyncCard(string host, AsyncCardRegisterRequest request, out AsyncCardRegisterResult result,out string errMsg, out PingBossErrorCode errCode)
        {
            // result and the outputs are set first, so every path returns defined values.
            result = new AsyncCardRegisterResult();

            errMsg = "";
            errCode = PingBossErrorCode.Success;
            try
            {
                string responseStr = PostHttpResponse(string.Format(AsyncCardRegisteredTemplate, host), System.Text.Encoding.UTF8.GetBytes(ConvertJson(request)), out errMsg, out errCode);
                // An empty reply gives UserNotFind with the helper's errMsg/errCode left
                // unchanged.
                if (string.IsNullOrWhiteSpace(responseStr))
                {
                    return RegisterCode.UserNotFind;
                }
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<AsyncCardRegisterResult>(responseStr);
                // The server status is cast directly to RegisterCode. Any exception, including a
                // failed deserialisation, becomes ScreenRegisterFail, and errMsg carries the
                // exception message.
                return (RegisterCode)result.status;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                errMsg = ex.Message;
                errCode = PingBossErrorCode.RegistedUserFailed;
                return RegisterCode.ScreenRegisterFail;
            }
        }


        /// <summary>
        /// 绑定backup文件数据
        /// </summary>
        /// <param name="host"></param>
        /// <param name="request"></param>
        ///<param name="result"></param>
        /// <returns></returns>
        public RegisterCode BindingAsyncCardWithBkFile(string host, AsyncCardBindingRequest request, out AsyncCardBindingResult result,out string errMsg, out PingBossErrorCode errCode)
        {
            // result starts as an empty object; it is replaced only when deserialisation succeeds.
            result = new AsyncCardBindingResult();
            string responsestr = PostHttpResponse(string.Format(AsyncCardBindingTemplate, host), System.Text.Encoding.UTF8.GetBytes(ConvertJson(request)), out errMsg, out errCode);
            // An empty reply gives UserNotFind with the helper's outputs left unchanged.
            if (string.IsNullOrWhiteSpace(responsestr))
            {
                return RegisterCode.UserNotFind;
            }
            try
            {
                // The status is cast straight to RegisterCode; a deserialisation failure instead
                // gives BindingError with the exception message.
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<AsyncCardBindingResult>(responsestr);
                return (RegisterCode)result.status;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                errCode = PingBossErrorCode.AsyncCardBindingBackFileFailed;
                return RegisterCode.BindingError;
            }
        }


        /// <summary>
        ///  绑定backup文件数据,上传接收卡软、固件版本号到云端
        /// </summary>
        /// <param name="host"></param>
        /// <param name="request"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool BindingAsyncCardWithBkFile_UploadVersion(string host, UploadAsyncCardVersion_Req request, out string message)
        {
            message = "";
            // Sent with PUT, unlike the binding call, and this helper has no error outputs.
            string responsestr = PutHttpResponse(string.Format(AsyncCardBindingTemplate_Version, host), System.Text.Encoding.UTF8.GetBytes(ConvertJson(request)));

            // An empty reply throws rather than returning false.
            if (string.IsNullOrWhiteSpace(responsestr))
            {
                throw new Exception("返回参数为空！");
            }
            try
            {
                JObject result = JObject.Parse(responsestr);
                int resultData = result.GetValue("status").ToObject<int>();
                // message is taken from the reply on both success and failure; a missing "message"
                // throws.
                message = result.GetValue("message").ToObject<string>();
                // Only status 100000 counts as success.
                return resultData == 100000 ? true : false;
            }
            catch (Exception ex)
            {
                // Parse errors are rethrown to the caller.
                throw ex;
            }

        }

        /// <summary>
        /// 执行全屏体诊断
        /// </summary>
        /// <param name="applicationType"></param>
        /// <param name="code"></param>
        /// <param name="sid"></param>
        /// <param name="mac"></param>
        /// <param name="sn"></param>
        /// <param name="token"></param>
        /// <param name="oid"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public string SyncOnline_Execute(string applicationType, string code, string sid, string mac, string sn, string token, string oid, string uid, string host)
        {
            JObject param = new JObject();
            param.Add("applicationType", applicationType);
            param.Add("code", code);
            param.Add("sid", sid);
            // MAC and serial number are joined with "+"; for example "AA" and "123" give "AA+123".
            param.Add("sn", mac + "+" + sn);

            SystemLogCtrl.Info($"sequenceNo={param}");

            // Fixed gateway URL whose encoded path selects the synchronous diagnostic call.
            string Turl = host + "/gateway/apis?calrano=djEvcGluZ2Jvc3MtbWFuYWdlbWVudC1zZXJ2aWNlL2RldmljZS10cm91Ymxlc2hvb3RpbmcvZXhlY3V0ZQ==";
            SystemLogCtrl.Info($"url={Turl}");
            Dictionary<HttpRequestHeader, string> headerDic = new Dictionary<HttpRequestHeader, string>();
            headerDic.Add(HttpRequestHeader.Authorization, token);
            // Only header names are logged, not the token value.
            SystemLogCtrl.Info($"header={string.Join(",", headerDic.Keys)}");

            Dictionary<string, string> headerDic_HJSecurityInfo = new Dictionary<string, string>();
            ExecuteHeaderModel securityInfo = new ExecuteHeaderModel
            {
                oid = oid,
                uid = uid
            };
            // A second header set carries a custom "securityInfo" header holding oid and uid as
            // JSON.
            headerDic_HJSecurityInfo.Add("securityInfo", JSONHelper.ToJson(securityInfo));
            SystemLogCtrl.Info($"header2={JSONHelper.ToJson(headerDic_HJSecurityInfo)}");

            // This helper overload takes both the standard and the custom header sets.
            string resultStr = PostHttpResponse(Turl, headerDic, System.Text.Encoding.UTF8.GetBytes(param.ToString()), headerDic_HJSecurityInfo);
            if (string.IsNullOrWhiteSpace(resultStr))
            {
                // An empty reply gives null rather than an exception.
                return null;
            }
            JObject obj = JObject.Parse(resultStr);
            // sequenceNo is read from the top level of the reply, not from "data".
            return obj.GetValue("sequenceNo").ToObject<string>();

        }

        /// <summary>
        /// 异步全屏体诊断
        /// </summary>
        /// <param name="applicationType"></param>
        /// <param name="code"></param>
        /// <param name="sid"></param>
        /// <param name="token"></param>
        /// <param name="oid"></param>
        /// <param name="uid"></param>
        /// <param name="AsyncCheckStr"></param>
        /// <returns></returns>
        public int ASyncOnline_Execute(string applicationType, string code, string sid, string token, string oid, string uid, string AsyncCheckStr, string host)
        {

            // Same headers as SyncOnline_Execute, but the body is the caller's AsyncCheckStr sent
            // verbatim.
            string Turl = host + "/gateway/apis?calrano=djEvcGluZ2Jvc3MtbWFuYWdlbWVudC1zZXJ2aWNlL2RldmljZS1hcHAtdHJvdWJsZXNob290aW5nL2V4ZWN1dGU=";
            SystemLogCtrl.Info($"url={Turl}");
            Dictionary<HttpRequestHeader, string> headerDic = new Dictionary<HttpRequestHeader, string>();
            headerDic.Add(HttpRequestHeader.Authorization, token);
            SystemLogCtrl.Info($"header={string.Join(",", headerDic.Keys)}");

            Dictionary<string, string> headerDic_HJSecurityInfo = new Dictionary<string, string>();
            ExecuteHeaderModel securityInfo = new ExecuteHeaderModel
            {
                oid = oid,
                uid = uid
            };
            headerDic_HJSecurityInfo.Add("securityInfo", JSONHelper.ToJson(securityInfo));
            SystemLogCtrl.Info($"header2={JSONHelper.ToJson(headerDic_HJSecurityInfo)}");

            string resultStr = PostHttpResponse(Turl, headerDic, System.Text.Encoding.UTF8.GetBytes(AsyncCheckStr), headerDic_HJSecurityInfo);

            // An empty reply gives 0.
            if (string.IsNullOrWhiteSpace(resultStr))
            {
                return 0;
            }
            // The reply body is parsed as a bare integer, not as JSON; non-numeric text throws
            // FormatException.
            return int.Parse(resultStr);
        }


        /// <summary>
        /// 同步或者异步执行transactionLog查询
        /// </summary>
        /// <param name="sequenceNo"></param>
        /// <returns></returns>
        public string SyncOnline_Single(string token, string oid, string uid, string sequenceNo, string host, bool isSyncCard, bool isChinese)
        {

            JObject param = new JObject();
            string TempUrl = "";
            // isSyncCard selects the filter field: sequence_no for synchronous results, id
            // otherwise.
            if (isSyncCard)
            {
                // The filter is already percent-encoded (%24 is "$", %20 is a space); for example
                // sequenceNo "S1" gives "?%24filter=sequence_no%20eq%20S1".
                TempUrl = "v1/pingboss-management-service/device-troubleshooting/single?%24filter=sequence_no%20eq%20" + sequenceNo;
            }
            else
            {
                TempUrl = "v1/pingboss-management-service/device-troubleshooting/single?%24filter=id%20eq%20" + sequenceNo;
            }

            SystemLogCtrl.Info($"tempUrl={TempUrl}");

            // The whole path, query included, is Base64-encoded as UTF-8 and sent as calrano.
            string TempBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(TempUrl));

            string Turl = host + "/gateway/apis?calrano=" + TempBase64;

            SystemLogCtrl.Info($"url={Turl}");
            Dictionary<HttpRequestHeader, string> headerDic = new Dictionary<HttpRequestHeader, string>();
            headerDic.Add(HttpRequestHeader.Authorization, token);
            // isChinese picks the reply language through Accept-Language: "zh-cn" or "en-us".
            headerDic.Add(HttpRequestHeader.AcceptLanguage, isChinese ? "zh-cn" : "en-us");
            SystemLogCtrl.Info($"header={string.Join(",", headerDic.Keys)}");

            Dictionary<string, string> headerDic_HJSecurityInfo = new Dictionary<string, string>();
            ExecuteHeaderModel securityInfo = new ExecuteHeaderModel
            {
                oid = oid,
                uid = uid
            };
            headerDic_HJSecurityInfo.Add("securityInfo", JSONHelper.ToJson(securityInfo));
            SystemLogCtrl.Info($"header2={JSONHelper.ToJson(headerDic_HJSecurityInfo)}");

            // The raw reply is returned unparsed; its handling is left to the caller.
            string responsestr = GetHttpResponse202205(Turl, headerDic, headerDic_HJSecurityInfo);

            return responsestr;



        }




        /// <summary>
        /// The key query value is the phone number passed by GetVerificationCode.
        /// </summary>
        private string VerificationCodeTemplate = "{0}/backend/lct-api/captcha?key={1}";

        /// <summary>
        /// Body is a VerifyPhoneBody with key, phone_number and captcha.
        /// </summary>
        private string VerifyPhoneTemplate = "{0}/backend/lct-api/telephone-auth-code";
        /// <summary>
        /// Used by RegisteredUser, whose reply status is cast to RegisterCode.
        /// </summary>
        private string RegisteredTemplate = "{0}/backend/lct-api/backup-file/registered";
        /// <summary>
        /// 全部注册
        /// </summary>
        private string AsyncCardRegisteredTemplate = "{0}/backend/lct-api/backup-file/user-validation";


        /// <summary>
        /// 将接收卡绑定在屏体上
        /// </summary>
        private string AsyncCardBindingTemplate = "{0}/backend/lct-api/backup-file/relevance";

        /// <summary>
        /// 绑定backup文件数据,上传接收卡软、固件版本号到云端
        /// </summary>
        private string AsyncCardBindingTemplate_Version = "{0}/backend/lct-api/screen-conf";

        /// <summary>
        /// Filled with host and language by GetServerNode.
        /// </summary>
        private string ServerNodeTemplate = "{0}/backend/lct-api/backup-file/node?language={1}";

        /// <summary>
        /// The serial number forms the last path segment.
        /// </summary>
        private string GetBackUpFileTemplate = "{0}/backend-v3/v1/pingboss-management-service/screen-backup-file/{1}";

        /// <summary>
        /// Complete URL with no placeholders; it is returned as is by GetBackFilePathForDemo.
        /// </summary>
        private string GetBackUpFileForDemoTemplate = "https://download.screen-cloud.example/care/v3/lct/demoScreenBackupFile.zip";

        /// <summary>
        /// Filled with the host by GetOssParams; the reply carries the Base64-encoded credentials.
        /// </summary>
        private string OssTemplate = "{0}/backend/lct-api/backup-file/oss";

        /// <summary>
        /// 根据sn查找屏体信息
        /// </summary>
        private string GetScreenInfoBySnTemplate = "{0}/backend/lct-api/screen-backup-file";

        /// <summary>
        /// 通过SN检查是否已注册
        /// </summary>
        private string GetHasRegistedScreenInfoBySnTemplate = "{0}/backend/screens/base-info/collection";

    }
}
