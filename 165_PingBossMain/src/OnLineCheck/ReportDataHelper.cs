/*
 * Picks the pair of service hosts to use and then sends online-check requests to them.
 * GetRealHostByLocalRecord reads cached server lists and host files from the temp folder, falling
 * back to backup account files or an XML config, and stores its choice in the static fields
 * OnLineCheckHost and OnLineCheckHost_ICare. Post builds a new RestSharp client on
 * OnLineCheckHost_ICare and sends a JSON body without waiting for the reply.
 * CheckScreenHasRegister asks OnLineCheckHost which screen serial numbers are registered. Both
 * read the static fields, so the defaults declared on them apply until GetRealHostByLocalRecord
 * has changed them.
 */
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Monitoring.Common;
using Novc.Platform.DAL.Player.Access;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace PingBossMain.OnLineCheck
{
    public class ReportDataHelper
    {
        /// <summary>
        /// Host for registration checks, read by CheckScreenHasRegister; GetRealHostByLocalRecord
        /// replaces it only when both server lists load and a matching local record exists.
        /// </summary>
        public static string OnLineCheckHost = "https://www.backupservice.example";
        public static string OnLineCheckHost_ICare = "status.monitorservice.example";
        public static string StaticRegisterAccount = "support_user";
        public static string StaticRegisterAccountPwd = "<password>";
        public static string CurCheckMacAddr = "";
        #region 静态客户端方式
        /// <summary>
        /// Shared by every Post call and rebuilt by CreateClient on each one, so it follows the
        /// current value of OnLineCheckHost_ICare.
        /// </summary>
        private static RestSharp.RestClient client;

        /// <summary>
        ///  获取ReportData服务地址
        /// </summary>
        public static void GetRealHostByLocalRecord()
        {
            // Records which selection branch ran, "1-01" or "1-02", for the log in finally; it
            // stays empty when neither branch set a host.
            string step = "";
            try
            {

                #region 从本地获取账户绑定的服务 
                string ServerList_PingBoss_Str = LogHelper.ReadFileContext("ServerList_PingBoss.txt", ConstValue.TEMP_FOLDER);
                LogHelper.WriteLog("本地判断服务节点 ：ServerList_PingBoss_Str:" + ServerList_PingBoss_Str, "PingBossOnLineCheck_Node");
                // Each list holds entries with node and label values; the two lists are later
                // matched to each other by label.
                List<ServerInfo> ServerList_PingBoss = JSONHelper.JsonToEntity<List<ServerInfo>>(ServerList_PingBoss_Str);

                string ServerList_Icare_Str = LogHelper.ReadFileContext("ServerList_ICare.txt", ConstValue.TEMP_FOLDER);
                LogHelper.WriteLog("本地判断服务节点 ：ServerList_ICare:" + ServerList_Icare_Str, "PingBossOnLineCheck_Node");
                List<ServerInfo> ServerList_ICare = JSONHelper.JsonToEntity<List<ServerInfo>>(ServerList_Icare_Str);


                string LocalHost_PingBoss_Str = LogHelper.ReadFileContext("account_backup_Host.txt", ConstValue.TEMP_FOLDER);
                // Line breaks are removed so the host can be matched with Contains against node
                // values in the list.
                LocalHost_PingBoss_Str = LocalHost_PingBoss_Str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
                LogHelper.WriteLog("本地判断服务节点 1：LocalHost_PingBoss_Str:" + LocalHost_PingBoss_Str, "PingBossOnLineCheck_Node");
                if (string.IsNullOrEmpty(LocalHost_PingBoss_Str))
                {
                    // An empty host file falls back to the backup account files; that method
                    // returns "" if none of them has a host.
                    LocalHost_PingBoss_Str = GetPingBossServerAddr();
                    LogHelper.WriteLog("本地判断服务节点 2：LocalHost_PingBoss_Str:" + LocalHost_PingBoss_Str, "PingBossOnLineCheck_Node");

                }
                string LocalHost_ICare_Str = LogHelper.ReadFileContext("account_screenregisted_Host.txt", ConstValue.TEMP_FOLDER);
                LocalHost_ICare_Str = LocalHost_ICare_Str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");

                LogHelper.WriteLog("本地判断服务节点 1：LocalHost_ICare_Str:" + LocalHost_ICare_Str, "PingBossOnLineCheck_Node");
                if (string.IsNullOrEmpty(LocalHost_ICare_Str))
                {
                    // An empty host file falls back to the XML config, cleaned of line breaks in
                    // the same way as the file value.
                    LocalHost_ICare_Str = GetICareServerAddr().Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
                    LogHelper.WriteLog("本地判断服务节点 2：LocalHost_ICare_Str:" + LocalHost_ICare_Str, "PingBossOnLineCheck_Node");

                }

                #endregion



                //后台服务是否配置
                if (ServerList_PingBoss != null && ServerList_PingBoss.Count > 0 &&
                    ServerList_ICare != null && ServerList_ICare.Count > 0)
                {
                    //1-从本地获取账户绑定的服务 
                    if (!string.IsNullOrEmpty(LocalHost_PingBoss_Str))//优先使用 PINGBOSS 云服务 
                    {
                        // The first host is preferred: it is used as is, and its partner is found
                        // through a shared label. For example, local host "hostA" matches the
                        // first node containing "hostA" with label "L1", and the node of the first
                        // second-list entry labelled "L1" becomes OnLineCheckHost_ICare.
                        step = "1-01";
                        OnLineCheckHost = LocalHost_PingBoss_Str;
                        var needtmp = ServerList_PingBoss.Where(m => m.node.Contains(LocalHost_PingBoss_Str)).FirstOrDefault();
                        var temp = ServerList_ICare.Where(m => m.label.Equals(needtmp.label)).FirstOrDefault();
                        if (temp != null)
                            OnLineCheckHost_ICare = temp.node;
                    }
                    else if (!string.IsNullOrEmpty(LocalHost_ICare_Str))
                    {
                        // Mirror of the branch above, used only when no first host was found: the
                        // second host is set directly and the first is taken from the entry with
                        // the same label.
                        step = "1-02";
                        OnLineCheckHost_ICare = LocalHost_ICare_Str;
                        var needtmp = ServerList_ICare.Where(m => m.node.Contains(LocalHost_ICare_Str)).FirstOrDefault();
                        var temp = ServerList_PingBoss.Where(m => m.label.Equals(needtmp.label)).FirstOrDefault();
                        if (temp != null)
                            OnLineCheckHost = temp.node;
                    }

                }
                else if (ServerList_PingBoss != null && ServerList_PingBoss.Count > 0)
                {
                    // In this branch and the two below, only a log line is written and both host
                    // fields keep their earlier values.
                    LogHelper.WriteLog("本地判断服务节点 【2】：", "PingBossOnLineCheck_Node");
                }
                else if (ServerList_ICare != null && ServerList_ICare.Count > 0)
                {
                    LogHelper.WriteLog("本地判断服务节点 【3】：", "PingBossOnLineCheck_Node");
                }
                else
                {
                    LogHelper.WriteLog("本地判断服务节点 【4】：", "PingBossOnLineCheck_Node");
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the selection here, including one from loading the XML in
                // GetICareServerAddr, which is not caught there; fields assigned before the throw
                // keep their new values.
                LogHelper.WriteLog("本地判断服务节点异常 ：Error:" + JSONHelper.ToJson(ex), "PingBossOnLineCheck_Node");
            }
            finally
            {
                // Runs after success or failure, so the log always shows the hosts that later
                // calls will use.
                LogHelper.WriteLog("本地判断服务节点 ：最终结果【" + step + "】:OnLineCheckHost=" + OnLineCheckHost
                      + "，OnLineCheckHost_ICare=" + OnLineCheckHost_ICare, "PingBossOnLineCheck_Node");
            }



        }


        /// <summary>
        /// 从备份文件中查找
        /// </summary>
        /// <returns></returns>
        private static string GetPingBossServerAddr()
        {
            string host = "";
            try
            {
                try
                {
                    // Files are tried in order: care_account, then asynccare_account, then the
                    // offline binding file; the first one that yields a host wins.
                    string filepath = Path.Combine(ConstValue.TEMP_FOLDER, "care_account");
                    if (File.Exists(filepath))
                    {
                        string[] lines = File.ReadAllLines(filepath);
                        if (lines != null && lines.Length > 2)
                        {
                            // The host is the third line (index 2); a file with two lines or fewer
                            // is skipped.
                            host = lines[2];
                            return host;
                        }
                    }

                    filepath = Path.Combine(ConstValue.TEMP_FOLDER, "asynccare_account");
                    if (File.Exists(filepath))
                    {
                        string[] lines = File.ReadAllLines(filepath);
                        if (lines != null && lines.Length > 2)
                        {
                            host = lines[2];
                            return host;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("本地判断服务节点异常【保存备份文件】 ：Error:" + JSONHelper.ToJson(ex), "PingBossOnLineCheck_Node");
                }

                // Kept in its own try so that an error reading the first two files does not stop
                // the offline binding file from being tried.
                try
                {

                    string tempPath = Path.Combine(ConstValue.TEMP_FOLDER, "offline-data-backup");
                    string filepath = Path.Combine(tempPath, "account_offline_binding");
                    if (File.Exists(filepath))
                    {
                        string[] lines = File.ReadAllLines(filepath);
                        // Unlike the files above, this one is used only when it has exactly three
                        // lines.
                        if (lines != null && lines.Length == 3)
                        {
                            host = lines[2];
                            return host;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("本地判断服务节点异常【延时备份】 ：Error:" + JSONHelper.ToJson(ex), "PingBossOnLineCheck_Node");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("本地判断服务节点异常 ：Error:" + JSONHelper.ToJson(ex), "PingBossOnLineCheck_Node");
            }

            // "" when no file gave a host.
            return host;
        }

        /// <summary>
        /// 从配置文件中查找
        /// </summary>
        /// <returns></returns>
        private static string GetICareServerAddr()
        {
            string host = "";
            XmlDocument xmlDoc = new XmlDocument();
            string filePath = ConstValue.CONFIG_FOLDER + @"Monitoring\ICareConfig.xml";
            // An absent config file gives "" so the host selection can still use the other host.
            if (!File.Exists(filePath))
            {
                return host;
            }
            xmlDoc.Load(filePath);
            // A missing NovaCareServerAddr element leaves the result as "".
            XmlNode deviceNode = xmlDoc.SelectSingleNode("ICareConfig/NovaCareServerAddr");
            XmlElement deviceElement = (XmlElement)deviceNode;
            if (deviceElement != null)
            {
                host = deviceElement.InnerText;
            }
            return host;
        }

        /// <summary>
        /// 创建客户端
        /// </summary> 
        private static void CreateClient()
        {
            // Built from the host chosen at this moment, so a later change to
            // OnLineCheckHost_ICare affects only later Post calls.
            client = new RestSharp.RestClient(string.Format("http://{0}", OnLineCheckHost_ICare));
            client.MaxRedirects = 153; //设置最大跳转次数
            client.Timeout = 1000 * 30;
        }
        /// <summary>
        /// 发送POST请求
        /// </summary>  
        /// <param name="resource"></param>
        /// <param name="body"></param>  
        /// <param name="responseHandler"></param>   
        /// <returns></returns>
        public static bool Post(string resource, object body, Action<IRestResponse> responseHandler, int timeOut = 60, string logFileName = "PingBossOnLineCheck")
        {
            try
            {
                CreateClient();
                if (client == null)
                {
                    return false;
                }
                RestSharp.RestRequest rsRequest = new RestRequest(resource, Method.POST);
                // RestSharp reads this timeout as milliseconds, so the timeOut parameter (seconds)
                // is converted; it overrides the 30 s client timeout.
                rsRequest.Timeout = timeOut * 1000;
                rsRequest.RequestFormat = DataFormat.Json;
                rsRequest.AddHeader("EnablingCompression", "1");
                rsRequest.AddBody(body);

                // ExecuteAsync returns at once, and the callback runs when the response arrives or
                // the request fails.
                client.ExecuteAsync(rsRequest, response =>
                {
                    try
                    {
                        string resStr = string.Format("State:{0},Content:{1}", response.StatusCode, response.Content);               
                        // Offline-state responses are logged with the full URL; the empty catch
                        // keeps a logging failure from skipping the handler call below.
                        if (RestFulStateVerify.IsOffLineState(response))
                        {
                            var msg = string.Format("{0},{1},{2}", "InnerPost-ErrorCode", GetAllUrl(resource, client.BaseUrl.ToString()), resStr);
                            LogHelper.WriteLog("Error:IsOffLineState:resStr:" + msg, logFileName);
                        }

                    }
                    catch { }

                    // The handler gets the response when its state is valid and null when it is
                    // offline; it is not called at all if the response itself is null.
                    if (!RestFulStateVerify.IsOffLineState(response))//不是无效状态
                    {
                        if (responseHandler != null && response != null)
                        {
                            responseHandler(response);
                        }
                    }
                    else
                    {
                        if (responseHandler != null && response != null)
                        {
                            responseHandler(null);
                        }
                    }
                }
                );
                // True means only that the request was queued, not that the server accepted it;
                // the outcome reaches the caller through responseHandler.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Error:" + ex.ToString(), logFileName);
                return false;
            }

        }

        private static string GetAllUrl(string url, string baseurl)
        {
            return baseurl + "/" + url;
        }





        /// <summary>
        /// 屏体是否已注册
        /// </summary>
        /// <param name="snList"></param>  
        /// <param name="errCode"></param>
        /// <returns></returns>
        public static bool CheckScreenHasRegister(List<string> snList, out string macInfo, out string errMsg, out PingBossErrorCode errCode)
        {
            // Outputs are set first so every return path, including the exception path, leaves
            // them defined.
            macInfo = "";
            errMsg = "";
            errCode = default(PingBossErrorCode);
            try
            {
                //组织屏体信息                
                string screenStr = "";
                foreach (var item in snList)
                {
                    // For the list ["A","B"] this builds ,"A","B" and the next line gives
                    // ["A","B"]. An empty list makes Substring(1) throw, and the catch below then
                    // returns false.
                    screenStr += ",\"" + item + "\"";
                }
                screenStr = "[" + screenStr.Substring(1) + "]";
                LogHelper.WriteLog("屏体是否已注册：screenStr =" + JSONHelper.ToJson(screenStr), "PingBossOnLineCheck");

                //执行检测
                BackupRestoreHttpClient backupClient = new BackupRestoreHttpClient();
                // Sorted by sn; the lookup below scans the whole list for each serial number, so
                // the order does not affect the result.
                List<BackUpFileCheckExistInfo> hasRegistedDevice = backupClient.GetHasRegistedScrrenInfoBySN(OnLineCheckHost, screenStr, out errMsg, out errCode, "PingBossOnLineCheck_CheckRegister").OrderBy(t => t.sn).ToList();
                LogHelper.WriteLog("已注册屏体信息 ：hasRegistedDevice =" + JSONHelper.ToJson(hasRegistedDevice), "PingBossOnLineCheck");
                if (hasRegistedDevice != null && hasRegistedDevice.Count > 0)
                {
                    foreach (var sn in snList)
                    {
                        // True is returned only if every serial number in snList appears in the
                        // reply; the first one missing returns false at once.
                        bool isRegisted = false;
                        foreach (var item in hasRegistedDevice)
                        {
                            if (sn.Equals(item.sn))
                            {
                                // Overwritten for each matched serial number, so on success
                                // macInfo holds the mac of the last entry in snList.
                                macInfo = item.mac;
                                isRegisted = true;
                                break;
                            }
                        }
                        if (isRegisted == false) //必须全部注册了
                        {
                            return false; //返回false
                        }
                    }
                    return true;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("[屏体是否已注册] CheckScreenHasRegister:Error：" + ex.ToString(), "PingBossOnLineCheck");
            }
            // Reached on an empty reply or an exception; errMsg and errCode then hold whatever the
            // query set, or their initial values.
            return false;
        }
        #endregion
    }
}
