/*
 * Holds process-wide login flags and runs two background workflows. ShenceHelper stamps each event
 * object with a timestamp and the id from ShenceDataConfig.getMac. It posts the batch as
 * gzip-compressed, Base64, URL-encoded form data; if the post fails, it appends the batch to a
 * JSON file under the temp folder, and a later successful post drains that file in chunks.
 * UpgradeDeviceCheck is a singleton whose device table is refreshed by OnDeviceChangeEvent.
 * StartCheck waits for a serial number to appear in that table, connects, logs in, reads the
 * firmware version and reports the outcome through CheckResult as an UpgradeResult.
 * UpgradeResultTransfer relays a parameterless static event.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.MonitorClientManager;
using Newtonsoft.Json;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Drawing.Imaging;
using Evtavo.Platform.DAL.Player.Access.SysOuter;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// All members are static, so every instance sees the same login state. IsLogined and
    /// IsDemoLogined are separate flags, and nothing here keeps them consistent with each other.
    /// </summary>
    public class AsyncDeviceDetail
    {
        public AsyncDeviceDetail()
        {
        }
        /// <summary>
        /// Backing field for LoginedDeviceSn. It is null until a caller assigns it.
        /// </summary>
        private static string loginedDevivceSn;

        //登录设备的sn
        public static string LoginedDeviceSn
        {
            get { return loginedDevivceSn; }
            set { loginedDevivceSn = value; }
        }
        //可读卡已登录
        public static bool IsLogined;

        //可读卡：demo模式已登录(使用demo文件登录)
        public static bool IsDemoLogined;
    }
    /// <summary>
    /// A second, independent set of static state: its LoginedDeviceSn is a different field from the
    /// one in AsyncDeviceDetail, so setting one does not change the other.
    /// </summary>
    public class DeviceDetail
    {
        public DeviceDetail()
        {
        }
        private static string loginedDevivceSn;

        //登录设备的sn
        public static string LoginedDeviceSn
        {
            get { return loginedDevivceSn; }
            set { loginedDevivceSn = value; }
        }
        public static bool IsSyncDevice;
    }
    //++++++++++++神策统计数据+++++++++++++
    public class ShenceHelper
    {
        /// <summary>
        /// 发送神策数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="objList"></param>
        public static void SendMessageBySC(string key,List<object> objList)
        {            
            // Order of work: build the current batch, post it, and only after that succeeds try to
            // post the saved backlog. If the current post fails, the batch is added to the backlog
            // file instead.
            try
            {
                // Milliseconds since the Unix epoch in UTC, for example 1970-01-01 00:00:01 UTC
                // gives 1000. Every event in one call shares this single timestamp.
                TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                long timeReport = Convert.ToInt64(ts.TotalMilliseconds);
                List<object> sdatas = new List<object>();

                foreach (var obj in objList)
                {
                    // Each caller object becomes the properties of one "track" record named by
                    // key. SCModel serializes eventItem under the JSON name "event".
                    var sc = new SCModel()
                    {
                        distinct_id = ShenceDataConfig.Instance().getMac(),
                        time = timeReport,
                        eventItem = key,
                        type = "track",
                        properties = obj
                    };
                    sdatas.Add(sc);
                }

                // An empty objList returns here without sending anything, so the backlog is not
                // drained on such calls.
                if (sdatas.Count <= 0) return;

                string tempPath = Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER, "ShenceData");
                bool haveFile = false;
                // Backlog file path, built with a Windows separator. tempPath is only created on
                // the failure branch below.
                string jString = tempPath + "\\" + "shenceData.json";

                #region 先发送当前的数据
                // Serialized indented with nulls omitted, through iJsonConvert's shared settings.
                string jsonString = iJsonConvert.SerializeObject(sdatas, 1);
                if (sendShenceData(jsonString))
                {
                    //发送当前数据成功则继续发送以前保存的数据
                    if (System.IO.File.Exists(jString))
                    {
                        // ReadJsonObj returns null for an empty file. Returning here leaves the
                        // file in place untouched.
                        var jsonkey = ReadJsonObj(jString);
                        if (jsonkey == null) return;
                        // Backlogs above 50 entries are posted in chunks of 49; smaller ones go in
                        // a single request.
                        if (jsonkey.Count > 50)
                        {
                            int a = 49;
                            bool flag = false;
                            // Deserialized entries are JObject instances, so the dynamic
                            // assignment sets each entry's distinct_id JSON property to the
                            // current id before resending.
                            for (int i = 0; i < jsonkey.Count; i ++)
                            {
                                ((dynamic)jsonkey[i]).distinct_id = ShenceDataConfig.Instance().getMac();
                            }

                            // Take(a).Skip(i) with a = i + 49 gives the chunks [0,49), [49,98),
                            // and so on. The file is deleted only when every chunk gets through;
                            // otherwise the unsent events are written back to it.
                            for (int i = 0; i < jsonkey.Count; i = i + 49)
                            {
                                List<object> cList = new List<object>();
                                cList = jsonkey.Take(a).Skip(i).ToList();
                                a = a + 49;
                                jsonString = iJsonConvert.SerializeObject(cList, 1);
                                flag = sendShenceData(jsonString);
                                if (!flag)
                                {
                                    // Example: with 120 saved events, the chunks are 0–48, 49–97
                                    // and 98–119. If the second chunk fails, i is 49 and the file
                                    // is rewritten with the 71 events from index 49 onward.
                                    File.WriteAllText(jString, iJsonConvert.SerializeObject(jsonkey.Skip(i).ToList(), 1));
                                    break;
                                }
                            }
                            if (flag)
                            {
                                System.IO.File.Delete(jString);
                            }
                        }
                        else
                        {
                            // A failed post here leaves the file unchanged, so the same events are
                            // retried on the next successful call.
                            string jsonString1 = iJsonConvert.SerializeObject(jsonkey, 1);
                            if (sendShenceData(jsonString1))
                            {
                                System.IO.File.Delete(jString);//上传数据成功则删除以前文件
                            }
                        }
                    }
                }
                #endregion

                else  //当前数据发送失败，则保存数据
                {

                    // haveFile is only checked when the directory already existed, since a newly
                    // created directory cannot hold the file.
                    if (!System.IO.Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }
                    else
                    {
                        if (System.IO.File.Exists(jString))
                        {
                            haveFile = true;
                        }
                    }

                    if (haveFile)
                    {
                        // New events are appended after the saved ones, so the file keeps
                        // oldest-first order. Malformed JSON in the file throws inside
                        // ReadJsonObj, and the catch below then drops the current batch.
                        List<object> jsonkey = ReadJsonObj(jString);
                        if (jsonkey != null)
                        {
                            //sdatas为新的数据，合并之前保存的数据
                            for (int i = 0; i < sdatas.Count; i++)
                            {
                                jsonkey.Add(sdatas[i]);
                            }

                            string jsonString1 = iJsonConvert.SerializeObject(jsonkey, 1);
                            File.WriteAllText(jString, jsonString1);
                        }
                        else
                        {
                            // The file exists but is empty, so it is overwritten with just the
                            // current batch.
                            string jsonString2 = iJsonConvert.SerializeObject(sdatas, 1);
                            File.WriteAllText(jString, jsonString2);
                        }
                    }
                    else
                    {
                        string jsonString3 = iJsonConvert.SerializeObject(sdatas, 1);
                        File.WriteAllText(jString, jsonString3);
                    }
                }
            }

            catch (Exception e)
            {
                // Any exception ends the call without a signal to the caller; the string built
                // here is discarded.
                e.ToString();
            }
        }

        /// <summary>
        /// 发送神策数据
        /// </summary>
        /// <param name="jsonString">json数据</param>
        /// <returns></returns>
        private static bool sendShenceData(string jsonString)
        {
            // UTF-8 text is gzip-compressed, Base64-encoded, then URL-encoded so that '+', '/' and
            // '=' survive in the form body.
            string gzip = System.Web.HttpUtility.UrlEncode(GZipHelper.CompressString(jsonString), Encoding.UTF8);
            string code = "gzip=1&data_list=" + gzip;
            string url = "https://ubd.telemetry.example/sa?project=production";
            // The body is plain ASCII at this point. No content type is set on the request.
            var dataString = PostHttpResponse(url, Encoding.Default.GetBytes(code));
            // Success means any non-null response body, including an empty one. PostHttpResponse
            // returns null on every exception.
            if (dataString != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 读取Json格式文件信息
        /// </summary>
        /// <param name="jsonPath">Json文件路径信息</param>
        /// <returns></returns>
        private static string ReadJsonString(string jsonPath)
        {
            // A missing file yields an empty string, which ReadJsonObj turns into null.
            if (!System.IO.File.Exists(jsonPath))
            {
                return string.Empty;
            }
            string jsonString = File.ReadAllText(jsonPath, System.Text.Encoding.UTF8);

            return jsonString;
        }

        public static List<object> ReadJsonObj(string jsonPath)
        {
            string jsonString = ReadJsonString(jsonPath);
            List<object> jsonObject = null;
            // Returns null for a missing or empty file. Invalid JSON makes DeserializeObject throw
            // to the caller.
            if (!string.IsNullOrEmpty(jsonString))
            {
                jsonObject = JsonConvert.DeserializeObject<List<object>>(jsonString);
            }
            return jsonObject;
        }

        //转成Unicode编码格式
        public static string UrlEncode(string str)
        {
            // Unlike HttpUtility.UrlEncode, this encodes every byte, including letters and digits;
            // for example "A" becomes "%41".
            StringBuilder builder = new StringBuilder();
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each UTF-8 byte becomes "%" plus two lowercase hex digits. For
                // example, byte 0x0A becomes "%0a".
                builder.Append("%" + Convert.ToString(bytes[i], 16).PadLeft(2, '0'));
            }
            return builder.ToString();
        }
        /// <summary>
        /// HttpWebRequest.GetResponse raises a WebException for error HTTP statuses as well as
        /// network failures. All of these land in the catch block, so callers only see null.
        /// </summary>
        public static string PostHttpResponse(string url, byte[] contentStream)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                Stream newStream = request.GetRequestStream();
                newStream.Write(contentStream, 0, contentStream.Length);
                newStream.Close();
                WebResponse response = request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string result = sr.ReadToEnd();
                sr.Close();
                response.Close();
                sr.Dispose();
                return result;
            }
            catch (Exception e)
            {
                e.ToString();
                return null;
            }
        }
    }
    #region version upgrade
    /// <summary>
    /// StartCheck fills deviceVersion only on success and failResult only on failure; the other
    /// field stays null.
    /// </summary>
    public class UpgradeResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// 识读卡版本
        /// </summary>
        public string deviceVersion;
        /// <summary>
        /// 失败原因
        /// </summary>
        public string failResult;
    }
    /// <summary>
    /// Singleton reached through GetInstance. Device discovery feeds _dictEquipment through
    /// OnDeviceChangeEvent, and StartCheck reads that table to find the device's IP and to know
    /// when the device has been discovered.
    /// </summary>
    public class UpgradeDeviceCheck
    {
        /// <summary>
        /// 检测结果
        /// </summary>
        public event Action<UpgradeResult> CheckResult;
        /// <summary>
        /// _lockInstance guards only singleton creation. _lockList guards every read and rewrite of
        /// _dictEquipment, except in the four-argument Connect.
        /// </summary>
        private static readonly object _lockInstance = new object();
        private static readonly object _lockList = new object();
        private static UpgradeDeviceCheck _instance = null;
        /// <summary>
        /// Keys are address strings whose text before the first ':' is used as the IP. Values are
        /// matched on FirstSenderSN.
        /// </summary>
        private Dictionary<string, EquipmentInfo> _dictEquipment = new Dictionary<string, EquipmentInfo>();
        /// <summary>
        /// 搜索时间
        /// </summary>
        private int _delaySearchTime = 300000;

        private UpgradeDeviceCheck()
        {

        }
        /// <summary>
        /// 登录设备
        /// </summary>
        /// <param name="sn">设备序列号</param>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        private bool LoginDevice(string sn,string username,string password, Action<LoginResult> resultAction)
        {
            // Returns true as soon as the login call is issued; the real result arrives later
            // through resultAction. False means only that AsyncDeviceLogin.Login threw
            // synchronously, and then no callback runs.
            try
            {
                AsyncDeviceLogin.Login(sn, username, password, (LoginResult result) =>
                {
                    resultAction(result);

                });
                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }

        }
        /// <summary>
        /// 获取识读卡版本号
        /// </summary>
        /// <param name="sn">设备序列号</param>
        /// <returns></returns>
        private bool GetVersion(string sn, Action<GetFirmwareVersionResult> resultAction)
        {
            // Same contract as LoginDevice: true means the request was issued, and the version
            // arrives later through resultAction.
            try
            {
                AsyncDeviceVersionmanager.getFirmwareVersion(sn, (GetFirmwareVersionResult result) =>
                {
                    resultAction(result);

                });

                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }
        /// <summary>
        /// The sender must be an LCTServerMessageProxyAsyncDevice. A failed cast happens before
        /// Clear, so the table is left as it was.
        /// </summary>
        public void OnDeviceChangeEvent(object sender, EventArgs e)
        {
            lock (_lockList)
            {
                try
                {
                    LCTServerMessageProxyAsyncDevice lctServerMessageProxy = (LCTServerMessageProxyAsyncDevice)sender;
                    SystemLogCtrl.Error(string.Format("在线升级：更新设备列表, 设备数量:{0} ", lctServerMessageProxy.OriginalEquipmentTable.Count));
                    // The table is replaced wholesale. If Add throws on a repeated key, the
                    // exception is swallowed and the table stays partly rebuilt.
                    _dictEquipment.Clear();
                    foreach (var tmp in lctServerMessageProxy.OriginalEquipmentTable)
                    {
                        _dictEquipment.Add(tmp.Key, tmp.Value);
                    }
                }
                catch(Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Double-checked locking: the outer check avoids taking the lock once the instance exists,
        /// and the inner check stops two threads from both creating one.
        /// </summary>
        public static UpgradeDeviceCheck GetInstance()
        {
            if (_instance == null)
            {
                lock (_lockInstance)
                {
                    if (_instance == null)
                    {
                        _instance = new UpgradeDeviceCheck();
                    }
                }
            }
            return _instance;
        }
        /// <summary>
        /// 让APP连接
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private bool Connect(string sn)
        {
            // A new connection starts only when LCTSessionManager has no live session for sn. The
            // method returns true either way, without waiting for the connection.
            if (!SessionGroupManager.Instance.LCTSessionManager.IsSessionAlive(sn))
            {
                string ip = string.Empty;
                Int32 port = 16603;
                lock (_lockList)
                {
                    foreach (var tmp in _dictEquipment)
                    {
                        if (tmp.Value.FirstSenderSN == sn)
                        {
                            // If several entries match, the last one wins. If none match, ip stays
                            // empty and ConnectAsync is still called.
                            ip = tmp.Key.Split(':')[0];
                        }
                    }
                }
                SessionGroupManager.Instance.LCTSessionManager.ConnectAsync(sn, new global::Evtavo.Public.Net.Tcp.ConnectionInfo(ip, port, sn));
            }
            return true;
        }
        /// <summary>
        /// 和demo文件一样登录
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="intSn"></param>
        /// <param name="usrName"></param>
        /// <param name="passWd"></param>
        public void Connect(string sn,string intSn, string usrName, string passWd)
        {
            // Each call creates a fresh LoginManager. The table is read here without _lockList,
            // and the IP lookup follows the same rule as the other overload.
            Evtavo.Platform.DAL.Player.Access.SysOuter.LoginManager loginManager = new global::Evtavo.Platform.DAL.Player.Access.SysOuter.LoginManager();
            string ip = string.Empty;
            Int32 port;
            
            foreach (var tmp in _dictEquipment)
            {
                if (tmp.Value.FirstSenderSN == sn)
                {
                    ip = tmp.Key.Split(':')[0];
                }
            }
            port = 16605;
                // Both result callbacks are empty, so the caller learns nothing about the login
                // outcome from this method.
                loginManager.TryLoginSys(sn,intSn, usrName, passWd, global::Evtavo.Platform.DAL.Player.Access.Model.LoginType.Local,
                       ip, port, false, (res) =>
                       {

                       }, (res) =>
                       {

                       }, null);
        }
        /// <summary>
        /// 检测会话是否正常
        /// </summary>
        /// <param name="iniSn"></param>
        /// <returns></returns>
        public bool IsSessionAlive(string iniSn)
        {
            // This check goes through a new LoginManager, not the LCTSessionManager that
            // StartCheck polls.
            Evtavo.Platform.DAL.Player.Access.SysOuter.LoginManager loginManager = new global::Evtavo.Platform.DAL.Player.Access.SysOuter.LoginManager();

            return loginManager.IsSessionAlive(iniSn);
        }
        /// <summary>
        /// 开始检测
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="usrName"></param>
        /// <param name="passWd"></param>
        public void StartCheck(string sn,string usrName,string passWd)
        {
            // Runs in two stages. The first task waits for discovery and returns whether sn was
            // found; the continuation connects, logs in and raises CheckResult. Neither stage
            // blocks the caller.
            Task.Factory.StartNew(() =>
            {
                SystemLogCtrl.Error(string.Format("在线升级：准备开始搜索设备, sn:{0} ", sn));
                //等待搜索到设备
                Thread.Sleep(120000);
                // Despite the name, this flag means the device has not been found yet.
                bool isTimeOut = true;
                int waited = 0;
                while (isTimeOut)
                {
                    lock(_lockList)
                    {
                        foreach (var tmp in _dictEquipment)
                        {
                            if (sn != null && sn == tmp.Value.FirstSenderSN)
                            {
                                isTimeOut = false;
                                SystemLogCtrl.Error(string.Format("在线升级：搜索到设备"));
                                break;
                            }
                        }
                    }
                   
                    // The table is checked once at each 5 s step while waited goes 0, 5000, …
                    // 300000. The device therefore gets about 120 s plus 300 s, 61 checks, before
                    // the task gives up. A null sn never matches, so it always ends here.
                    if (isTimeOut && waited >= _delaySearchTime)
                    {
                        SystemLogCtrl.Error(string.Format("在线升级：未搜索到设备, sn:{0} ", sn));
                        return false;
                    }
                    Thread.Sleep(5000);
                    waited += 5000;

                }
                return true;
            })
            .ContinueWith((Task<bool> a) =>
             {
                 // The "not found" case raises CheckResult and stops before any connection
                 // attempt.
                 if (!a.Result)
                 {
                     UpgradeResult notFound = new UpgradeResult();
                     notFound.isSuccess = false;
                     notFound.failResult = "未搜索到设备";
                     if (CheckResult != null)
                         CheckResult(notFound);
                     return;
                 }
                 //连接
                 Connect(sn);
                 //检测连接
                 bool isConnected = false;
                 // Up to 3 rounds of 240 checks, 500 ms apart (about 120 s per round), with a
                 // fresh Connect after each failed round. Login below runs whether or not a
                 // session came up; isConnected only ends this loop.
                 for (int i = 0; i < 3; i++)
                 {
                     for (int j = 0; j < 240; j++)
                     {
                         if (SessionGroupManager.Instance.LCTSessionManager.IsSessionAlive(sn))
                         {
                             SystemLogCtrl.Error(string.Format("在线升级：sn:{0}在线", sn));
                             isConnected = true;
                             break;
                         }
                         else
                         {
                             SystemLogCtrl.Error(string.Format("在线升级：sn:{0}不在线", sn));
                         }
                         Thread.Sleep(500);
                     }
                     if (isConnected == true)
                         break;

                     // This also runs after the third failed round, so one more Connect is issued
                     // just before the login attempt.
                     Connect(sn);
                     SystemLogCtrl.Error(string.Format("在线升级：登录超时，第{0}次重连，sn:{1}", i + 1, sn));

                 }
                 SystemLogCtrl.Error(string.Format("在线升级：登录sn:{0}, usrname:{1} ", sn, usrName));
                 //登录
                 LoginDevice(sn, usrName, passWd, (LoginResult result) =>
                 {
                     // Exactly one UpgradeResult is raised per path: login failure, version
                     // failure or success. If LoginDevice or GetVersion return false, nothing is
                     // raised.
                     UpgradeResult re = new UpgradeResult();
                     if (result.IsSucess)
                     {
                         //获取版本
                         GetVersion(sn, (GetFirmwareVersionResult getVersionresult) =>
                          {
                              if (getVersionresult.IsSucess)
                              {
                                  re.isSuccess = true;
                                  re.deviceVersion = getVersionresult.TerminalMainVersion;
                                  // Stored in the AsyncDeviceVersion singleton's static field, so
                                  // getVersion returns this value afterwards.
                                  AsyncDeviceVersion.Instance().setVersion(getVersionresult.TerminalMainVersion);
                                  SystemLogCtrl.Error(string.Format("在线升级：获取{0}版本号成功，版本号{1}", sn, getVersionresult.TerminalMainVersion));
                              }
                              else
                              {
                                  re.isSuccess = false;
                                  re.failResult = "获取版本号失败";
                                  SystemLogCtrl.Error(string.Format("在线升级：获取{0}版本号失败，result: {1}", sn, getVersionresult.Description));
                              }

                              // Subscribers run on whichever thread delivers the version callback.
                              if (CheckResult != null)
                                  CheckResult(re);
                          });
                         
                     }
                     else
                     {
                         re.isSuccess = false;
                         re.failResult = result.Description;
                         SystemLogCtrl.Error(string.Format("在线升级：登录sn:{0}失败，result: {1}", sn, result.Description));
                         if (CheckResult != null)
                             CheckResult(re);
                     }
                 });

             });
        }

    }  


    /// <summary>
    /// Static event relay: TransferData raises TransferDataEvent with no arguments when at least
    /// one handler is attached. Handlers stay attached for the life of the process unless removed.
    /// </summary>
    public static class UpgradeResultTransfer
    {
        public static event Action TransferDataEvent;
        public static void TransferData()
        {
            // 激活事件
            if (TransferDataEvent != null)
            {
                TransferDataEvent();
            }
        }
    }   

    #endregion
}
