/*
 * Wraps the backend calls for screen backup files on top of HttpClientbase: choosing a server
 * node, uploading backup files to Aliyun OSS or to a private-deployment endpoint, phone captcha
 * checks, user and async-card registration and binding, login, app config and connectivity checks.
 * Static fields hold state shared by all instances: the OSS parameters and client that
 * GetOssParams fills and UpLoadFile uses, and the cached node that ReturnNodeIndex reuses. Many
 * calls go through a gateway where the real API path is sent UTF-8 Base64 encoded in a query
 * parameter rather than in the URL path. Most responses are JSON whose "data" or "status" field is
 * read, with status 100000 meaning success. Some calls feed later ones: the offline upload returns
 * the id that the progress query takes, and each connectivity check returns the id that
 * SyncOnline_Single filters by.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Aliyun.OSS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.SystemLogCtrl;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 屏排备份文件相关接口
    /// </summary>
    public class BackupRestoreHttpClient : HttpClientbase
    {
        #region 变量定义

        /// <summary>
        /// 获取验证码
        /// </summary>
        private string VerificationCodeTemplate = "{0}/backend/lct-api/captcha?key={1}";

        /// <summary>
        /// 验证码校验并发送手机VCode
        /// </summary>
        private string VerifyPhoneTemplate = "{0}/backend/lct-api/telephone-auth-code";
            
        /// <summary>
        ///  用户创建
        /// </summary>
        private string RegisteredTemplate = "{0}/backend/lct-api/backup-file/registered";

        /// <summary>
        ///  异步-验证账号权限
        /// </summary>
        private string AsyncCardRegisteredTemplate = "{0}/backend/lct-api/backup-file/user-validation";

        /// <summary>
        ///  异步-绑定
        /// </summary>
        private string AsyncCardBindingTemplate = "{0}/backend/lct-api/backup-file/relevance";

        /// <summary>
        ///  异步-绑定（更新版本号）
        /// </summary>
        private string AsyncCardBindingTemplate_Version = "{0}/backend/lct-api/screen-conf";

        /// <summary>
        ///  获取服务器节点
        /// </summary>
        private string ServerNodeTemplate = "{0}/backend/lct-api/backup-file/node?language={1}";

        /// <summary>
        ///  获取屏排备份文件地址
        /// </summary>
        private string GetBackUpFileTemplate = "{0}/backend-v3/v1/pingboss-management-service/screen-backup-file/{1}";

        /// <summary>
        /// Fixed download location that GetBackFilePathForDemo hands back directly, so demo mode
        /// never asks the server for a backup file path.
        /// </summary>
        private string GetBackUpFileForDemoTemplate = "https://download.device-cloud.example/care/v3/lct/screenBackupFile.zip";

        /// <summary>
        /// 获取阿里云需要的Url节点
        /// </summary>
        private string OssTemplate = "{0}/backend/lct-api/backup-file/oss";

        /// <summary>
        /// 通过Sn获取对应的终端名称
        /// </summary>
        private string GetScreenInfoBySnTemplate = "{0}/backend/lct-api/screen-backup-file";

        /// <summary>
        /// 通过Sn获取对应的终端（是否已经注册，屏体对象ID）
        /// </summary>
        private string GetHasRegistedScreenInfoBySnTemplate = "{0}/backend/screens/base-info/collection";

        /// <summary>
        ///  获取应用广场配置
        /// </summary>
        private const string appConfig = "{0}/platformGateway/{1}";

        //配置上传离线
        private const string login = "{0}/platformGateway/djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL2xvZ2lu";
        /// <summary>
        /// Formatted with only the host; UploadOfflineConfigFile posts to it with the caller's
        /// token.
        /// </summary>
        private const string uploadOfflineConfigFile = "{0}/platformGateway/djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL29mZi1saW5lL3NjcmVlbi90YXNr";
        /// <summary>
        /// Not a full URL: GetUploadOfflineConfigFileProcess formats the record id into it, Base64
        /// encodes the result and appends it after the host's /platformGateway/ segment.
        /// </summary>
        private const string getUploadOfflineConfigFileProcess = "v1/care20web-backend/api/off-line/screen/process/{0}";
        /// <summary>
        /// Posted by UploadOfflineConfigFileAuto without any Authorization header.
        /// </summary>
        private const string uploadOfflineConfigFileAuto = "{0}/backend/off-line/screen/task/internal";
        //查询节点
        private const string getNode = "v1/pingboss-management-service/lct/node-transfer/{0}";

        #endregion 变量定义

        #region 节点与文件上传

        /// <summary>
        /// Set by GetOssParams and read by CreateUpLoadUrl and UpLoadFile; being static, the values
        /// last fetched by any instance are the ones every instance uses.
        /// </summary>
        static NovaOssInfo CurNovaOss = null;
        static OssClient CurOssClient = null;
        /// <summary>
        /// Cached node from ReturnNodeIndex. isSuccell turns true only when the gateway returned a
        /// non-empty answer, so fallback nodes are never reused from the cache and the lookup runs
        /// again on the next call.
        /// </summary>
        static ServerInfo serverInfo;
        static bool isSuccell = false;

        /// <summary>
        /// 获取服务器节点
        /// </summary>
        public List<ServerInfo> GetServerNode(string host, string lang)
        {
            // Any failure of the request or deserialization is logged and turns into a null
            // return, so callers must check for null.
            try
            {
                var data = base.GetObjectResponse<List<ServerInfo>>(string.Format(ServerNodeTemplate, host, lang));

                // Writing the list to the temp folder has its own try block, so a logging failure
                // does not throw away data that was already fetched.
                try
                {
                    LogHelper.RecordInfo_JSON(JSONHelper.ToJson(data), "ServerList_PingBoss.txt", ConstValue.TEMP_FOLDER, true);
                }
                catch (Exception ex)
                {
                    LogHelper.RecordErrorInfo(ex.ToString(), "ErrLog.txt", "Log");
                }

                return data;
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex.ToString(), "ErrLog.txt", "Log");
            }

            return null;
        }
        /// <summary>
        /// 获取节点接口
        /// </summary>
        public ServerInfo ReturnNodeIndex()
        {
            // Read before the task starts so that the task's finally block and the fallback after
            // the wait both apply the same language.
            var lang = ConstValue.GetLang();
            // Returns the cache only after a successful lookup; a cached fallback or a timed-out
            // attempt leads to a new lookup.
            if (serverInfo != null && isSuccell)
            {
                return serverInfo;

            }
            // The lookup runs on a background task because it makes two network calls and the
            // caller waits for it only a limited time.
            Task task = Task.Factory.StartNew(() =>
            {
                try
                {
                    IpInfo ipInfo = new IpInfo();
                    // Queries the public ipinfo.io service for the caller's country and retries
                    // once after 100 ms if the reply is empty or has no "country" field.
                    string info = new WebClient().DownloadString("http://ipinfo.io");
                    if (string.IsNullOrEmpty(info) || !info.Contains("country"))
                    {
                        System.Threading.Thread.Sleep(100);
                        info = new WebClient().DownloadString("http://ipinfo.io");
                    }
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    ipInfo = serializer.Deserialize<IpInfo>(info);
                    // RegionInfo turns the two-letter country code into its English name, for
                    // example "CN" becomes "China", and that name is put into the node path. An
                    // unknown code throws and ends in the catch block's fallback.
                    var regionInfo = new RegionInfo(ipInfo.Country);
                    var encoding = string.Format(getNode, regionInfo.EnglishName);
                    // The path is sent UTF-8 encoded and Base64'd in the calrano query parameter,
                    // not as a plain URL path.
                    byte[] bytes = Encoding.UTF8.GetBytes(encoding);
                    // The Base64 text is placed in the calrano query parameter of a fixed gateway
                    // host; the host argument of this class's other methods plays no part here.
                    var NewUrl = @"https://sit.screen-cloud.example/gateway/apis?calrano=" + System.Convert.ToBase64String(bytes);
                    string resultStr = GetHttpResponse(NewUrl);
                    // An empty reply leaves isSuccell false, so the built-in China node is used
                    // now and the lookup is tried again next time.
                    if (!string.IsNullOrEmpty(resultStr))
                    {
                        serverInfo = JSONHelper.JsonToEntity<ServerInfo>(resultStr);
                        isSuccell = true;
                    }
                    else serverInfo = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.screen-cloud.example", calrano = "https://cn.device-cloud.example" };

                }
                catch (Exception ex)
                {
                    LogHelper.RecordErrorInfo(ex.ToString(), "ErrLog.txt", "Log");
                    serverInfo = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.screen-cloud.example", calrano = "https://cn.device-cloud.example" };
                }
                finally
                {
                    // Runs after success, an empty reply and exceptions alike, so the displayed
                    // label is English whenever the language is "en".
                    if (lang == "en")
                    {
                        serverInfo.label = serverInfo.englishLabel;
                    }
                }

            });
            // The wait ends after 2000 ms even if the task is still running. The task is not
            // cancelled and can still set serverInfo later, when a later call may pick it up.
            Task.WaitAll(new Task[] { task }, 2000);
            var current = serverInfo;
            // Covers the case where the wait timed out before any node was set; the same default
            // node and language rule are used here.
            if (current == null)
            {
                current = new ServerInfo() { label = "中国节点", englishLabel = "China", node = "https://www.screen-cloud.example", calrano = "https://cn.device-cloud.example" };
                if (lang == "en")
                {
                    current.label = current.englishLabel;
                }
            }
            return current;
        }
        /// <summary>
        /// 获取屏排备份文件地址
        /// </summary>
        public BackUpFileDownloadRes GetBackFilePath(string host, string sn)
        {
            // The serial number is placed in the URL path, and the base method handles the request
            // and the parsing of the download answer.
            string template = string.Format(GetBackUpFileTemplate, host, sn);

            return base.GetObjectResponseForPingBossDownload<BackUpFileDownloadRes>(template);
        }

        /// <summary>
        /// 返回demo模式的屏排备份文件地址
        /// </summary>
        public BackUpFileDownloadRes GetBackFilePathForDemo()
        {
            // No request is made; only filePath is set, and the object's other fields keep their
            // defaults.
            BackUpFileDownloadRes result = new BackUpFileDownloadRes();
            result.filePath = GetBackUpFileForDemoTemplate;
            return result;
        }

        /// <summary>
        /// 创建上传文件Url
        /// </summary>
        public string CreateUpLoadUrl(string host, string fileName)
        {
            GetOssParams(host);

            return string.Format("https://{0}.{1}/{2}", CurNovaOss.bucket, CurNovaOss.endpoint, Path.Combine(CurNovaOss.dir, fileName));
        }

        /// <summary>
        /// 获取上传文件需要的必要参数
        /// </summary>
        private void GetOssParams(string host)
        {
            try
            {
                // Uses the base overload that takes the template and the host separately instead
                // of a string it has already formatted.
                CurNovaOss = GetObjectResponse<NovaOssInfo>(OssTemplate, host);

                if (CurNovaOss != null)
                {
                    // The server sends the access id and key Base64 encoded; each is decoded to
                    // ASCII before the OssClient is built. Empty values are passed on unchanged.
                    if (!string.IsNullOrEmpty(CurNovaOss.accessId))
                    {
                        byte[] data = Convert.FromBase64String(CurNovaOss.accessId);
                        CurNovaOss.accessId = Encoding.ASCII.GetString(data);
                    }

                    if (!string.IsNullOrEmpty(CurNovaOss.accessKey))
                    {
                        byte[] data = Convert.FromBase64String(CurNovaOss.accessKey);
                        CurNovaOss.accessKey = Encoding.ASCII.GetString(data);
                    }

                    // The client is replaced only when parameters came back; a null answer leaves
                    // the client from an earlier call in place.
                    CurOssClient = new OssClient(CurNovaOss.endpoint, CurNovaOss.accessId, CurNovaOss.accessKey);
                }
            }
            catch (Exception)
            {
                // Every failure, including a Base64 decode error, is replaced by a localized
                // message, with a built-in Chinese default, and the original exception is not
                // attached.
                string sErr = PingBossHelper.GetLanguageInfo_PingBossServer("RetriveOssInfoFailed", "获取网络参数失败！");
                throw new Exception(sErr);
            }
        }

        /// <summary>
        /// 上传文件至阿里云
        /// </summary>
        /// <param name="localFilePath">本地文件路径</param>
        /// <param name="fileUrlPath">上传完成后的URL文件访问路径</param>
        public bool UpLoadFile(string host, string fileName, string localFilePath, out string fileUrlPath, out string errMsg, out PingBossErrorCode errCode)
        {
            // The out values start as success so that every return path leaves them defined.
            fileUrlPath = "";
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            // When the private-deployment switch is on, the upload goes through a separate path
            // that reports failure only by throwing, and errMsg and errCode keep their success
            // defaults.
            if (SystemConfigHelper.PingBossPrivatizationSwitch)//屏老板私有化，从OSS中获取上传路径
            {
                LogHelper.WriteLog("BackupRestoreHttpClient -> UpLoadFile : 屏老板私有化", "PingBossPrivatization");

                return UpLoadFile_PingBossPrivatization(host, fileName, localFilePath, out fileUrlPath);
            }
            try
            {
                // Must come before the null check: CreateUpLoadUrl is what refreshes CurOssClient
                // and CurNovaOss.
                fileUrlPath = CreateUpLoadUrl(host, fileName);
                if (CurOssClient != null)
                {
                    // The object key is built from the same dir and fileName as the returned URL,
                    // so fileUrlPath points at the uploaded object.
                    PutObjectResult rs = CurOssClient.PutObject(CurNovaOss.bucket, Path.Combine(CurNovaOss.dir, fileName), localFilePath);
                    if (rs is PutObjectResult && rs.HttpStatusCode == HttpStatusCode.OK)
                    {
                        LogHelper.WriteLog("BackupRestoreHttpClient -> UpLoadFile : Fail:阿里云上传文件成功！host=" + host + ",localFilePath=" + localFilePath + ",fileUrlPath=" + fileUrlPath, "PingBoss");
                        return true;
                    }
                }
                // Reached when no client could be built or the upload did not return HTTP 200.
                errMsg = "BackupRestoreHttpClient -> UpLoadFile : Fail:阿里云上传文件失败！host=" + host + ",localFilePath=" + localFilePath + ",fileUrlPath=" + fileUrlPath;
                errCode = PingBossErrorCode.PingBoss_BackFile_Upload_AliOss_Fail;
                LogHelper.WriteLog("BackupRestoreHttpClient -> UpLoadFile : Fail:阿里云上传文件失败！host=" + host + ",localFilePath=" + localFilePath + ",fileUrlPath=" + fileUrlPath, "PingBoss");
                return false;
            }
            catch (Exception ex)
            {
                // The out values are set and the error is logged before the exception is rethrown
                // to the caller.
                errMsg = ex.Message;
                errCode = PingBossErrorCode.PingBoss_BackFile_Upload_AliOss_Error;
                LogHelper.WriteLog("BackupRestoreHttpClient -> UpLoadFile : Error:" + ex.Message + ",host=" + host + ",localFilePath=" + localFilePath + ",fileUrlPath=" + fileUrlPath, "PingBoss");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
                throw ex;
            }
        }

        /// <summary>
        /// 上传文件至阿里云(屏老板私有化)
        /// </summary>
        /// <param name="localFilePath">本地文件路径</param>
        /// <param name="fileUrlPath">上传完成后的URL文件访问路径</param>
        public bool UpLoadFile_PingBossPrivatization(string host, string fileName, string localFilePath, out string fileUrlPath)
        {
            // Three server round trips: get the OSS form parameters from the host, post the file
            // to the OSS host through ExecutePost_XHS, then ask the host for the final URL of the
            // stored key.
            fileUrlPath = "";
            try
            {
                //1.获取阿里云OSS
                var url = $"{host}/backend/oss/info";
                string responseStr = GetHttpResponse(url);
                if (string.IsNullOrWhiteSpace(responseStr))
                {
                    LogHelper.WriteLog($"BackupRestoreHttpClient -> UpLoadFile_PingBossPrivatization : 获取OSS地址失败",
                                        "PingBossPrivatization");
                    throw new Exception();
                }
                // The OSS parameters are read from the "data" field of the host's JSON answer.
                JObject result = JObject.Parse(responseStr);
                var ossModel = result["data"].ToObject<PingBossPrivatizationOssModel>();

                //2.文件上传至阿里云
                ExecutePost_XHS(ossModel.host, localFilePath, ossModel);

                //3.获取最终上传的URL
                var key = $"{ossModel.dir}LCT/{Path.GetFileName(localFilePath)}";
                // The key is the OSS dir, then "LCT/", then the local file's name; with dir "a/"
                // and local path C:\x\b.zip it is "a/LCT/b.zip".
                url = $"{host}/backend/oss/url?key={key}";
                responseStr = GetHttpResponse(url);
                if (String.IsNullOrWhiteSpace(responseStr))
                {
                    LogHelper.WriteLog($"BackupRestoreHttpClient -> UpLoadFile_PingBossPrivatization : 获取最终上传文件URL失败：{url}",
                                        "PingBossPrivatization");
                    throw new Exception("");
                }
                JObject resultUrl = JObject.Parse(responseStr);
                // The "data" field of the reply is the final access URL given back to the caller.
                fileUrlPath = resultUrl.GetValue("data").ToObject<string>();

                return true;
            }
            catch (Exception ex)
            {
                // Every failure is logged to both logs and rethrown.
                LogHelper.WriteLog("BackupRestoreHttpClient -> UpLoadFile_PingBossPrivatization : Error:" + ex.Message + ",host=" + host + ",localFilePath=" + localFilePath + ",fileUrlPath=" + fileUrlPath, "PingBossPrivatization");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
                throw ex;
            }
        }

        /// <summary>
        /// 上传配置文件离线--阿里云
        /// </summary>
        /// <param name="remark">备注</param>
        /// <param name="fileName">文件名</param>
        /// <param name="alyFilePath">阿里云文件位置</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="token">token</param>
        public int UploadOfflineConfigFile(string remark, string fileName, string alyFilePath, long fileSize, string token, string host)
        {
            // The remark is used as the file name shown on the server, with fileName used when no
            // remark is given; "source" is always sent as 3.
            JObject obj = new JObject();
            string _remark = string.IsNullOrEmpty(remark) ? fileName : remark;
            obj.Add("file_name", _remark);
            obj.Add("file_path", alyFilePath);
            obj.Add("file_size", fileSize);
            obj.Add("source", 3);
            string encoding = string.Format(uploadOfflineConfigFile, host);
            var headers = new Dictionary<HttpRequestHeader, string>();
            // The token is sent as-is as the Authorization header value.
            headers.Add(HttpRequestHeader.Authorization, token);
            string rs = base.PostHttpResponse(encoding, headers, Encoding.UTF8.GetBytes(obj.ToString()));
            // An empty reply throws; otherwise "data" is the task id that
            // GetUploadOfflineConfigFileProcess takes as rid.
            if (string.IsNullOrWhiteSpace(rs))
            {
                throw new Exception();
            }
            JObject result = JObject.Parse(rs);
            int Id = result.GetValue("data").ToObject<int>();
            return Id;
        }

        /// <summary>
        /// 上传配置文件离线--阿里云
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="alyFilePath">阿里云文件位置</param>
        /// <param name="fileSize">文件大小</param>
        public bool UploadOfflineConfigFileAuto(string fileName, string alyFilePath, long fileSize, string host, out string errMsg, out PingBossErrorCode errCode)
        {
            // Unlike the token version, this body has no "source" field, and the base post reports
            // transport errors through errMsg and errCode.
            JObject obj = new JObject();
            string _remark = fileName;
            obj.Add("file_name", _remark);
            obj.Add("file_path", alyFilePath);
            obj.Add("file_size", fileSize);
            // An empty reply still throws, even when errMsg and errCode already describe the
            // failure.
            string rs = base.PostHttpResponse(string.Format(uploadOfflineConfigFileAuto, host), Encoding.UTF8.GetBytes(obj.ToString()), out errMsg, out errCode);
            if (string.IsNullOrWhiteSpace(rs))
            {
                throw new Exception();
            }
            JObject result = JObject.Parse(rs);
            int Id = result.GetValue("status").ToObject<int>();
            // Only the top-level status 100000 counts as success; any other number returns false.
            if (Id == 100000) return true; else return false;
        }
        /// <summary>
        /// 获取上传离线配置文件的进度
        /// </summary>
        /// <returns>进度</returns>
        public int GetUploadOfflineConfigFileProcess(int rid, string token, string host)
        {
            // With rid 42 the path ends in "process/42", and that whole path is Base64 encoded and
            // put after /platformGateway/.
            byte[] bytes = Encoding.UTF8.GetBytes(string.Format(getUploadOfflineConfigFileProcess, rid));
            string url = host + "/platformGateway/" + System.Convert.ToBase64String(bytes);

            var headers = new Dictionary<HttpRequestHeader, string>();
            headers.Add(HttpRequestHeader.Authorization, token);
            string rs = base.GetHttpResponse(url, headers);
            if (string.IsNullOrWhiteSpace(rs))
            {
                throw new Exception();
            }
            JObject result = JObject.Parse(rs);
            // The "data" field is read as an integer progress value.
            int jd = result["data"].ToObject<int>();
            return jd;
        }
        #endregion 节点与文件上传

        #region 获取验证码

        /// <summary>
        /// 获取验证码
        /// </summary>
        public Image GetVerificationCode(string host, string phone)
        {
            // The phone argument is sent as the captcha key query parameter.
            VerifyCodeResponse result = GetObjectResponse<VerifyCodeResponse>(string.Format(VerificationCodeTemplate, host, phone));

            // path is expected to hold a prefix, a comma and then Base64 image data; only the part
            // after the first comma is decoded into the bitmap. A null answer returns null.
            if (result is VerifyCodeResponse)
                return new Bitmap(new MemoryStream(Convert.FromBase64String(result.path.Split(',')[1])));
            else
                return null;
        }

        #endregion 获取验证码

        #region 验证图片校验码，判发手机VCode

        /// <summary>
        /// 验证码校验并发送手机VCode
        /// </summary>
        public PhoneVCode VerifyPhone(string host, string phone, string captcha, string key)
        {
            // The key must be the one used to fetch the captcha image, so the server can match the
            // captcha text.
            VerifyPhoneBody body = new VerifyPhoneBody()
            {
                key = key,
                phone_number = phone,
                captcha = captcha
            };
            // Transport errors from the base post are not passed on; an empty reply maps to
            // OtherError below.
            string result = PostHttpResponse(string.Format(VerifyPhoneTemplate, host), Encoding.UTF8.GetBytes(ConvertJson<VerifyPhoneBody>(body)), out string errMsg, out PingBossErrorCode errCode);
            if (!string.IsNullOrWhiteSpace(result))
            {
                JObject obj = JObject.Parse(result);
                // int.Parse throws on a non-numeric status. Known codes map to specific PhoneVCode
                // values, and any other code, or an empty reply, gives OtherError.
                string status = obj["status"].ToString();
                int code = int.Parse(status);


                switch (code)
                {
                    case 100000:
                        return PhoneVCode.Sucess;
                    case 101210:
                        return PhoneVCode.PhoneError;
                    case 101211:
                        return PhoneVCode.PicVCodeNullFail;
                    case 101212:
                        return PhoneVCode.VCodeNullError;
                    case 101213:
                        return PhoneVCode.SendPVCodeFail;
                    case 101215:
                        return PhoneVCode.PVCodeVerifyFail;
                    default:
                        return PhoneVCode.OtherError;
                }
            }
            else
                return PhoneVCode.OtherError;
        }

        #endregion 验证图片校验码，判发手机VCode

        #region 用户创建

        /// <summary>
        /// 用户创建
        /// </summary>
        public RegisterCode RegisteredUser(string host, RegisteredRequest registered, out RegisterUserResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            // Starts as an empty object so callers get a non-null result even on failure.
            result = new RegisterUserResult();
            string resultStr = PostHttpResponse(string.Format(RegisteredTemplate, host), Encoding.UTF8.GetBytes(ConvertJson<RegisteredRequest>(registered)), out errMsg, out errCode);
            if (!string.IsNullOrWhiteSpace(resultStr))
            {
                JObject obj = JObject.Parse(resultStr);
                int status = int.Parse(obj["status"].ToString());

                // The server status is cast straight to RegisterCode, so the enum values must
                // equal the server's status codes.
                RegisterCode state = (RegisterCode)status;
                if (state == RegisterCode.Sucess)
                {
                    JToken data;
                    // The "data" field is optional; without it the empty result is kept.
                    if (obj.TryGetValue("data", out data))
                    {
                        result = data.ToObject<RegisterUserResult>();
                    }
                    return state;
                }
                else
                {
                    // Any non-success status replaces errMsg and errCode and falls through to
                    // UserNotFind, so the server's actual status is not given back.
                    errMsg = "接口返回失败";
                    errCode = PingBossErrorCode.PingBoss_ReturnFail;
                }
            }

            // Also returned for an empty reply, in which case errMsg and errCode are the values
            // from the base post.
            return RegisterCode.UserNotFind;
        }

        #endregion 用户创建

        #region 通过Sn获取对应的终端名称

        /// <summary>
        /// 通过SN获取终端名称
        /// </summary>
        public ICollection<ServerScreenInfo> GetScrrenInfoBySN(string host, ICollection<string> snList)
        {
            // Body shape: {"sn":[...]} holding every serial number passed in; an empty collection
            // sends an empty array.
            JObject collection = new JObject();
            collection.Add("sn", JArray.FromObject(snList));
            string result = PostHttpResponse(string.Format(GetScreenInfoBySnTemplate, host), Encoding.UTF8.GetBytes(collection.ToString()), out string errMsg, out PingBossErrorCode errCode);

            //异常
            if (string.IsNullOrWhiteSpace(result))
            {
                // An empty reply throws an exception with no message, and errMsg and errCode from
                // the post are dropped.
                throw new Exception();
            }

            JObject obj = JObject.Parse(result);
            // The "data" array is converted to the returned list.
            return obj.GetValue("data").ToObject<List<ServerScreenInfo>>();
        }

        #endregion 通过Sn获取对应的终端名称

        #region 通过Sn获取对应的终端（是否已经注册，屏体对象ID）

        /// <summary>
        /// 通过SN获取终端是否已经注册，屏体对象ID
        /// </summary>
        public ICollection<BackUpFileCheckExistInfo> GetHasRegistedScrrenInfoBySN(string host, string snListJsonStr, out string errMsg, out PingBossErrorCode errCode, string logFile = "PingBossDefaultCheck")
        {
            // snListJsonStr is sent as the request body unchanged, so the caller must supply valid
            // JSON.
            string url = string.Format(GetHasRegistedScreenInfoBySnTemplate, host);
            // A null or empty logFile skips these info logs; the failure logs below still write
            // with that value.
            if (!string.IsNullOrEmpty(logFile))
            {
                LogHelper.WriteLog("[检查已注册的屏体信息] GetHasRegistedScrrenInfoBySN:url=" + url + ",snListJsonStr=" + snListJsonStr, logFile);
            }

            string result = PostHttpResponse(url, Encoding.UTF8.GetBytes(snListJsonStr), out errMsg, out errCode);

            //异常
            if (!string.IsNullOrWhiteSpace(result))
            {
                try
                {
                    JObject obj = JObject.Parse(result);
                    if (!string.IsNullOrEmpty(logFile))
                    {
                        LogHelper.WriteLog($"[检查已注册的屏体信息] 返回信息：{obj}", logFile);
                    }
                    // Returns the "data" array of the reply as a list.
                    return obj.GetValue("data").ToObject<List<BackUpFileCheckExistInfo>>();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog($"[检查已注册的屏体信息] 没有获取到任何信息：Error:{ex}", logFile);
                    // A parse or conversion error is logged and replaced by a generic "nothing
                    // obtained (parse failed)" exception.
                    throw new Exception("没有获取到任何信息(解析失败)!");
                }
            }
            else
            {
                LogHelper.WriteLog("[检查已注册的屏体信息] 没有获取到任何信息， responsestr is null ", logFile);

                // An empty reply is treated as failure and thrown; errMsg and errCode from the
                // post are still set for the caller.
                throw new Exception("没有获取到任何信息!");
            }
        }

        #endregion 通过Sn获取对应的终端（是否已经注册，屏体对象ID）
        #region  屏老板登录

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">密码</param>
        public LoginResult Login(string userName, string password, string host, out string errMsg, out PingBossErrorCode errCode)
        {
            // The credentials are sent as user_name and password in a JSON body.
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            JObject obj = new JObject();
            obj.Add("user_name", userName);
            obj.Add("password", password);
            string url = host+ "/gateway/apis?calrano=djEvY2FyZTIwd2ViLWJhY2tlbmQvYXBpL2xvZ2lu";
            // The request path is a fixed, already encoded calrano value, so only host varies.
            string responsestr = PostHttpResponse(url, Encoding.UTF8.GetBytes(obj.ToString()),out errMsg, out errCode);
            // Logs only the length of the reply, not its content.
            LogHelper.WriteLog("本地备份文件上传-登录：服务器返回内容长度：" + (responsestr == null ? 0 : responsestr.Length), "PingBoss");

            // A non-zero transport error code from the base post is checked first and returns null
            // with a login error code, without throwing.
            if (errCode != 0)
            {
                errCode = PingBossErrorCode.PingBoss_BackFile_Login_Error;
                return null;
            }
            // Reached only when the transport succeeded; an empty reply is then an exception with
            // its own error code.
            if(string.IsNullOrWhiteSpace(responsestr))
            {
                errCode = PingBossErrorCode.PingBoss_BackFile_Login_ReturnEmpty;
                throw new Exception("return empty string ");
            }
            // Bad credentials are spotted by this English text in the raw reply, before any JSON
            // parsing.
            if (responsestr.Contains("The user name or password does not match"))
            {
                errCode = PingBossErrorCode.PingBoss_BackFile_Login_WrongUserNameAndPwd;
                throw new Exception("The user name or password does not match'");
            }
            JObject result = JObject.Parse(responsestr);
            // The "data" field of the reply is converted to LoginResult.
            return result.GetValue("data").ToObject<LoginResult>();

        }
        /// <summary>
        /// 获取应用广场配置
        /// </summary>
        public JObject GetAppConfig(string host, string code)
        {
            // code is inserted as the path after /platformGateway/, and the whole JSON reply is
            // returned without picking out any field.
            string url = string.Format(appConfig, host, code);
            string result = GetHttpResponse(url);
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new Exception();
            }
            JObject obj = JObject.Parse(result);
            return obj;

        }
        #endregion
        #region 异步卡-验证账号权限和异步卡型号

        /// <summary>
        /// 异步卡-屏体登记账号验证
        /// </summary>
        public RegisterCode RegisteredAsyncCard(string host, AsyncCardRegisterRequest request, out AsyncCardRegisterResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            // The out values are set before the try block, so every return path leaves them
            // defined.
            result = new AsyncCardRegisterResult();
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            try
            {
                string resultStr = PostHttpResponse(string.Format(AsyncCardRegisteredTemplate, host), Encoding.UTF8.GetBytes(ConvertJson<AsyncCardRegisterRequest>(request)),out  errMsg, out errCode);
                if (string.IsNullOrWhiteSpace(resultStr))
                {
                    // An empty reply gives UserNotFind, and errMsg and errCode stay as the base
                    // post set them.
                    return RegisterCode.UserNotFind;
                }
                result = JsonConvert.DeserializeObject<AsyncCardRegisterResult>(resultStr);
                // The status field is cast to RegisterCode. Any exception, including a JSON
                // failure, is logged and reported as ScreenRegisterFail with errMsg and errCode
                // describing it.
                return (RegisterCode)result.status;
            }
            catch (Exception ex)
            {
                string msg = ex.ToString();
                LogHelper.RecordErrorInfo(msg, "ErrLog.txt", "Log");
                errMsg = ex.Message;
                errCode = PingBossErrorCode.PingBoss_ReturnFail;
                return RegisterCode.ScreenRegisterFail;
            }
        }

        #endregion 异步卡-验证账号权限和异步卡型号

        #region 异步卡-屏体登记关联(绑定)

        /// <summary>
        /// 异步卡-屏体登记关联(绑定)
        /// </summary>
        public RegisterCode BindingAsyncCardWithBkFile(string host, AsyncCardBindingRequest request, out AsyncCardBindingResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            // The post runs outside the try block, so only deserialization failures are mapped to
            // BindingError; an exception from the request itself reaches the caller.
            result = new AsyncCardBindingResult();
            string resultStr = PostHttpResponse(string.Format(AsyncCardBindingTemplate, host), Encoding.UTF8.GetBytes(ConvertJson<AsyncCardBindingRequest>(request)), out errMsg, out errCode);
            if (string.IsNullOrWhiteSpace(resultStr))
            {
                return RegisterCode.UserNotFind;
            }
            try
            {
                result = JsonConvert.DeserializeObject<AsyncCardBindingResult>(resultStr);
                // The whole reply is deserialized and its status is cast to RegisterCode.
                return (RegisterCode)result.status;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                errCode = PingBossErrorCode.PingBoss_BackFile_Bind_ReturnParaError;
                return RegisterCode.BindingError;
            }
        }
        /// <summary>
        /// 异步卡-屏体登记关联(绑定)-利用5.4.3的部分能力上传版本号
        /// </summary>
        public bool BindingAsyncCardWithBkFile_UploadVersion(string host, UploadAsyncCardVersion_Req request, out string message)
        {
            message = "";
            // Sent with PUT, which reports no error details; an empty reply throws.
            string resultStr = PutHttpResponse(string.Format(AsyncCardBindingTemplate_Version, host), Encoding.UTF8.GetBytes(ConvertJson<UploadAsyncCardVersion_Req>(request)));
            if (string.IsNullOrWhiteSpace(resultStr))
            {
                throw new Exception("返回参数为空！");
            }
            try
            {
                // Status 100000 means success. The server message is passed out in both the
                // success and the failure case.
                JObject result = JObject.Parse(resultStr);
                int Id = result.GetValue("status").ToObject<int>();
                message = result.GetValue("message").ToObject<string>();
                if (Id == 100000) return true; else return false;
            }
            catch (Exception ex)
            {
                // Parse errors are rethrown to the caller.
                throw ex;
            }
        }
        #endregion 异步卡-屏体登记关联(绑定)

        #region  连通性检测

        /// <summary>
        /// 连通性检测
        /// </summary>
        /// <returns>请求id</returns>
        public string SyncOnline_Execute(string applicationType, string code, string sid, string mac, string sn, string token, string oid, string uid, string host)
        {
            // sn is the MAC and the serial joined by a literal '+', so mac "AA" and sn "123" give
            // "AA+123".
            JObject obj = new JObject();
            obj.Add("applicationType", applicationType);
            obj.Add("code", code);
            obj.Add("sid", sid);
            obj.Add("sn", $"{mac}+{sn}");
            LogHelper.WriteLog($"【SyncOnline_Execute】 sequenceNo={obj}", "PingBossOnLineCheck");

            // The gateway path is a fixed encoded calrano value, so only the host changes.
            string url = host + "/gateway/apis?calrano=djEvcGluZ2Jvc3MtbWFuYWdlbWVudC1zZXJ2aWNlL2RldmljZS10cm91Ymxlc2hvb3RpbmcvZXhlY3V0ZQ==";
            LogHelper.WriteLog("【SyncOnline_Execute】 url=" + url, "PingBossOnLineCheck");

            // The token goes in the standard Authorization header, while oid and uid go as JSON in
            // a separate securityInfo header.
            var header = new Dictionary<HttpRequestHeader, string>();
            header.Add(HttpRequestHeader.Authorization, token);
            // Only the header names are logged, so the token value stays out of the log.
            LogHelper.WriteLog("【SyncOnline_Execute】 header=" + string.Join(",", header.Keys), "PingBossOnLineCheck");
            var header2 = new Dictionary<string, string>();
            ExecuteHeaderModel eh = new ExecuteHeaderModel() { oid = oid, uid = uid };
            header2.Add("securityInfo", JSONHelper.ToJson(eh));
            LogHelper.WriteLog("【SyncOnline_Execute】 header2=" + JSONHelper.ToJson(header2), "PingBossOnLineCheck");

            // An empty reply gives null; otherwise the top-level sequenceNo is returned for
            // SyncOnline_Single to query with isSyncCard true.
            var responsestr = PostHttpResponse(url, header, Encoding.UTF8.GetBytes(obj.ToString()),header2);
            if (string.IsNullOrWhiteSpace(responsestr))
            {
                return null;
            }
            JObject result = JObject.Parse(responsestr);
            return result.GetValue("sequenceNo").ToObject<string>();
        }

        /// <summary>
        /// 连通性检测
        /// </summary>
        /// <returns>请求id</returns>
        public int ASyncOnline_Execute(string applicationType, string code, string sid, 
            string token, string oid, string uid, string AsyncCheckStr, string host)
        {
            // A different fixed gateway path from SyncOnline_Execute; here the caller supplies the
            // whole body in AsyncCheckStr.
            string url = host + "/gateway/apis?calrano=djEvcGluZ2Jvc3MtbWFuYWdlbWVudC1zZXJ2aWNlL2RldmljZS1hcHAtdHJvdWJsZXNob290aW5nL2V4ZWN1dGU=";
            LogHelper.WriteLog("【ASyncOnline_Execute】 url=" + url, "PingBossOnLineCheck");

            var header = new Dictionary<HttpRequestHeader, string>();
            header.Add(HttpRequestHeader.Authorization, token);
            LogHelper.WriteLog("【ASyncOnline_Execute】 header=" + string.Join(",", header.Keys), "PingBossOnLineCheck");
            var header2 = new Dictionary<string, string>();
            ExecuteHeaderModel eh = new ExecuteHeaderModel() { oid = oid, uid = uid };
            header2.Add("securityInfo", JSONHelper.ToJson(eh));
            LogHelper.WriteLog("【ASyncOnline_Execute】 header2=" + JSONHelper.ToJson(header2), "PingBossOnLineCheck");

            // AsyncCheckStr is sent as the body unchanged, so it must already be in the form the
            // server expects.
            var responsestr = PostHttpResponse(url, header, Encoding.UTF8.GetBytes(AsyncCheckStr), header2);
            if (string.IsNullOrWhiteSpace(responsestr))
            {
                // An empty reply gives 0. Otherwise the whole body must be a bare integer or
                // int.Parse throws; that id is what SyncOnline_Single filters on with isSyncCard
                // false.
                return 0;
            }

            return int.Parse(responsestr);
        }
        /// <summary>
        /// 查询连通性检测结果
        /// </summary>
        public string SyncOnline_Single(string token, string oid, string uid, string sequenceNo, string host,bool isSyncCard,bool isChinese)
        {
            JObject obj = new JObject();
            string tempUrl = "";
            // Chooses the filter field: sequence_no for ids from SyncOnline_Execute, id for ids
            // from ASyncOnline_Execute. The query is already percent-encoded, so
            // "%24filter=sequence_no%20eq%20abc" stands for "$filter=sequence_no eq abc".
            if (isSyncCard)
            {
                tempUrl = "v1/pingboss-management-service/device-troubleshooting/single?%24filter=sequence_no%20eq%20" + sequenceNo;
            }
            else
            {
                tempUrl = "v1/pingboss-management-service/device-troubleshooting/single?%24filter=id%20eq%20" + sequenceNo;
            }
            

            LogHelper.WriteLog("【ASyncOnline_Execute】 tempUrl=" + tempUrl, "PingBossOnLineCheck");
            // The filter path is UTF-8 Base64 encoded into calrano, the same scheme as the other
            // gateway calls.
            var bassReq = Convert.ToBase64String(Encoding.UTF8.GetBytes(tempUrl));
            string url = host + "/gateway/apis?calrano=" + bassReq;
            LogHelper.WriteLog("【ASyncOnline_Execute】 url=" + url, "PingBossOnLineCheck");

            var header = new Dictionary<HttpRequestHeader, string>();
            header.Add(HttpRequestHeader.Authorization, token);
            // Accept-Language picks the language of the result text, "zh-cn" when isChinese is set
            // and "en-us" otherwise.
            header.Add(HttpRequestHeader.AcceptLanguage, isChinese ? "zh-cn" : "en-us");
            LogHelper.WriteLog("【ASyncOnline_Execute】 header=" + string.Join(",", header.Keys), "PingBossOnLineCheck");
            var header2 = new Dictionary<string, string>();
            ExecuteHeaderModel eh = new ExecuteHeaderModel() { oid = oid, uid = uid };
            header2.Add("securityInfo", JSONHelper.ToJson(eh));
            LogHelper.WriteLog("【ASyncOnline_Execute】 header2=" + JSONHelper.ToJson(header2), "PingBossOnLineCheck");

            // The raw reply is returned without parsing, so the caller must handle null, empty and
            // JSON content.
            var responsestr = GetHttpResponse202205(url, header, header2);
            return responsestr;
        }
        #endregion 连通性检测
    }
}
