/*
 * Runs the second step of the online diagnosis. On load it applies the language resources and
 * calls StartOnlineCheck. That method works on a background task: it checks that the screen is
 * registered (saving and uploading an oscfg file when it is not), logs in, sends the card data to
 * the server and polls for the diagnosis result. Sync and async cards take separate branches but
 * share the login, WaitCheckResult and the outcome handlers. Progress reaches the UI through
 * RefreshProcess, and a run ends in OnlineCheckSuccess, which opens the step-3 result form, or
 * OnlineCheckFaile, which shows the error and offers a retry. The static fields ServerProxy,
 * SelectCom, isAsyncCard and curFaultSelected are read without checks, so they must be set before
 * the form loads.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.Control;
using Nova.Control.Panel;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using PingBossMain.AsyncCard;
using PingBossMain.Properties;
using PingBossMain.SyncCard;
using ProgressControls;
using RestSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PingBossMain.OnLineCheck
{
    /// <summary>
    /// Progress window for one diagnosis run; it hides itself while the result form is open and
    /// reappears only when that form returns DialogResult.Yes.
    /// </summary>
    public class FrmOnLineCheck_Step2_StartLoading : Form
    {
        #region 控件
        private Nova.Control.CrystalButton btnClose;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRefreshMessage;
        private System.Windows.Forms.PictureBox picFaile;
        private System.Windows.Forms.Label lblFaieMessage;
        private Nova.Control.Panel.SeperatePanel seperatePanel3;
        private Nova.Control.Panel.SeperatePanel seperatePanel4;
        private Nova.Control.CrystalButton btnTryAgain;
        private System.Windows.Forms.PictureBox picRefresh;
        private ProgressControls.ProgressIndicator picLoading;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblPartInfo;
        private System.Windows.Forms.Label lblPartProcess;
        private System.Windows.Forms.Label lblPartWait;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 变量和属性

        /// <summary>
        /// Source of the equipment table; StartOnlineCheck and OnlineCheckFaile read
        /// EquipmentTable[SelectCom].FirstSenderSN from it.
        /// </summary>
        public static ILCTServerBaseProxy ServerProxy = null;

        /// <summary>
        /// 当前选择的设备唯一识别码
        /// </summary>
        public static string SelectCom = "";

        // 是否是异步卡
        public static bool isAsyncCard = false;

        /// <summary>
        /// Filled by the login in StartOnlineCheck and read later by WaitCheckResult for the token,
        /// oid and uid, so the login must come before any polling.
        /// </summary>
        private SyveTra.GigabitSystem.CloudServerManager.LoginResult LoginResult = null;
        /// <summary>
        /// Filled as an out parameter by GetSyncModel_BalckScreen on each sync run; UploadCheckData
        /// then rewrites each sn in place.
        /// </summary>
        List<SyncCardOnlineModel> onlineModelList = new List<SyncCardOnlineModel>();
        OnLineCheckCfg checkModel = new OnLineCheckCfg();
        /// <summary>
        /// Holds the last parsed server result; OnlineCheckSuccess passes it to the step-3 form.
        /// </summary>
        CheckResultModel checkResultModel = new CheckResultModel();

        /// <summary>
        /// Key is the rule id sent to the server and used in every log line; Value is the fallback
        /// name in GetFaultShenCeName. A null value here makes the background task fail at its
        /// first log line.
        /// </summary>
        public static FaultModel curFaultSelected = null;

        /// <summary>
        /// Window position saved before hiding, so the result form can open in the same place and
        /// this form can be restored there on retry.
        /// </summary>
        public static int TopNew = 0;
        public static int LeftNew = 0; 
        #endregion

        /// <summary>
        /// Retry budget for oscfg saving; CheckScreenHasResisterWithSsaveOscfgFile resets it to 3
        /// on every call.
        /// </summary>
        int TestMoreCount = 3;

        #region 初始化
        public FrmOnLineCheck_Step2_StartLoading()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Resets the progress UI, applies language resources, then starts the check; anything that
        /// throws here is reported as onlineCheckLoadError.
        /// </summary>
        private void FrmOnLineCheck_Step2_StartLoading_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the failure widgets, which the designer leaves visible, and starts the
                // spinner before any work is queued.
                lblPartProcess.Text = "0%";
                picFaile.Visible = false;
                lblFaieMessage.Visible = false;
                btnTryAgain.Visible = false;
                picLoading.AnimationSpeed = 50;
                picLoading.Start();
                System.Windows.Forms.Application.DoEvents();

                #region 设置多语言
                try
                {
                    // Builds the resource path from the language code, e.g. LangType "zh-CN" gives
                    // BaseDirectory\Lang\zh-CN\AllPingBoss2022.zh-CN.resources.
                    string dirPath = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
                    string currentLangType = dirPath + ConstValue.LangType + "\\";
                    string multiLanguageFile = currentLangType + "AllPingBoss2022." + ConstValue.LangType + ".resources";

                    MultiLanguageUtils.UpdateLanguage(multiLanguageFile, this);
                    System.Windows.Forms.Application.DoEvents();

                    LogHelper.WriteLog("【在线诊断】FrmOnLineCheck_Step2_StartLoading_Load - 多语言 - 加载结束", "PingBossOnLineCheck");
                }
                catch (Exception ex)
                {
                    // A language failure is only logged; the diagnosis still starts with the
                    // designer texts.
                    LogHelper.WriteLog($"【在线诊断】FrmOnLineCheck_Step2_StartLoading_Load - 多语言 - Error：{ex}", "PingBossOnLineCheck");
                } 
                #endregion

                // Returns as soon as the background task is queued, so the log line below runs
                // before the diagnosis finishes.
                StartOnlineCheck();

                LogHelper.WriteLog("【在线诊断】FrmOnLineCheck_Step2_StartLoading_Load - 已启动在线诊断，流程开始", "PingBossOnLineCheck");
            }
            catch (Exception ex)
            {
                // Any exception during load is reported as onlineCheckLoadError.
                OnlineCheckFaile("读取屏体信息失败，请重试", "初始化", PingBossErrorCode.onlineCheckLoadError);
                LogHelper.WriteLog($"【在线诊断】FrmOnLineCheck_Step2_StartLoading_Load Error：{ex}", "PingBossOnLineCheck");
            }
        }
        #endregion

        #region 在线检测核心方法
        /// <summary>
        /// Drives one diagnosis run. The percentages shown are 1, 2, 8 and 10, then 20 to 50 by
        /// branch, and after that 50 to 99 while polling. Each failing step calls OnlineCheckFaile
        /// with its own step text and error code and returns, so every later step is skipped.
        /// </summary>
        private void StartOnlineCheck()
        {
            // 1、开始新开始读屏体信息
            RefreshProcess(1);
            // Runs on a pool thread; controls are only touched through RefreshProcess and the
            // BeginInvoke calls in the outcome handlers.
            Task.Factory.StartNew(() =>
            {
                try
                {              
                    // 后台开始读屏体信息
                    string macAddr = "";
                    // Fixed pauses before and between the first steps let the progress label show
                    // its early values.
                    CustomTransform.Delay(2000, 5);
                    RefreshProcess(2);

                    BackupRestoreHttpClient backupRestoreHttpClient = new BackupRestoreHttpClient();
                    string filePath = Path.Combine(ConstValue.TEMP_FOLDER, @"OnLineCheck\offlinedata");

                    // The sender SN is looked up in the equipment table even for async cards; the
                    // async branch then replaces it with RealSN.
                    string firstSendSN = FrmOnLineCheck_Step2_StartLoading.ServerProxy.EquipmentTable[SelectCom].FirstSenderSN;
                    if (FrmOnLineCheck_Step2_StartLoading.isAsyncCard)
                    {
                        firstSendSN = AsyncDeviceVersion.Instance().RealSN;
                    }

                    CustomTransform.Delay(3 * 1000, 5);
                    RefreshProcess(8);
                    string errCheckMsg = "";
                    PingBossErrorCode errorCheckCode;
                    // The error text and code this call fills are not used; a false result is
                    // always reported as onlineCheckRegisterError. The call can also reset
                    // OnLineCheckHost, which the login below reads, so it must run first.
                    if (!CheckScreenHasResisterWithSsaveOscfgFile(firstSendSN, filePath, false, out macAddr, out errCheckMsg, out errorCheckCode))
                    {
                        OnlineCheckFaile("读取屏体信息失败，请重试", "检查是否已注册并保存oscfg文件", PingBossErrorCode.onlineCheckRegisterError);
                        return;
                    }

                    RefreshProcess(10);
                    string errMsg = "";
                    PingBossErrorCode errCode;
                    // A null result means the login failed; on success the result is kept in the
                    // field for WaitCheckResult.
                    LoginResult = backupRestoreHttpClient.Login(ReportDataHelper.StaticRegisterAccount, ReportDataHelper.StaticRegisterAccountPwd, ReportDataHelper.OnLineCheckHost, out errMsg, out errCode);
                    if (LoginResult == null)
                    {
                        OnlineCheckFaile("读取屏体信息失败，请重试", "账户登录", PingBossErrorCode.onlineLoginError);
                        return;
                    }
                    LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】登录结果：uid={LoginResult.calrano_user.uid}", "PingBossOnLineCheck");

                    // 由于云诊断接口文档有问题，导致接口调用需要做特殊处理
                    if (!FrmOnLineCheck_Step2_StartLoading.isAsyncCard)
                    {
                        // 同步卡
                        RefreshProcess(20);
                        onlineModelList = new List<SyncCardOnlineModel>();
                        // Returns the check config and, through the out parameter, the per-node
                        // data to upload; an empty or null list stops the run.
                        checkModel = OnLineCheckCfg_SyncCardArgs.GetSyncModel_BalckScreen(curFaultSelected.Key, curFaultSelected.Value, out onlineModelList, firstSendSN, false);

                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 checkModel={JSONHelper.ToJson(checkModel)}", "PingBossOnLineCheck");
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 onlineModelList={JSONHelper.ToJson(onlineModelList)}", "PingBossOnLineCheck");

                        if (onlineModelList == null || onlineModelList.Count == 0)
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "获取数据失败", PingBossErrorCode.onlineSyncCollectDataError);
                            return;
                        }

                        RefreshProcess(30);
                        // Taken before UploadCheckData adds the MAC prefix, so the execute request
                        // and WaitCheckResult get the bare SN.
                        string sn = onlineModelList[0].sn;

                        // Uses the MAC returned by the registration check, or the local MAC when
                        // that is empty; UploadCheckData reads the value back as the SN prefix.
                        ReportDataHelper.CurCheckMacAddr = string.IsNullOrEmpty(macAddr) ? ShenceDataConfig.Instance().getMac() : macAddr;
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 最终使用的MAC={ReportDataHelper.CurCheckMacAddr},已注册MAC={macAddr}," +
                            $"当前设备MAC={ShenceDataConfig.Instance().getMac()},", "PingBossOnLineCheck");

                        //生成流水号
                        string sequenceNo = backupRestoreHttpClient.SyncOnline_Execute("4", curFaultSelected.Key, "0", ReportDataHelper.CurCheckMacAddr, sn, LoginResult.Token, LoginResult.calrano_user.oid, LoginResult.calrano_user.uid, ReportDataHelper.OnLineCheckHost);
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 sequenceNo={sequenceNo}", "PingBossOnLineCheck");
                        // An empty sequence number means the server did not open a check; nothing
                        // is uploaded in that case.
                        if (string.IsNullOrEmpty(sequenceNo))
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "获取服务端检测流水号", PingBossErrorCode.onlineSyncExecuteError);
                            return;
                        }

                        RefreshProcess(40);
                        // The sequence number ties the uploaded data to the check opened by
                        // SyncOnline_Execute, so the upload must come after it.
                        if (!UploadCheckData(sequenceNo))
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "上报数据 ", PingBossErrorCode.onlineSyncReportDataError);
                            return;
                        }


                        RefreshProcess(50);
                        // Polls with the sync flag set, which selects the sync form of the result
                        // request.
                        if (!WaitCheckResult(sn, sequenceNo, true))
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "等待诊断结果", PingBossErrorCode.onlineSyncCheckResultError);
                            return;
                        }

                        OnlineCheckSuccess();
                    }
                    else
                    {
                        // 异步卡数据采集
                        RefreshProcess(20);
                        // The async branch uses the device SN from AsyncDeviceVersion rather than
                        // the sender SN computed above.
                        string sn = AsyncDeviceVersion.Instance().getSn();

                        // 0、数据采集
                        AsyncDataCollector asyncDataCollector = new AsyncDataCollector();
                        // The collector returns the collected data as a string, which is sent
                        // whole in the execute request; null or empty counts as a collection
                        // failure.
                        string checkResultStr = asyncDataCollector.Start(sn, curFaultSelected.Key, 4, true);
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 异步卡采集数据 checkResultStr={checkResultStr}", "PingBossOnLineCheck");

                        if (string.IsNullOrEmpty(checkResultStr))
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "获取数据失败", PingBossErrorCode.onlineAsyncCollectDataError);
                            return;
                        }

                        RefreshProcess(40);
                        // Here the server returns a numeric sequence number, and any value below 1
                        // counts as failure.
                        int sequenceNo = backupRestoreHttpClient.ASyncOnline_Execute("4", curFaultSelected.Key, "0",
                             LoginResult.Token, LoginResult.calrano_user.oid, LoginResult.calrano_user.uid, checkResultStr, ReportDataHelper.OnLineCheckHost);
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 sequenceNo={sequenceNo}", "PingBossOnLineCheck");
                        if (sequenceNo < 1)
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "获取服务端检测流水号", PingBossErrorCode.onlineAsyncyncExecuteError);
                            return;
                        }

                        RefreshProcess(50);
                        // Converted to text so the same polling method serves both card types.
                        if (!WaitCheckResult(sn, sequenceNo.ToString(), false))
                        {
                            OnlineCheckFaile("读取屏体信息失败，请重试", "等待诊断结果", PingBossErrorCode.onlineAsyncyncCheckResultError);
                            return;
                        }

                        OnlineCheckSuccess();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the task, including the timeout thrown while saving the
                    // oscfg file, ends here with onlineOtherError and the full exception text as
                    // the step message.
                    OnlineCheckFaile("读取屏体信息失败，请重试", ex.ToString(), PingBossErrorCode.onlineOtherError);
                }
            });
        }
  
        /// <summary>
        /// Sends onlineModelList to api/index/reportdata under the given sequence number. It
        /// returns false only if building or posting throws, and the result does not depend on the
        /// response given to the callback.
        /// </summary>
        private bool UploadCheckData(string sequenceNo)
        {
            try
            {
                //在sn前加mac地址，以保障sn的唯一性
                foreach (SyncCardOnlineModel model in onlineModelList)
                {
                    // Prefixes in place, e.g. MAC "AA-BB" and sn "X1" give "AA-BB+X1". A retry
                    // refills the list before this runs, so each run adds the prefix once.
                    model.sn = ReportDataHelper.CurCheckMacAddr + "+" + model.sn;
                }

                // Milliseconds since the Unix epoch in UTC.
                TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                long timestamp = Convert.ToInt64(ts.TotalMilliseconds);

                // The top-level sn is the first item after prefixing, so it matches the data
                // items.
                var param = new
                {
                    sn = onlineModelList[0].sn,
                    type = 1,
                    timestamp = timestamp,
                    sequenceNo = sequenceNo,                  
                    data = onlineModelList,
                    lctversion = ShenceDataConfig.Instance().getLCTVersion()

                };

                LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 api/index/reportdata 上报数据：{param}", "PingBossOnLineCheck");

                // The callback only logs; 60 and the log name are passed through to
                // ReportDataHelper.Post.
                ReportDataHelper.Post("api/index/reportdata", param, (response) =>
                {
                    try
                    {
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 api/index/reportdata 结束", "PingBossOnLineCheck");
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】 api/index/reportdata Error:{ex}", "PingBossOnLineCheck");
                    }
                }, 60, "PingBossOnLineCheck");

                // Reaching this line means Post returned without throwing.
                bool result = true;
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("[上报数据] UploadCheckData:Error：" + ex, "PingBossOnLineCheck");
            }
            return false;
        }

        /// <summary>
        /// 等待诊断结果返回
        /// </summary>
        /// <param name="sequenceNo"></param>
        /// <returns></returns>
        private bool WaitCheckResult(string sn, string sequenceNo, bool isSyncCard)
        {
            // Up to 6 polls with a 5000 ms delay after each, so roughly 30 s of waiting before the
            // run gives up.
            int maxCount = 6;
            int waitTime = 5;

            // The test increments first, so i runs 1 to 6 inside the body and gives the "(i/6)"
            // count in the error log.
            for (int i = 0; i++ < maxCount;)
            {
                try
                {
                    BackupRestoreHttpClient backupRestoreHttpClient = new BackupRestoreHttpClient();


                    // The last flag asks for the Chinese form of the result when the UI language
                    // is zh-CN.
                    string resultStr = backupRestoreHttpClient.SyncOnline_Single(LoginResult.Token, LoginResult.calrano_user.oid, LoginResult.calrano_user.uid, sequenceNo, ReportDataHelper.OnLineCheckHost, isSyncCard, ConstValue.LangType == "zh-CN");



                    LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】【{(isSyncCard ? "同步卡" : "异步卡")}】 resultStr={resultStr}", "PingBossOnLineCheck");
                    // Moves the progress from 50% toward 99%, e.g. i = 3 gives step 0.5 and shows
                    // 75%.
                    RefreshProcess(50, Convert.ToDouble(i) / Convert.ToDouble(maxCount));

                    // Status "2" is the only value treated as finished. A null or non-JSON
                    // response throws, is logged below, and the loop still waits and tries again.
                    checkResultModel = JObject.Parse(resultStr).ToObject<CheckResultModel>();
                    if (checkResultModel != null && checkResultModel.status.Equals("2"))
                    {
                        LogHelper.WriteLog($"【在线 {curFaultSelected.Key}】【{(isSyncCard ? "同步卡" : "异步卡")}】 checkResultModel={JSONHelper.ToJson(checkResultModel)}", "PingBossOnLineCheck");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog($"[等待结果:({i}/{maxCount})] WaitCheckResult:Error：{ex}", "PingBossOnLineCheck");
                }
                // The delay also runs after a failed attempt, so an error cannot turn the loop
                // into a tight retry.
                CustomTransform.Delay(waitTime * 1000, 5);
            }
            return false;
        }

        /// <summary>
        /// 刷新当前进度
        /// </summary>
        /// <param name="process"></param>
        private void RefreshProcess(int process, double step = 0)
        {
            // Queues the update on the UI thread and returns at once, so several calls in a row
            // are applied in order but later than the worker's progress.
            this.BeginInvoke(new Action(() =>
            {
                if (step == 0)
                {
                    lblPartProcess.Text = $"{process}%";
                }
                else
                {
                    // Maps the polling fraction onto the upper half, 50 + 50 × step; step 1.0
                    // would give 100, which is shown as 99 so the label never reaches 100% before
                    // the result form opens.
                    process = (int)(50 + 50 * step);
                    lblPartProcess.Text = $"{(process >= 100 ? 99 : process)}%";
                }

                System.Windows.Forms.Application.DoEvents();
            }));
        }

        /// <summary>
        /// 在线检测成功
        /// </summary>
        void OnlineCheckSuccess()
        {
            // 传神策数据
            Hashtable table = new Hashtable();
            // Reports the outcome under the rule's statistics name with an empty reason.
            table.Add("result", "成功");
            table.Add("reason", "");

            ShenceDataTransfer.TransferData(GetFaultShenCeName(), table);
            this.BeginInvoke(new Action(() =>
            {
                // Saves the position, then hides this form and shows the result modally with
                // OnLineCheckUIHelper.parentFrom as owner.
                TopNew = this.Top;
                LeftNew = this.Left;
                Hide();
                OnLineCheckUIHelper.frmOnLineCheck_Step3_ResultShow = new FrmOnLineCheck_Step3_ResultShow(TopNew, LeftNew, checkResultModel);

                // Yes restores this form at the saved spot and starts a fresh run through the
                // retry handler; any other result closes this form.
                if (OnLineCheckUIHelper.frmOnLineCheck_Step3_ResultShow.ShowDialog(OnLineCheckUIHelper.parentFrom) == DialogResult.Yes)
                {
                    Top = TopNew;
                    Left = LeftNew;
                    Show();
                    btnTryAgain_Click(null, null);
                }
                else
                {
                    Close();
                }
            }));
        }

        /// <summary>
        /// 在线检测失败
        /// </summary>
        void OnlineCheckFaile(string errMessage, string stepMessage, PingBossErrorCode ErrorCode)
        {
            // 传神策数据
            Hashtable table = new Hashtable();
            // The reason joins message, step and numeric code, e.g. "读取屏体信息失败，请重试[账户登录][code]".
            table.Add("result", "失败");
            table.Add("reason", $"{errMessage}[{stepMessage}][{(int)ErrorCode}]");
            ShenceDataTransfer.TransferData(GetFaultShenCeName(), table);
            this.BeginInvoke(new Action(() =>
            {
                // Runs on the UI thread: it stops the spinner, hides the progress widgets and
                // shows the failure icon, message and retry button.
                CustomTransform.Delay(1000, 2);
                picLoading.Stop();
                lblStatus.Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step2("lblStatusFailed", "诊断失败");
                lblPartProcess.Text = "0%";
                lblPartWait.Visible = false;
                picRefresh.Visible = false;
                lblRefreshMessage.Visible = false;
                btnClose.Visible = true;
                picFaile.Visible = true;
                lblFaieMessage.Visible = true;
                // The localized message carries the numeric error code in brackets.
                lblFaieMessage.Text = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step2("lblFaieMessage", errMessage)}[{(int)ErrorCode}]";
                btnTryAgain.Visible = true;

                //判断设备是否还存在于设备列表，如不存在则设备已断开连接：设备已断开连接，终止诊断过程[0001]
                if (!FrmOnLineCheck_Step1_FaultSelect.CheckEquipConnected(FrmOnLineCheck_Step2_StartLoading.SelectCom))
                {
                    lblFaieMessage.Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("EquipUnConnected", "设备已断开连接，终止诊断过程") + "[0001]";
                }

                System.Windows.Forms.Application.DoEvents();
                LogHelper.WriteLog($"[在线检测失败]->{errMessage}[{stepMessage}]", "PingBossOnLineCheck");
            }));

            // Only the data collection steps of both card branches use this step text; they also
            // send a monitoring request with a new task id. This part runs on the calling thread,
            // outside BeginInvoke.
            if (stepMessage.Contains("获取数据失败"))
            {
                try
                {
                    // FirstSenderSN is read from the equipment table here even for async cards; if
                    // that lookup throws, the request is skipped and only logged.
                    var tmpOfflineDataCollectInfo = new
                    {
                        SavePath = Path.Combine(Path.Combine(ConstValue.TEMP_FOLDER, "offlineData"), "monitor"),
                        TaskId = Guid.NewGuid().ToString(),
                        MacAddr = ShenceDataConfig.Instance().getMac(),
                        FirstSenderSN = FrmOnLineCheck_Step2_StartLoading.ServerProxy.EquipmentTable[FrmOnLineCheck_Step2_StartLoading.SelectCom].FirstSenderSN,
                        IsLogined = AsyncDeviceDetail.IsLogined
                    };

                    string inPut = JsonConvert.SerializeObject(tmpOfflineDataCollectInfo);

                    // Sends the JSON payload to MonitorClient as command 58.
                    MonitorClient.Instance().ExecuteCommand(58, inPut, true);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("[通知获取监控数据] OnlineCheckFaile:Error：" + ex, "PingBossOnLineCheck");
                }
            }
        }

        /// <summary>
        /// 重新尝试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTryAgain_Click(object sender, EventArgs e)
        {
            // Puts the UI back into the running state and starts a new run. OnlineCheckSuccess
            // also calls this handler with null arguments when the user asks to diagnose again.
            picLoading.Start();
            lblStatus.Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step2("lblStatus", "正在诊断");

            lblPartProcess.Text = "0%";
            lblPartWait.Visible = true;
            picRefresh.Visible = true;
            lblRefreshMessage.Visible = true;
            btnClose.Visible = false;
            picFaile.Visible = false;
            lblFaieMessage.Visible = false;
            btnTryAgain.Visible = false;
            System.Windows.Forms.Application.DoEvents();

            StartOnlineCheck();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close is the only exit the window offers; it has no control box and the button is
            // shown only after a failure.
            this.Close();
        }
        #endregion

        /// <summary>
        /// 获取当前诊断的故障名字：神策统计使用
        /// </summary>
        /// <returns></returns>
        string GetFaultShenCeName()
        {
            // Defaults to the fault's display name; the known rule ids map to fixed names, with
            // the 2xxxx and 1xxxx ids of the same fault sharing a name. For example, RULE-10005
            // gives "局部黑屏诊断", and an unknown key returns Value.
            string tmpResultStr = FrmOnLineCheck_Step2_StartLoading.curFaultSelected.Value;

            switch (FrmOnLineCheck_Step2_StartLoading.curFaultSelected.Key)
            {
                case "RULE-20001":
                case "RULE-10001":
                    tmpResultStr = "全屏黑屏诊断";
                    break;

                case "RULE-20002":
                case "RULE-10005":
                    tmpResultStr = "局部黑屏诊断";
                    break;

                case "RULE-20003":
                    tmpResultStr = "闪屏诊断";
                    break;

                case "RULE-20004":
                    tmpResultStr = "花屏诊断";
                    break;
                case "RULE-10004":
                    tmpResultStr = "亮度诊断";
                    break;

                case "RULE-10002":
                    tmpResultStr = "4G问题诊断";
                    break;
                case "RULE-10006":
                    tmpResultStr = "有线网络诊断";
                    break;
            }

            return tmpResultStr;
        }

        /// <summary>
        /// Returns true when the screen is already registered, or when the oscfg file was saved and
        /// both the file and its record were uploaded. An upload failure returns false; a save
        /// timeout or lost device throws.
        /// </summary>
        public bool CheckScreenHasResisterWithSsaveOscfgFile(string firstSN, string backUpFilePath, bool online, out string macInfo, out string errMsg, out PingBossErrorCode errCode)
        {
            #region 验证判断
            List<string> nodeList = new List<string>();
            macInfo = "";
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            // Sync cards check every screen id under the sender; async cards check one node, e.g.
            // SN "ABC" becomes "ABC-00".
            if (!FrmOnLineCheck_Step2_StartLoading.isAsyncCard)
            {
                List<string> nodeIdList = OnLineCheckCfg_SyncCardArgs.GetCurScreenIDList(firstSN);
                foreach (string nodeId in nodeIdList)
                {
                    nodeList.Add(nodeId);
                }
            }
            else
            {
                // 异步卡
                firstSN += "-00";
                nodeList.Add(firstSN);
            }

            // 判断控制卡是否已注册
            string registerErrMsg;
            PingBossErrorCode registerErrCode;
            // Also fills macInfo, which StartOnlineCheck later uses as the SN prefix for the
            // upload.
            bool result = ReportDataHelper.CheckScreenHasRegister(nodeList, out macInfo, out registerErrMsg, out registerErrCode);
            if (!result)
            {
                //如果控制卡没有注册，诊断过程需要生成oscfg文件并上传至阿里云

                //访问节点，保存oscfg文件
                TestMoreCount = 3;
                while (true)
                {
                    // Signals Form_LEDScreenConfig to save the file, waits 10 s, then polls its
                    // Finished flag for up to 120 one-second steps.
                    Form_LEDScreenConfig.OnLineCheckSaveFileEvent.Set();
                    CustomTransform.Delay(10 * 1000, 10);
                    int maxTimer = 120;
                    int remainTimer = maxTimer;
                    while (remainTimer-- > 0)
                    {
                        if (Form_LEDScreenConfig.OnLineCheckSaveFileFinished)
                        {
                            break;
                        }
                        CustomTransform.Delay(1000, 2);
                    }
                    // The Success flag is read even when the wait ran out, so a late success still
                    // counts.
                    if (Form_LEDScreenConfig.OnLineCheckSaveFileSuccess)
                    {
                        LogHelper.WriteLog($"[未注册导出Oscfg文件] CheckScreenHasResisterWithSsaveOscfgFile ---> 成功 ", "PingBossOnLineCheck");

                        //1、把oscfg文件上传至阿里云
                        BackupRestoreHttpClient backupRestoreHttpClient = new BackupRestoreHttpClient();
                        // Reads the server node and overwrites both host globals; every later
                        // request in this run uses the new OnLineCheckHost.
                        ServerInfo serverInfo = backupRestoreHttpClient.ReturnNodeIndex();
                        ReportDataHelper.OnLineCheckHost = serverInfo.node;
                        ReportDataHelper.OnLineCheckHost_ICare = serverInfo.calrano;

                        string newObjectName = "";
                        // The local file and the object name share the SN; for async cards that
                        // includes the "-00" suffix, e.g. onlinecheck/ABC-00.oscfg.
                        if (backupRestoreHttpClient.UpLoadFile(ReportDataHelper.OnLineCheckHost, "onlinecheck/" + firstSN + ".oscfg", Path.Combine(backUpFilePath, firstSN + ".oscfg"), out newObjectName, out errMsg, out errCode))
                        {
                            //2、再添加oscfg文件记录到云数据库
                            FileInfo fileInfo = new FileInfo(Path.Combine(backUpFilePath, firstSN + ".oscfg"));
                            // Records the uploaded object in the cloud database with the local
                            // file size.
                            bool upResult = backupRestoreHttpClient.UploadOfflineConfigFileAuto(firstSN + ".oscfg", newObjectName, fileInfo.Length, ReportDataHelper.OnLineCheckHost, out errMsg, out errCode);
                            if (!upResult)
                            {
                                LogHelper.WriteLog($"[导出诊断数据] UploadOfflineConfigFileAuto : 失败", "PingBossOnLineCheck");
                                return false;
                            }
                        }
                        else
                        {
                            LogHelper.WriteLog($"[导出诊断数据] UpLoadFile : *.oscfg 文件上传阿里云失败", "PingBossOnLineCheck");
                            return false;
                        }
                        // Leaves the retry loop once the file and its record are in place.
                        break;
                    }
                    else
                    {
                        string tmpStr = $"[未注册导出Oscfg文件] CheckScreenHasResisterWithSsaveOscfgFile ---> 失败（超时结束，已等待{maxTimer}秒） ";
                        LogHelper.WriteLog(tmpStr, "PingBossOnLineCheck");
                        // The post-decrement lets four save attempts through. With 3, 2, 1 and 0
                        // left, the fourth timeout throws. The exception reaches the task's catch
                        // and is reported as onlineOtherError, not
                        // onlineCheckRegisterError.
                        if (TestMoreCount-- <= 0)
                        {
                            throw new Exception(tmpStr);
                        }
                        else
                        {
                            // A lost device ends the retries at once, with the same timeout
                            // message.
                            if (!FrmOnLineCheck_Step1_FaultSelect.CheckEquipConnected(FrmOnLineCheck_Step2_StartLoading.SelectCom))
                            {
                                throw new Exception(tmpStr);
                            }
                        }
                    }
                }

            }

            return true;
            #endregion
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout; it hides btnClose and wires both buttons' Click events and the form's
        /// Load handler, which starts the diagnosis.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Nova.Control.CrystalButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRefreshMessage = new System.Windows.Forms.Label();
            this.picFaile = new System.Windows.Forms.PictureBox();
            this.lblFaieMessage = new System.Windows.Forms.Label();
            this.seperatePanel3 = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel4 = new Nova.Control.Panel.SeperatePanel();
            this.btnTryAgain = new Nova.Control.CrystalButton();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.picLoading = new ProgressControls.ProgressIndicator();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPartInfo = new System.Windows.Forms.Label();
            this.lblPartProcess = new System.Windows.Forms.Label();
            this.lblPartWait = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picFaile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.AutoEllipsis = true;
            this.btnClose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.BottonActivatedColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonClickColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.ButtonCornorRadius = 3;
            this.btnClose.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.IsButtonFoucs = false;
            this.btnClose.Location = new System.Drawing.Point(624, 416);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 33);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.Transparency = 50;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblStatus.Location = new System.Drawing.Point(119, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 19);
            this.lblStatus.TabIndex = 27;
            this.lblStatus.Text = "正在诊断";
            // 
            // lblRefreshMessage
            // 
            this.lblRefreshMessage.AutoSize = true;
            this.lblRefreshMessage.Font = new System.Drawing.Font("宋体", 11F);
            this.lblRefreshMessage.Location = new System.Drawing.Point(56, 114);
            this.lblRefreshMessage.Name = "lblRefreshMessage";
            this.lblRefreshMessage.Size = new System.Drawing.Size(142, 15);
            this.lblRefreshMessage.TabIndex = 29;
            this.lblRefreshMessage.Text = "正在读取显示屏信息";
            // 
            // picFaile
            // 
            this.picFaile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picFaile.Image = global::PingBossMain.Properties.Resources.pb_warning;
            this.picFaile.Location = new System.Drawing.Point(355, 157);
            this.picFaile.Name = "picFaile";
            this.picFaile.Size = new System.Drawing.Size(80, 80);
            this.picFaile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFaile.TabIndex = 30;
            this.picFaile.TabStop = false;
            // 
            // lblFaieMessage
            // 
            this.lblFaieMessage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblFaieMessage.Font = new System.Drawing.Font("宋体", 11F);
            this.lblFaieMessage.Location = new System.Drawing.Point(169, 246);
            this.lblFaieMessage.Name = "lblFaieMessage";
            this.lblFaieMessage.Size = new System.Drawing.Size(467, 79);
            this.lblFaieMessage.TabIndex = 31;
            this.lblFaieMessage.Text = "读取屏体信息失败，请重试";
            this.lblFaieMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // seperatePanel3
            // 
            this.seperatePanel3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.seperatePanel3.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel3.GradualStartColor = System.Drawing.Color.SlateGray;
            this.seperatePanel3.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel3.Location = new System.Drawing.Point(-12, 86);
            this.seperatePanel3.Name = "seperatePanel3";
            this.seperatePanel3.SeperateLineHeight = 2;
            this.seperatePanel3.Size = new System.Drawing.Size(814, 19);
            this.seperatePanel3.TabIndex = 34;
            this.seperatePanel3.Text = " ";
            // 
            // seperatePanel4
            // 
            this.seperatePanel4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.seperatePanel4.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel4.GradualStartColor = System.Drawing.Color.SlateGray;
            this.seperatePanel4.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel4.Location = new System.Drawing.Point(-12, 385);
            this.seperatePanel4.Name = "seperatePanel4";
            this.seperatePanel4.SeperateLineHeight = 2;
            this.seperatePanel4.Size = new System.Drawing.Size(814, 19);
            this.seperatePanel4.TabIndex = 35;
            this.seperatePanel4.Text = " ";
            // 
            // btnTryAgain
            // 
            this.btnTryAgain.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnTryAgain.AutoEllipsis = true;
            this.btnTryAgain.BackColor = System.Drawing.Color.Green;
            this.btnTryAgain.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnTryAgain.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnTryAgain.ButtonClickColor = System.Drawing.Color.Green;
            this.btnTryAgain.ButtonCornorRadius = 3;
            this.btnTryAgain.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnTryAgain.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnTryAgain.ForeColor = System.Drawing.Color.Black;
            this.btnTryAgain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTryAgain.IsButtonFoucs = false;
            this.btnTryAgain.Location = new System.Drawing.Point(326, 328);
            this.btnTryAgain.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnTryAgain.Name = "btnTryAgain";
            this.btnTryAgain.Size = new System.Drawing.Size(147, 42);
            this.btnTryAgain.TabIndex = 36;
            this.btnTryAgain.Text = "再试一次";
            this.btnTryAgain.Transparency = 50;
            this.btnTryAgain.UseVisualStyleBackColor = false;
            this.btnTryAgain.Click += new System.EventHandler(this.btnTryAgain_Click);
            // 
            // picRefresh
            // 
            this.picRefresh.BackgroundImage = global::PingBossMain.Properties.Resources.pb_refresh;
            this.picRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picRefresh.Location = new System.Drawing.Point(27, 110);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(24, 24);
            this.picRefresh.TabIndex = 37;
            this.picRefresh.TabStop = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.AliceBlue;
            this.picLoading.CircleColor = System.Drawing.Color.Green;
            this.picLoading.Location = new System.Drawing.Point(20, 6);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(80, 80);
            this.picLoading.TabIndex = 50;
            this.picLoading.Text = "progressIndicator1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblPartInfo);
            this.flowLayoutPanel1.Controls.Add(this.lblPartProcess);
            this.flowLayoutPanel1.Controls.Add(this.lblPartWait);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(102, 47);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(682, 41);
            this.flowLayoutPanel1.TabIndex = 51;
            // 
            // lblPartInfo
            // 
            this.lblPartInfo.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPartInfo.Location = new System.Drawing.Point(3, 0);
            this.lblPartInfo.Name = "lblPartInfo";
            this.lblPartInfo.Size = new System.Drawing.Size(93, 35);
            this.lblPartInfo.TabIndex = 0;
            this.lblPartInfo.Text = "当前进度：";
            this.lblPartInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPartProcess
            // 
            this.lblPartProcess.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPartProcess.Location = new System.Drawing.Point(102, 0);
            this.lblPartProcess.Name = "lblPartProcess";
            this.lblPartProcess.Size = new System.Drawing.Size(40, 35);
            this.lblPartProcess.TabIndex = 1;
            this.lblPartProcess.Text = "100%";
            this.lblPartProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPartWait
            // 
            this.lblPartWait.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPartWait.Location = new System.Drawing.Point(148, 0);
            this.lblPartWait.Name = "lblPartWait";
            this.lblPartWait.Size = new System.Drawing.Size(494, 35);
            this.lblPartWait.TabIndex = 2;
            this.lblPartWait.Text = "，请稍后......";
            this.lblPartWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmOnLineCheck_Step2_StartLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(780, 456);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.picRefresh);
            this.Controls.Add(this.btnTryAgain);
            this.Controls.Add(this.seperatePanel4);
            this.Controls.Add(this.seperatePanel3);
            this.Controls.Add(this.lblFaieMessage);
            this.Controls.Add(this.picFaile);
            this.Controls.Add(this.lblRefreshMessage);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOnLineCheck_Step2_StartLoading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "故障诊断";
            this.Load += new System.EventHandler(this.FrmOnLineCheck_Step2_StartLoading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFaile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
