/*
 * Runs one online-check scene against a device and returns its results as a JSON string. Start
 * loads the scene list from AsyncCard\TCardOnlineCheck.json, picks the scene whose code matches
 * checkType, and runs Executer on a worker task. Executer sends each command's request in turn and
 * waits for its success or error callback before sending the next. Replies to earlier commands are
 * stored in instance fields (resolution, receive-card region info) and become the parameters of
 * later commands. A screenshot reply triggers an FTP download, and once every command has a
 * result, Storage serializes the set into sendCloudData.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using Novc.Platform.DAL.Player.Access;
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.Session;
using Novc.Public.Net.Tcp;
using PingBossMain.OnLineCheck;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PingBossMain.AsyncCard
{
    #region 模型类

    public class AsyncDataCollector
    {
        /// <summary>
        /// Item code of the command now in flight; the Executer loop sets it before queueing, and
        /// the callbacks and Handling read it to label and process the reply.
        /// </summary>
        private string commonResultItemCode = ""; // 公共返回响应Code
        private string snCode = "";

        #region TCard

        // 检索返回分辨率参数
        private string[] resolutionRatio = new[] { "256", "256" };

        #endregion


        /// <summary>
        /// Copied from Start and written into SendCloudData.applicationType.
        /// </summary>
        private int applicationType = 0;

        /// <summary>
        /// Stays empty until Storage has a result for every command, so Start returns an empty
        /// string if that never happens within its wait.
        /// </summary>
        private string sendCloudData = "";
        /// <summary>
        /// Decides in Handling whether a screenshot is uploaded to the cloud host or returned
        /// inline as base64.
        /// </summary>
        private bool online = false;    // 是否是在线

        #region 特殊类型的返回响应信息

        /// <summary>
        /// Set from a 0000-9999 reply in Handling and sent as the request body for 10001-0022 and
        /// 10005-0004; it is still null if no such reply came earlier in the command list.
        /// </summary>
        private ReceiveCardRegionInfo3375 receiveCardRegionInfo3375 = null;

        #endregion


        /// <summary>
        /// Stores the run settings in fields, so each call overwrites the previous run's settings
        /// on this instance.
        /// </summary>
        public string Start(string sn, string checkType, int _applicationType, bool _online)
        {
            snCode = sn;
            applicationType = _applicationType;
            online = _online;

            var filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AsyncCard\\TCardOnlineCheck.json");
            var readText = File.ReadAllText(filePath);
            var t_ = JsonConvert.DeserializeObject<List<SceneData>>(readText);
            // First throws InvalidOperationException when no scene in the file has Code equal to
            // checkType.
            var scene = t_.First(t => t.Code == checkType);

            var task = Task.Factory.StartNew(() => { Executer(scene); });
            // Waits at most 20 seconds in total; after that it returns whatever sendCloudData
            // holds, while the task may still be running.
            task.Wait(20000);

            return sendCloudData;
        }

        private void Executer(SceneData scene)
        {
            // Each callback sets this once, releasing the WaitOne for the current command; it
            // resets itself, so the next command waits afresh.
            var evt = new AutoResetEvent(false);
            var resultData = new ResultData { code = scene.Code };
            var resultItemDataList = new List<ResultItemData>();

            // Runs when the device replies; Handling may rewrite the reply or update fields that
            // later commands read.
            Action<JObject, int> onSuccess = (t, k) =>
                                             {
                                                 try
                                                 {
                                                     var resultItemData = new ResultItemData {
                                                                                                 itemCode = commonResultItemCode,
                                                                                                 itemData = Handling(t)
                                                                                             };
                                                     resultItemDataList.Add(resultItemData);
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogHelper.WriteLog("onSuccess Error : " + ex, "PingBossOnLineCheck_TCard");
                                                     // Adds an entry with no data so the result count
                                                     // still advances and Storage can complete.
                                                     resultItemDataList.Add(new ResultItemData { itemCode = commonResultItemCode });
                                                 }
                                                 finally
                                                 {
                                                     // Called after every reply, but Storage writes
                                                     // output only when each command has an entry.
                                                     Storage(resultItemDataList, scene, resultData);
                                                     evt.Set();
                                                 }
                                             };

            // Wraps the ErrorResult as the item's data; if that conversion throws, no entry is
            // added, so the counts never match and Storage writes nothing.
            Action<ErrorResult, int> onError = (t, k) =>
                                               {
                                                   try
                                                   {
                                                       var resultItemData = new ResultItemData {
                                                                                                   itemCode = commonResultItemCode,
                                                                                                   itemData = JObject.Parse(JSONHelper.ToJson(t))
                                                                                               };
                                                       resultItemDataList.Add(resultItemData);
                                                   }
                                                   catch (Exception ex)
                                                   {
                                                       LogHelper.WriteLog("onError Error : " + ex, "PingBossOnLineCheck_TCard");
                                                   }
                                                   finally
                                                   {
                                                       Storage(resultItemDataList, scene, resultData);
                                                       evt.Set();
                                                   }
                                               };

            foreach (var itemData in scene.Commands)
            {
                // Must be set before the request is queued, because the callbacks use it to know
                // which command they answer.
                commonResultItemCode = itemData.ItemCode;
                // Replaces the configured body for commands whose parameters come from earlier
                // replies.
                itemData.Data = AssemblyScreenShotParameters(itemData);
                var item = itemData.ItemCommand;
                var request = new ObjectRequest<JObject, JObject>(item.What, item.Action, item.Type, 0, itemData.Data, onSuccess, onError);

                var queue = CommonUtils.FetchRequestQueueBy(snCode, LoginType.SetNowLoginType);
                try
                {
                    queue.Add(request);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("foreach Error : " + ex, "PingBossOnLineCheck_TCard");
                    // Skips the wait; this command adds no entry, so Storage will not complete
                    // this run.
                    continue;
                }
                // Allows 20 seconds per command; on timeout the remaining commands are not sent.
                if (!evt.WaitOne(20000))
                {
                    break;
                }
            }
        }


        /// <summary>
        /// Builds the request body: 10001-0013 gets the resolution from an earlier 10001-0011
        /// reply, or 256x256 if none arrived, as a png request; 10001-0022 and 10005-0004 get the
        /// stored region info; all other commands keep their configured data.
        /// </summary>
        private JObject AssemblyScreenShotParameters(ItemData itemData)
        {
            switch (itemData.ItemCode)
            {
                case "10001-0013":
                    var w = new ScreenShotParameter {
                                                        width = Convert.ToInt32(resolutionRatio[0]),
                                                        height = Convert.ToInt32(resolutionRatio[1]),
                                                        type = "png"
                                                    };
                    return JObject.Parse(JSONHelper.ToJson(w));
                case "10001-0022":
                case "10005-0004":
                    return JObject.Parse(JSONHelper.ToJson(receiveCardRegionInfo3375));
                default:
                    return itemData.Data;
            }
        }

        /// <summary>
        /// Takes the last eight characters of the device SN and appends a fixed suffix; an SN
        /// shorter than eight characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private string GetPassword()
        {
            var sn = AsyncDeviceVersion.Instance().getSn();
            int x = sn.Length;
            string userPwd = sn.Substring(x - 8, 8) + "<PASSWORD_SUFFIX>";
            return userPwd;
        }

        /// <summary>
        /// Fetches screenShot, a path on the device's FTP server at its IP and port, into filePath.
        /// </summary>
        public void Download(string UserName, string Password, string filePath, string screenShot)
        {
            string _url_download = "ftp://" + AsyncDeviceVersion.Instance().getIpAdress() + ":" + AsyncDeviceVersion.Instance().getFtpPort();
            LogHelper.WriteLog("Download ftp = " + _url_download, "PingBossOnLineCheck_TCard");
            FileStream outputStream = null;
            FtpWebResponse response = null;
            Stream ftpStream = null;
            try
            {
                // The local file is created or truncated before connecting, so a failed download
                // can leave an empty file behind.
                outputStream = new FileStream(filePath, FileMode.Create);

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(_url_download + screenShot));
                request.Method      = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary   = true;
                request.Credentials = new NetworkCredential(UserName, Password);
                response       = (FtpWebResponse)request.GetResponse();
                ftpStream      = response.GetResponseStream();
                long           cl             = response.ContentLength;
                int            bufferSize     = 2048;
                int            readCount;
                byte[]         buffer         = new byte[bufferSize];
                // Copies in 2048-byte chunks until Read returns 0 at end of stream.
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Download Error : " + ex, "PingBossOnLineCheck_TCard");
                // Logs, then passes the failure to the caller; Handling logs and rethrows it as
                // well.
                throw ex;
            }
            finally
            {
                ftpStream?.Close();
                outputStream?.Close();
                response?.Close();
            }
        }

        /// <summary>
        /// 处理特定 ItemCode 返回值的特殊逻辑
        /// </summary>
        public JObject Handling(JObject t)
        {
            // Chooses the special handling by the command in flight, not by anything in the reply.
            switch (commonResultItemCode)
            {
                case "10001-0011":
                    // Example: value "1920x1080p60" splits on 'p' to "1920x1080", then on 'x' to
                    // ["1920","1080"], which become the screenshot width and height.
                    var resolutionRatio_ = JSONHelper.JsonToEntity<ResolutionRatio>(t.ToString());
                    var value            = resolutionRatio_.value;
                    var parts            = value.Split('p');
                    var size             = parts[0].Split('x');
                    resolutionRatio = size;
                    return t;
                case "0000-9999":
                    try
                    {
                        // A reply that does not parse is logged and ignored, leaving the previous
                        // value in place.
                        receiveCardRegionInfo3375 = JSONHelper.JsonToEntity<ReceiveCardRegionInfo3375>(t.ToString());
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("Handling : 0000-9999 : Error : " + ex, "PingBossOnLineCheck_TCard");
                    }
                    return t;
                case "10001-0013":
                    try
                    {
                        var data_          = JSONHelper.JsonToEntity<ScreenShotPath>(t.ToString());
                        var password       = GetPassword();
                        var screenShotPath = Path.Combine(ConstValue.TEMP_FOLDER, "ScreenShots");
                        var backUpFileSaver = new BackUpFileSaver();
                        // Clears the ScreenShots folder, so only the current capture is kept
                        // there.
                        backUpFileSaver.DirectoryFilesClear(screenShotPath, true);
                        var startTime     = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
                        var toNow         = DateTime.Now;
                        // Milliseconds since the Unix epoch in local time, used as a file name
                        // that differs from one capture to the next.
                        var timeStamp     = (long)(toNow - startTime).TotalMilliseconds;

                        var downPath = screenShotPath +"/" + timeStamp + ".png";
                        Download("admin", password, downPath, data_.path);

                        #region 上传文件到云端，并将返回值赋值给 screenShot 的返回值

                        // Online: uploads the png and returns what the upload reports in data1.
                        if (online)
                        {
                            var uploadFile = new BackupRestoreHttpClient();
                            uploadFile.UpLoadFile(ReportDataHelper.OnLineCheckHost, timeStamp + ".png", downPath, out var data1,
                                                  out var code, out var code1);
                            var temp = JObject.Parse(JSONHelper.ToJson(new SendCloudFileData { data = data1 }));
                            return temp;
                        }

                        #endregion

                        #region 离线使用

                        // Offline: reads the whole file and returns it inline as base64 in the
                        // same data field.
                        FileStream fs = new FileStream(downPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        byte[] bytes = new byte[fs.Length];
                        fs.Read(bytes, 0, (int)fs.Length);
                        fs.Close();
                        var filedata = Convert.ToBase64String(bytes);

                        var temp2 = JObject.Parse(JSONHelper.ToJson(new SendCloudFileData { data = filedata }));
                        return temp2;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog($"[online={online}] Download Error : {ex}", "PingBossOnLineCheck_TCard");
                        // Passes the failure on to onSuccess, which records the item without data.
                        throw ex;
                    }
                default:
                    return t;
            }
        }


        private void Storage(List<ResultItemData> resultItemDataList, SceneData scene, ResultData resultData)
        {
            // Writes output only when the list has one entry per command; until then the call does
            // nothing.
            if (scene.Commands.Count == resultItemDataList.Count)
            {
                resultData.data = resultItemDataList;
                sendCloudData = JsonConvert.SerializeObject(new SendCloudData {
                                                                                 appTroubleshootingExecuteData = resultData,
                                                                                 code = resultData.code,
                                                                                 sn = AsyncDeviceVersion.Instance().RealSN,
                                                                                 applicationType = applicationType
                                                                             });
                LogHelper.WriteLog(sendCloudData, "PingBossOnLineCheck_TCard_" + scene.Code);
                // Also saves the payload as <scene code>.json under the OnLineCheck temp folder.
                LogHelper.RecordInfo_JSON(sendCloudData, scene.Code + ".json", Path.Combine(ConstValue.TEMP_FOLDER, "OnLineCheck"), true);
            }
        }

    }

    #endregion


    #region 返回数据结构

    /// <summary>
    /// Command address read from the scene file; Executer passes What, Action and Type to
    /// ObjectRequest.
    /// </summary>
    public class ItemCommandData
    {
        [JsonProperty("what")]
        public short What { get; set; }

        [JsonProperty("type")]
        public byte Type { get; set; }

        [JsonProperty("action")]
        public byte Action { get; set; }
    }

    /// <summary>
    /// One step of a scene: its item code, the command to send, and an optional request body.
    /// </summary>
    public class ItemData
    {
        [JsonProperty("itemCode")]
        public string ItemCode { get; set; }

        [JsonProperty("itemCommand")]
        public ItemCommandData ItemCommand { get; set; }

        [JsonProperty("data")]
        public JObject Data { get; set; }
    }

    #region 3.3.7.5 特殊的结构体

    /// <summary>
    /// Region info taken from a 0000-9999 reply and resent as the request body for later commands.
    /// </summary>
    public class ReceiveCardRegionInfo3375
    {
        public List<receiveCardRegionInfoResult> receiveCardRegionInfo { get; set; }
    }

    public class receiveCardRegionInfoResult
    {
        public int portIndex { get; set; }
        public int connectIndex { get; set; }
    }

    #endregion

    /// <summary>
    /// One command's result; itemData is null when handling the reply failed.
    /// </summary>
    public class ResultItemData
    {
        public string         itemCode { get; set; }
        public JObject itemData { get; set; }
    }

    public class ResultData
    {
        public string                 code { get; set; }
        public List<ResultItemData>   data { get; set; }
    }

    /// <summary>
    /// A named scene from the config file; Executer runs its Commands in list order.
    /// </summary>
    public class SceneData
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("commands")]
        public List<ItemData> Commands { get; set; }
    }

    /// <summary>
    /// Screenshot request body for 10001-0013.
    /// </summary>
    public class ScreenShotParameter
    {
        public int width { get; set; }
        public int height { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Path of the captured image on the device, used as the FTP download path.
    /// </summary>
    public class ScreenShotPath
    {
        public string path { get; set; }
    }

    public class SendCloudFileData
    {
        public string data { get; set; }
    }

    /// <summary>
    /// Text such as "1920x1080p60" from a 10001-0011 reply, parsed by Handling.
    /// </summary>
    public class ResolutionRatio
    {
        public string value { get; set; }
    }

    /// <summary>
    /// 发送云端的完整数据
    /// </summary>
    public class SendCloudData
    {
        /// <summary>
        /// The scene result, with its code repeated at top level next to the device's real SN.
        /// </summary>
        public ResultData appTroubleshootingExecuteData { get; set; }
        public string code { get; set; }
        public string sn { get; set; }
        public int applicationType { get; set; }
    }

    #endregion


}
