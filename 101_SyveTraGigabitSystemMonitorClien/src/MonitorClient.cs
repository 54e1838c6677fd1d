/*
 * Connects this UI process to a separate monitor process over an RTClient channel and keeps
 * per-screen brightness state in step with it. The single instance starts the monitor process when
 * it is missing, then logs in and registers. A reconnect timer keeps re-checking the channel with
 * Hello, rebuilds the registration after a failure, and raises an offline notice once failures
 * pass the retry limit. Outgoing commands are queued fire-and-forget on thread-pool delegates.
 * Incoming commands and data arrive through RTClient events and are handled on further background
 * delegates, which update the shared screen list, the per-screen brightness records and the
 * brightness cache. A brightness save is tracked as one pending operation, matched by command id
 * and ended either by the monitor's reply or by a 10-second watchdog, and each screen's adjust
 * mode is stored in a text file under a folder built from its SN.
 */
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.GigabitController;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common.Config;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;

namespace SyveTra.GigabitSystem.MonitorClientManager
{
    using MonitorCallBack = System.Action<String>;

    /// <summary>
    /// Singleton: the constructor is private and Instance() is the only way to get an object.
    /// Construction already starts the liveness and reconnect timers, so simply calling Instance()
    /// begins connection attempts. Dispose stops them and clears the static slot.
    /// </summary>
    public class MonitorClient : IDisposable
    {
        /// <summary>
        /// 取远程命名管理的通信客户端
        /// </summary>
        private RTClient _dataClient;

        #region 断线重连
        /// <summary>
        /// Reconnect timer that calls ClientTimerCallback. The constructor starts it after 2 s with
        /// a 6 s period. An offline announcement stops it, and an online announcement restarts it
        /// after 10 s with a 3 s period.
        /// </summary>
        System.Threading.Timer _clientConnTimer;
        #endregion

        #region 从监控收到的数据
        /// <summary>
        /// Screen list from the monitor. Each ScreenBaseInfoList data item or
        /// ScreenBaseInfoListToLCT command replaces it as a whole. It stays null until the first
        /// list arrives; until then SaveAdjustConfig refuses to save and QuickBrightListToLCT data
        /// is not applied.
        /// </summary>
        private List<LedBasicInfo> _ledInfos;
        /// <summary>
        /// Set by an online announcement and cleared by a Hello failure or an offline announcement.
        /// While it is set, the next ScreenBaseInfoList data item raises ReRegisterMonitorEvent
        /// once and then clears the flag.
        /// </summary>
        private bool _isNotifySystemDemo;
        #endregion

        #region 暂存 Timer
        /// <summary>
        /// Watchdog for a persistent brightness save, interval 10000 ms. SaveAdjustConfig enables
        /// it, and Timer_Elapsed or a matching save result disables it, so it reports a timeout at
        /// most once per save.
        /// </summary>
        System.Timers.Timer _timer = new System.Timers.Timer(10000);

        /// <summary>
        /// 监控存活时间
        /// </summary>
        private DateTime _receiveTime = DateTime.Now;
        #endregion

        #region 发送终止切换监控
        /// <summary>
        /// 十秒延迟Timer线程
        /// </summary>
        private System.Threading.Timer _timeOutThread;

        /// <summary>
        /// Polls every 3 s and compares the time of the last received message with the
        /// MonitorCallbackTime setting to refresh IsMonitorAlive.
        /// </summary>
        private System.Threading.Timer _monitorAliveTimer;

        /// <summary>
        /// Counts consecutive Hello failures. A successful Hello or an offline announcement resets
        /// it; it is read and written under _objlockLine.
        /// </summary>
        private int _reTryHelloCount = 0;
        /// <summary>
        /// Offline is declared when the count exceeds this value, so it happens on the sixth
        /// straight failure. Failures one to five each try a logout and a fresh login instead.
        /// </summary>
        private int _reTryHelloMaxCount = 5;
        #endregion

        #region 暂存控制卡数据

        /// <summary>
        /// 屏体数据列表
        /// </summary>
        private Dictionary<string, int> _dicMonitorAdjust;

        #region 亮度配置
        //判断数据是否完整
        private bool _isDataOK = false;
        /// <summary>
        /// The one pending OpenMonitorFunc callback. A SaveAdjustConfig reply of "true" completes
        /// it with success, and TimeOutCallback completes it with failure; both then set it to
        /// null. Each new OpenMonitorFunc call replaces it.
        /// </summary>
        private CallbackInfo _callbackInfo;
        /// <summary>
        /// Guards only the creation of _dataClient in SetClientRegister, so two threads cannot both
        /// build and wire an RTClient.
        /// </summary>
        private object _clientObjLock = new object();
        //等待监控返回数据，返回亮度配置保存成功，同一时刻只能有一处在处理，control和shareData类型
        private BrightnessCmdSavingStatus _brightCmdSavingStatus = new BrightnessCmdSavingStatus { IsSavingBrightnessConfig = false };
        /// <summary>
        /// Process name that IsExistMonitor searches for. On Mono it is matched, with ".exe"
        /// appended, against each process's command-line arguments.
        /// </summary>
        private readonly string _monitorName = "NovaMonitorManager";
        /// <summary>
        /// Executable path used by OpenMonitorProgram. It is empty until the ApplicationPath setter
        /// runs.
        /// </summary>
        private string _monitorRunPath = string.Empty;
        /// <summary>
        /// Incremented atomically for each demo-mode command so that its request, send and drop log
        /// lines can be tied together.
        /// </summary>
        private long _demoModeCommandTraceId;
        /// <summary>
        /// One record per screen SN, because SetBrightConfigInfo replaces any entry with the same
        /// SN. Lookups by Commport and ScreenNumber return the first matching entry.
        /// SetScreenBrightConfigs clears and refills it whenever a new screen list arrives.
        /// </summary>
        private List<BrightConfigInfo> _brightConfigInfos;
        /// <summary>
        /// File names below are combined with each screen's folder in SetBrightConfigInfo to form
        /// the per-mode configuration paths.
        /// </summary>
        public readonly string SCHEDUALFILENAME = "SchedualFile.bts";
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        public readonly string AUTOBRIGHTFILENAME = "AutoBrightFile.autobf";
        public readonly string SCREENCONFIGSYSDATA = "ScreenConfigInfo.sci";
        public readonly string LOWBRIGHTTABLEFILENAME = "LowBrightTableFile.lowbri";
        /// <summary>
        /// Brightness configuration cache keyed by ScreenSN, with no duplicates per SN. It is
        /// filled from QuickBrightListToLCT replies and from successful persistent saves. The
        /// public setter swaps in a different list object.
        /// </summary>
        List<SmartLightConfigInfo> _brightnessList = new List<SmartLightConfigInfo>();
        /// <summary>
        /// Serializes the handling of BrightConfigSaveResult replies against the save status.
        /// </summary>
        static object _objlock = new object();
        /// <summary>
        /// Guards the Hello retry count together with the _isNotifySystemDemo and _isDataOK resets.
        /// </summary>
        static object _objlockLine = new object();
        /// <summary>
        /// Guards rebuilding and editing _brightConfigInfos, and the _isDataOK check that depends
        /// on it.
        /// </summary>
        static object _objGetBrightLock = new object();
        /// <summary>
        /// Physical display layout supplied from outside. It is read only by the SN lookups; when
        /// it is null or empty, the lookups return an empty string.
        /// </summary>
        List<PhysicalDisplayInfo> _physicalDisplayInfoList;
        public List<SmartLightConfigInfo> BrightnessList
        {
            get { return _brightnessList; }
            set { _brightnessList = value; }
        }

        private string _applicationPath = string.Empty;
        public string ApplicationPath
        {
            get { return _applicationPath; }
            set
            {
                _applicationPath = value;
                // Built by plain concatenation, with no separator added, so ApplicationPath must
                // already end the way the suffix expects. Setting ApplicationPath is what makes
                // OpenMonitorProgram able to start anything.
                _monitorRunPath = ApplicationPath + NewMonitorConfig._oldMonitor;
            }
        }

        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get { return _physicalDisplayInfoList; }
            set { _physicalDisplayInfoList = value; }
        }
        #endregion

        #endregion
        /// <summary>
        /// Rewritten by AliveCallback every 3 s, so a value set through the public setter only
        /// lasts until the next tick.
        /// </summary>
        private bool _isMonitorAlive = false;

        public bool IsMonitorAlive
        {
            get { return _isMonitorAlive; }
            set { _isMonitorAlive = value; }
        }

        /// <summary>
        /// Raised with a null sender and null args, at most once per online announcement, when the
        /// next screen list arrives as data.
        /// </summary>
        public event EventHandler ReRegisterMonitorEvent;

        /// <summary>
        /// 收到监控传来的错误数据回调事件
        /// </summary>
        public event MonitorCallBack GetErrorMonitorDataEvent;

        /// <summary>
        /// Raised only by SendAcquisitionConfigToLCTCommand, on the background thread that handles
        /// incoming commands.
        /// </summary>
        public event EventHandler<SendAcquisitionConfigEventArgs> OnSendAcquisitionConfig;

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, because every incoming command is
        /// handled inside a BeginInvoke delegate.
        /// </summary>
        private void NotifySendAcquisitionConfigEvent(SendAcquisitionConfigEventArgs arg)
        {
            if (OnSendAcquisitionConfig != null)
            {
                OnSendAcquisitionConfig(this, arg);
            }
        }

        public event EventHandler<SendHWConfigEventArgs> OnSendHWConfig;

        /// <summary>
        /// Raised only by SendHWConfigToLCTCommand, also on the background command thread.
        /// </summary>
        private void NotifySendHWConfigEvent(SendHWConfigEventArgs arg)
        {
            if (OnSendHWConfig != null)
            {
                OnSendHWConfig(this, arg);
            }
        }

        /// <summary>
        /// Fallback handlers for command codes that the switch in dataClient_CommandReceived does
        /// not handle. Dictionary.Add throws on a repeated key, so each registered handler needs a
        /// distinct CommandCode.
        /// </summary>
        private Dictionary<CommandCode, ICommandHandle> _commandTable = new Dictionary<CommandCode, ICommandHandle>();

        /// <summary>
        /// 注册监控发来的命令处理器
        /// </summary>
        private void InitCommandTable()
        {
            // Each handler gets a back-reference to this client so it can deserialize and raise
            // this class's private events.
            var acquisitionCommand = new SendAcquisitionConfigToLCTCommand { Monitor = this };
            _commandTable.Add(acquisitionCommand.CommandCode, acquisitionCommand);
            var hwConfigCommand = new SendHWConfigToLCTCommand { Monitor = this };
            _commandTable.Add(hwConfigCommand.CommandCode, hwConfigCommand);
            var exportCommand = new ExportMonitorDataCommand { Monitor = this };
            _commandTable.Add(exportCommand.CommandCode, exportCommand);
            var pingBossCommand = new GetRegisterPingBossMsgCommand { Monitor = this };
            _commandTable.Add(pingBossCommand.CommandCode, pingBossCommand);
        }

        /// <summary>
        /// Unregistered codes are only written to the debug log. Nothing is sent back to the
        /// monitor.
        /// </summary>
        private void ExecuteNewCommand(Command command)
        {
            if (_commandTable.ContainsKey(command.Code))
            {
                _commandTable[command.Code].Execute(command);
                return;
            }
            SystemLogCtrl.Debug(string.Format("ExecuteNewCommand:未出的Command：{0},{1}", command.Code, command.CommandText));
        }

        /// <summary>
        /// Like the next two wrappers, it returns SendCommand's result, which only says the send
        /// was queued, not that the monitor received it.
        /// </summary>
        public bool StopMonitorDataSend(string cmdtxt)
        {
            return SendCommand((Int32)CommandCode.StopMonitorDataSend, cmdtxt, null);
        }

        public bool ResumeMonitorDataSend(string cmdtxt)
        {
            return SendCommand((Int32)CommandCode.ResumeMonitorDataSend, cmdtxt, null);
        }

        public bool StopMonitorXcenterData(string cmdtxt)
        {
            return SendCommand((Int32)CommandCode.StopMonitorXcenterData, cmdtxt, null);
        }

        /// <summary>
        /// 获取目前单例对象
        /// </summary>
        public static MonitorClient Instance()
        {
            // The second null check inside the lock stops two threads that both saw null from each
            // building a client. After Dispose clears _instance, the next call builds a new client
            // with new timers.
            if (_instance == null)
            {
                lock (_lockClient)
                    if (_instance == null)
                        _instance = new MonitorClient();
            }
            return _instance;
        }

        private MonitorClient()
        {
            // The handler table must be filled before the timers below start, because the first
            // reconnect tick can already deliver commands.
            InitCommandTable();
            _timer.Elapsed += Timer_Elapsed;
            // Created disarmed; OpenMonitorFunc arms it only when it has a callback to time out.
            _timeOutThread = new System.Threading.Timer(TimeOutCallback, null, Timeout.Infinite, Timeout.Infinite);
            // _receiveTime starts at construction time, so the client is reported alive until
            // MonitorCallbackTime seconds pass with no message.
            _monitorAliveTimer = new System.Threading.Timer(AliveCallback, null, 3000, 3000);
            _brightConfigInfos = new List<BrightConfigInfo>();
            _dicMonitorAdjust = new Dictionary<string, int>();
            // 进入页面上来连接一次
            _clientConnTimer = new System.Threading.Timer(new System.Threading.TimerCallback(ClientTimerCallback));
            int period = 6 * 1000;
            // First connection attempt after 2000 ms, then every 6000 ms until an offline
            // announcement stops the timer.
            _clientConnTimer.Change(2000, period);
        }

        private void AliveCallback(Object state)
        {
            // The setting is read and converted on every tick. For example, with a setting of 30
            // and a last message 31 s ago, the flag becomes false; at 29 s it becomes true.
            if ((DateTime.Now - _receiveTime).TotalSeconds > Convert.ToInt16(Config.GetSetting("MonitorCallbackTime")))
            {
                _isMonitorAlive = false;
                return;
            }

            _isMonitorAlive = true;
        }

        /// <summary>
        /// 命令发送失败或十秒后返回的超时处理
        /// </summary>
        /// <param name="state"></param>
        private void TimeOutCallback(Object state)
        {
            // Disarmed first because OpenMonitorFunc arms it with a period equal to the timeout,
            // and without this it would fire again every period.
            _timeOutThread.Change(Timeout.Infinite, Timeout.Infinite);

            #region 返回失败结果
            if (_callbackInfo != null && _callbackInfo.Callback != null)
            {
                // The failure report carries the stored code and message, not a reply from the
                // monitor.
                ExecResultNotify(_callbackInfo.Callback, _callbackInfo.Code, false, _callbackInfo.Msg);
            }

            // Clearing it means a late "true" SaveAdjustConfig reply finds no callback and
            // notifies nobody.
            _callbackInfo = null;
            #endregion
        }

        /// <summary>
        /// 超时回掉
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Acts only if a save is still pending, which means no matching BrightConfigSaveResult
            // reached dataClient_DataReceived within the 10 s interval.
            if (_brightCmdSavingStatus.IsSavingBrightnessConfig)
            {
                //没有收到信息，返回超时的处理
                var brightSaveRes = new BrightnessSaveRes();
                brightSaveRes.CommandId = _brightCmdSavingStatus.CommandId;
                brightSaveRes.Res = false;
                brightSaveRes.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                brightSaveRes.SN = _brightCmdSavingStatus.SN;
                // Clearing the flag lets SaveAdjustConfig accept a new persistent save.
                _brightCmdSavingStatus.IsSavingBrightnessConfig = false;
                brightSaveRes.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                // The timeout is published under the same message token as a real result, so
                // subscribers handle both the same way and see Res false.
                Messenger.Default.Send(brightSaveRes, MonitorClient_MsgToken.MonitorClient_MsgToken_BrightnessSaveRes);
                SystemLogCtrl.Info("===超过延迟时间===SaveAdjustConfig:sn=" + brightSaveRes.SN);
            }
            // The timer auto-resets by default, so it is switched off here to keep it from firing
            // every 10 s.
            _timer.Enabled = false;
        }

        /// <summary>
        /// 断线重连Timer回调
        /// </summary>
        private void ClientTimerCallback(Object state)
        {
            // Also returns false when the monitor process is not running. Failures are only logged
            // here, and the timer tries again on its next tick.
            bool bRet = SetClientRegister();
            if (!bRet)
            {
                SystemLogCtrl.Debug($"[MonitorWCF] 周期Hello检测失败, 重试次数={_reTryHelloCount}");
            }
        }

        #region 运行状态
        /// <summary>
        /// 启动监控
        /// </summary>
        /// <param name="isDisplay">是否显示监控界面 true: 不显示 false：显示</param>
        public bool OpenMonitor(bool isDisplay)
        {
            // Flow: start the process if it is absent, then register, then request data if the
            // process was already up and nothing has been loaded.
            Boolean isProcessRunning = IsExistMonitor();
            SystemLogCtrl.Info($"[MonitorWCF] OpenMonitor, isDisplay={isDisplay}, 监控进程已运行={isProcessRunning}");
            if (!isProcessRunning)
            {
                // The argument passed is bool.ToString, "True" or "False". A successful start
                // waits inside OpenMonitorProgram before returning, and _isDataOK drops so callers
                // wait for fresh brightness data.
                OpenMonitorProgram(isDisplay.ToString());
                _isDataOK = false;
            }

            // The result is ignored. When _dataClient is still null, a first successful
            // registration also requests the screen and brightness lists.
            SetClientRegister();
            if (isProcessRunning)
            {
                // A running monitor with no brightness records yet is asked again for both lists,
                // so that a client created before the monitor had data gets filled in.
                if (_brightConfigInfos == null || _brightConfigInfos.Count == 0)
                {
                    SendCommand((int)CommandCode.GetScreenBaseInfoList, string.Empty, null);
                    SendCommand((int)CommandCode.GetQuickBrightList, string.Empty, null);
                }
            }

            // Returns true on every path, whether or not starting or registering worked.
            return true;
        }

        public bool OpenMonitorFunc(bool isDisplay, Int32 code, string CommandText, OpenMonitorHandler callback, Int32 timeOut)
        {

            SystemLogCtrl.Info(string.Format("LCT主程序请求打开监控,isDisplay={0},commandText={1}", isDisplay, CommandText));
            _callbackInfo = null;
            // Replaces any pending callback, and the earlier one is never notified. Result and Msg
            // start out as failure and empty.
            _callbackInfo = new CallbackInfo();
            if (callback != null)
            {
                _callbackInfo.Callback = callback;
            }
            _callbackInfo.Code = code;
            _callbackInfo.Result = false;
            _callbackInfo.Msg = string.Empty;
            _callbackInfo.OriginalMsg = CommandText;

            // May block for the start-up wait when it has to launch the process.
            OpenMonitor(isDisplay);

            // SendCommand returns true once the delegate is queued. The timer is then armed with
            // due time and period both equal to timeOut ms, for example 10000. Whichever comes
            // first, a "true" SaveAdjustConfig reply or TimeOutCallback, notifies the callback.
            if (SendCommand(code, CommandText, callback))
            {
                if (callback != null)
                    _timeOutThread.Change(timeOut, timeOut);
                return true;
            }
            else
            {
                if (callback != null)
                {
                    // Reached only when queueing threw. The callback hears about the failure at
                    // once, and no timeout is armed.
                    ExecResultNotify(callback, code, false, string.Empty);
                }
            }
            return false;
        }
        #endregion
        #region 执行命令
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="code"></param>
        /// <param name="data"></param>
        /// <param name="catchError"></param>
        /// <returns></returns>
        public string ExecuteCommand(int code, String data, bool catchError = false)
        {
            if (catchError)
            {
                try
                {
                    SystemLogCtrl.Debug("ExecuteCommand Start...");
                    var result = _dataClient.ExecuteCommand(code, data);
                    SystemLogCtrl.Debug(string.Format("ExecuteCommand Finish:{0},{1}", code, data));
                    return result;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());

                }
            }
            else
            {
                SystemLogCtrl.Debug("ExecuteCommand Start...");
                var result = _dataClient.ExecuteCommand(code, data);
                SystemLogCtrl.Debug(string.Format("ExecuteCommand Finish:{0},{1}", code, data));
                return result;
            }
            return string.Empty;
        }
        #endregion
        #region 发送命令
        /// <summary>
        /// Returns true as soon as the delegate is queued with BeginInvoke. The null and faulted
        /// checks run later on a worker thread, so a command dropped there still reports true; only
        /// demo-mode commands log the drop. Exceptions inside the delegate do not reach this try,
        /// because no EndInvoke is called.
        /// </summary>
        public bool SendCommand(Int32 code, String CommandText, OpenMonitorHandler callback)
        {
            Boolean result = false;
            CommandCode cmdCode = (CommandCode)code;
            long demoTraceId = 0;
            DateTime demoRequestTime = DateTime.MinValue;
            // For demo-mode commands, the trace id and request time are taken before queueing, so
            // the worker's log lines can show queueDelayMs, the gap between request and actual
            // send.
            if (cmdCode == CommandCode.SetDemoWorkingModeFromLCT)
            {
                demoTraceId = Interlocked.Increment(ref _demoModeCommandTraceId);
                demoRequestTime = DateTime.Now;
                SystemLogCtrl.Info($"[DemoModeTrace][LCT][REQUEST] traceId={demoTraceId}, mode={CommandText}, requestTime={demoRequestTime:O}, "
                    + $"monitorProcessReady={IsExistMonitor()}, dataClientNull={_dataClient == null}, "
                    + $"clientState={_dataClient?.State}, isLogin={_dataClient?.IsLogin}, isRegister={_dataClient?.IsRegister}");
            }
            try
            {
                new Action(() =>
                {
                    SystemLogCtrl.Debug("SendCommand Start...");
                    if (_dataClient == null)
                    {
                        if (cmdCode == CommandCode.SetDemoWorkingModeFromLCT)
                        {
                            SystemLogCtrl.Error($"[DemoModeTrace][LCT][DROP_BEFORE_CHANNEL_READY] traceId={demoTraceId}, mode={CommandText}, "
                                + $"requestTime={demoRequestTime:O}, executeTime={DateTime.Now:O}, "
                                + $"queueDelayMs={(DateTime.Now - demoRequestTime).TotalMilliseconds:F0}, "
                                + $"monitorProcessReady={IsExistMonitor()}, reason=DataClientNull");
                        }
                        return;
                    }
                    // Built on the worker thread, so Source is the name of whatever client exists
                    // when the delegate runs.
                    Command command = new Command { Target = TargetType.Server, Source = _dataClient.Name, Code = cmdCode, CommandText = CommandText };

                    // 监控的命令太平凡，所以为了省事，只限制亮度配置的命令
                    if (cmdCode == CommandCode.SetQuickBrightList)
                    {
                        // The id is stored before the send, so the BrightConfigSaveResult reply
                        // can be matched. It is stored even when the faulted check below then
                        // drops the command; a persistent save then ends through the watchdog with
                        // Res false.
                        _brightCmdSavingStatus.CommandId = command.Id;
                    }
                    if (_dataClient.State == DataClientState.Faulted)
                    {
                        if (cmdCode == CommandCode.SetDemoWorkingModeFromLCT)
                        {
                            SystemLogCtrl.Error($"[DemoModeTrace][LCT][DROP_CHANNEL_FAULTED] traceId={demoTraceId}, mode={CommandText}, "
                                + $"requestTime={demoRequestTime:O}, executeTime={DateTime.Now:O}, "
                                + $"queueDelayMs={(DateTime.Now - demoRequestTime).TotalMilliseconds:F0}, "
                                + $"clientState={_dataClient.State}, isLogin={_dataClient.IsLogin}, isRegister={_dataClient.IsRegister}");
                        }
                        return;
                    }
                    // Reached only when the client exists and is not faulted.
                    _dataClient.SendCommand(command);
                    if (cmdCode == CommandCode.SetDemoWorkingModeFromLCT)
                    {
                        SystemLogCtrl.Info($"[DemoModeTrace][LCT][SENT] traceId={demoTraceId}, mode={CommandText}, "
                            + $"requestTime={demoRequestTime:O}, sentTime={DateTime.Now:O}, "
                            + $"queueDelayMs={(DateTime.Now - demoRequestTime).TotalMilliseconds:F0}, "
                            + $"clientState={_dataClient.State}, isLogin={_dataClient.IsLogin}, isRegister={_dataClient.IsRegister}");
                    }
                    SystemLogCtrl.Debug(string.Format("SendCommand Finish:{0},{1}", code, CommandText));
                }).BeginInvoke(null, null);
                result = true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("SendCommand Finish Failed:{0},{1},{2}", code, CommandText, ex.ToString()));
                result = false;
            }

            return result;
        }
        #endregion

        #region 发送亮度配置
        public void SendColorTempList(String sn, List<string> colorTempValue)
        {
            ColorTempTableData colorTempTabledata = new ColorTempTableData
            {
                SN = sn,
                ColorTempNames = colorTempValue
            };
            // The color-temperature names and the SN go out as one JSON object, with no reply
            // tracked.
            string sendStr = JsonConvert.SerializeObject(colorTempTabledata);
            SendCommand((Int32)CommandCode.UpdateColorTempTable, sendStr, null);
        }

        public bool SaveAdjustConfig(string sn, BrightAdjustType adjustType, string CommandText, bool isPersistent, OpenMonitorHandler callback)
        {
            var code = (Int32)CommandCode.SetQuickBrightList;
            // While a persistent save is pending, further calls return true without sending. A
            // pending non-persistent save does not block; the new call overwrites its status.
            if (_brightCmdSavingStatus.IsSavingBrightnessConfig && _brightCmdSavingStatus.IsPersistent)
            {
                return true;
            }
            // Looks the record up by SN before the null check on _ledInfos; a missing record is
            // rebuilt from the screen list below.
            BrightConfigInfo configInfo = _brightConfigInfos.Find(a => a.SN == sn);

            if (_ledInfos == null)
            {
                SystemLogCtrl.Error(string.Format("SaveAdjustConfig:未得到亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
                return false;

            }


            // A screen that is in the list but has no record gets one built from its port and
            // index. A screen that is not in the list triggers a fresh list request and returns
            // false.
            if (configInfo == null)
            {
                LedBasicInfo led = _ledInfos.Find(a => a != null && a.Sn == sn);
                if (led != null)
                {
                    SetBrightConfigInfo(led.Sn, led.Commport, led.LedIndexOfCom);
                    configInfo = _brightConfigInfos.Find(a => a.SN == sn);
                }
                else
                {
                    //屏体可能已经删掉？重新获取监控的数据
                    SendCommand((Int32)CommandCode.GetScreenBaseInfoList, string.Empty, null);
                    SystemLogCtrl.Error(string.Format("SaveAdjustConfig->led==null:未得到亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
                    return false;
                }
            }
            _brightCmdSavingStatus.IsPersistent = isPersistent;
            _brightCmdSavingStatus.SN = sn;

            // The mode is written to the file before the monitor answers, so it stays saved even
            // if the monitor later rejects the save. The file line is
            // OldMode|OldAdjustType|AdjustType, for example "False|1|3".
            configInfo.AdjustType = (int)adjustType;
            SaveAdjustType(configInfo.Path, $"{configInfo.OldMode}|{configInfo.OldAdjustType}|{configInfo.AdjustType}");

            SystemLogCtrl.Debug(string.Format("===SaveAdjustConfig:发出亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
            // From here the save counts as pending; the flag is cleared only by a matching reply
            // or by the watchdog.
            _brightCmdSavingStatus.IsSavingBrightnessConfig = true;
            // Kept so that a successful persistent reply can deserialize it as
            // SmartLightConfigInfo and refresh the cache.
            _brightCmdSavingStatus.CommandText = CommandText;
            // Tilde-separated payload. For example, SN "S1", type 3, text T and persistent true
            // give "S1~3~T~1".
            var cmdTxt = string.Format("{0}~{1}~{2}~{3}", sn, (int)adjustType, CommandText, Convert.ToInt32(isPersistent));
            bool result = SendCommand(code, cmdTxt, callback);
            if (!result)
            {
                SystemLogCtrl.Error(String.Format("SaveAdjustConfig->result==false->{0},{1}", code, cmdTxt));
            }
            //开始Timer
            if (isPersistent)
            {
                _timer.Enabled = true;
            }
            return result;
        }

        /// <summary>
        /// Toggles OldMode and swaps AdjustType with OldAdjustType, then saves the file. For
        /// example, false, 3, 1 becomes true, 1, 3 and is written as "True|3|1"; a second call
        /// restores it. If no record exists, it requests a new screen list and changes nothing.
        /// </summary>
        public void AdjustChanged(string commprot, int screenIndex)
        {
            var item = _brightConfigInfos.Find(a => a.Commport == commprot && a.ScreenNumber == screenIndex);
            if (item == null)
            {
                SendCommand((Int32)CommandCode.GetScreenBaseInfoList, string.Empty, null);
                SystemLogCtrl.Debug(string.Format("SaveAdjustConfig:未得到亮度配置参数{0},{1}", commprot, screenIndex));
                return;
            }
            item.OldMode = !item.OldMode;
            var temp = item.AdjustType;
            item.AdjustType = item.OldAdjustType;
            item.OldAdjustType = temp;

            SaveAdjustType(item.Path, $"{item.OldMode}|{item.OldAdjustType}|{item.AdjustType}");
        }

        public string GetSN(string commprot, int screenIndex)
        {
            // The first record matching port and index wins. The two getters below use the same
            // lookup and fall back to 0 and false.
            var item = _brightConfigInfos.Find(a => a.Commport == commprot && a.ScreenNumber == screenIndex);
            return item == null ? string.Empty : item.SN;
        }
        public Int32 GetConfigAdjustType(string commport, int screenIndex)
        {
            var item = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);
            if (item == null)
            {
                return 0;
            }
            return item.AdjustType;
        }

        public bool GetOldMode(string commport, int screenIndex)
        {
            var item = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);
            if (item == null)
            {
                return false;
            }
            return item.OldMode;
        }

        /// <summary>
        /// True only after brightness data has been handled and at least one record exists.
        /// Start-up, a Hello failure and going offline set it back to false.
        /// </summary>
        public bool IsDataOK()
        {
            return _isDataOK;
        }

        /// <summary>
        /// 通过物理屏SN确定是否要停止智能调度软件
        /// </summary>
        public void SetIsEnableSmartBright(string screenSN, bool isEnable)
        {
            // Enabling and disabling use different command codes and payloads, "SN|Enable" and
            // "SN|false".
            if (isEnable)
                SendCommand((Int32)CommandCode.SetStartSmartBright, string.Format("{0}|{1}", screenSN, "Enable"), null);
            else
                SendCommand((Int32)CommandCode.SetStopSmartBright, string.Format("{0}|{1}", screenSN, "false"), null);
        }

        /// <summary>
        /// 设置手动亮度值结果
        /// </summary>
        public void SetManualBrightResult(string screenSn, int brightvalue, float brightParcent)
        {
            // Arguments are placed as SN, "M", value, percent. For example, "S1", 50, 0.5f gives
            // "S1|M|50|0.5". The float is formatted with the current culture, so the decimal
            // separator can vary.
            SendCommand((Int32)CommandCode.SetManualBright, string.Format("{0}|{3}|{1}|{2}", screenSn, brightvalue, brightParcent, "M"), null);
        }

        /// <summary>
        /// 输入端口名+屏体索引确定是否要停止智能调度软件
        /// </summary>
        public void SetIsEnableSmartBright(string PortName, int screenIndex, bool isEnable)
        {
            // Port and index are first resolved to a physical SN. When none is found, the request
            // is only logged and nothing is sent.
            string SnInMonitor = GetPhysicalScreenSNFromPortNameAndScreenIndex(PortName, screenIndex);
            if (!string.IsNullOrEmpty(SnInMonitor))
                SetIsEnableSmartBright(SnInMonitor, isEnable);
            else
                SystemLogCtrl.Debug($@"停止或打开亮度软件调节--没有找到屏体sn --PortName:{PortName}--screenIndex{screenIndex}--isEnable:{isEnable}");
        }

        /// <summary>
        /// 得到物理屏体sn
        /// </summary>
        string GetPhysicalScreenSNFromPortNameAndScreenIndex(string PortName, int screenIndex)
        {
            // Returns an empty string when the list is null, empty or has no match.
            string snInMonitor = string.Empty;
            if (PhysicalDisplayInfoList != null && PhysicalDisplayInfoList.Any())
            {
                foreach (PhysicalDisplayInfo item in PhysicalDisplayInfoList)
                {
                    // Combined displays match on a member's port and index. The first match is
                    // returned at once, so a later combined display cannot overwrite it.
                    if (item.ScreenCombineInfo != null && item.ScreenCombineInfo.ScreenCount > 0 && item.ScreenCombineInfo.LedScreenInfoList != null && item.ScreenCombineInfo.LedScreenInfoList.Any())
                    {
                        foreach (OneScreenInfoOfSupperDisplay ltemOfSScreenList in item.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (ltemOfSScreenList.CommPortName.Equals(PortName) && ltemOfSScreenList.ScreenIndex == screenIndex)
                            {
                                return item.PhysicalScreenSN;
                            }
                        }
                    }
                    else if (item.LedInfoDic != null && item.LedInfoDic.Any())
                    {
                        //单屏多区
                        if (item.CurConfigLedInfoIndexDic.ContainsKey(PortName) && item.CurConfigLedInfoIndexDic[PortName][0] == screenIndex)
                        {
                            // Only the first index listed for the port is compared. The break ends
                            // the outer loop, so the first matching single display wins.
                            snInMonitor = item.PhysicalScreenSN;
                            break;
                        }                  
                    }
                }
            }
            return snInMonitor;
        }

        private string GetPhysicalScreenSNFromScreenSn(string screenSn)
        {
            string snInMonitor = string.Empty;
            if (PhysicalDisplayInfoList != null && PhysicalDisplayInfoList.Any())
            {
                foreach (PhysicalDisplayInfo item in PhysicalDisplayInfoList)
                {
                    // The inner break only leaves the member loop, so a later combined display that
                    // also matches overwrites the result. Without combine info, the physical SN must
                    // equal screenSn itself.
                    if (item.ScreenCombineInfo != null && item.ScreenCombineInfo.ScreenCount > 0 && item.ScreenCombineInfo.LedScreenInfoList != null && item.ScreenCombineInfo.LedScreenInfoList.Any())
                    {
                        foreach (OneScreenInfoOfSupperDisplay ltemOfSScreenList in item.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (ltemOfSScreenList.ScreenSN.Equals(screenSn))
                            {
                                snInMonitor = item.PhysicalScreenSN;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (item.PhysicalScreenSN.Equals(screenSn))
                        {
                            snInMonitor = item.PhysicalScreenSN;
                            break;
                        }
                    }
                }
            }
            return snInMonitor;
        }
        #endregion

        #region 命令回执通知UI
        /// <summary>
        /// Runs the callback on the calling thread, which is a timer thread or a background command
        /// thread, never one chosen by this class.
        /// </summary>
        private void ExecResultNotify(OpenMonitorHandler callback, int code, bool result, string msg)
        {
            if (callback != null)
            {
                callback(code, result, msg);
            }
        }
        #endregion

        #region MonitorClinet
        /// <summary>
        /// Returns false when the process is absent, when an exception occurs, or when re-login or
        /// re-registration fails after a failed Hello. It returns true when Hello succeeds, or when
        /// it fails but re-registration works.
        /// </summary>
        private bool SetClientRegister()
        {
            try
            {
                bool isProcessRunning = IsExistMonitor();
                SystemLogCtrl.Info($"[MonitorWCF] SetClientRegister开始, 监控进程运行={isProcessRunning}, Hello重试次数={_reTryHelloCount}");
                if (!isProcessRunning)
                {
                    SystemLogCtrl.Info("[MonitorWCF] NovaMonitorManager未运行，跳过WCF连接");
                    return false;
                }
                SystemLogCtrl.Debug("SetClientRegister:Start");
                // The client is created once. Events are wired before it is published in
                // _dataClient, so other threads never see an unwired client; login happens outside
                // the lock.
                if (_dataClient == null)
                {
                    lock (_clientObjLock)
                    {
                        if (null == _dataClient)
                        {
                            var client = new RTClient();
                            client.CommandReceived += dataClient_CommandReceived;
                            client.DataReceived += dataClient_DataReceived;
                            client.OnlineAnnouncementReceived += dataClient_OnlineAnnouncementReceived;
                            client.OfflineAnnouncementReceived += dataClient_OfflineAnnouncementReceived;
                            _dataClient = client;
                        }
                    }
                    // The first login uses a fixed identity, and re-registration after a Hello
                    // failure calls Login with no argument. Register("*") is only tried after a
                    // successful login.
                    _dataClient.Login("LCTUIDispatcher");

                    if (_dataClient.IsLogin)
                    {
                        _dataClient.Register("*");

                        if (_dataClient.IsRegister)
                        {
                            // Only a first registration that fully succeeds asks for the initial
                            // screen and brightness lists.
                            SendCommand((Int32)CommandCode.GetScreenBaseInfoList, string.Empty, null);
                            SendCommand((Int32)CommandCode.GetQuickBrightList, string.Empty, null);
                        }
                    }
                    SystemLogCtrl.Debug("SetClientRegister:New RTClient");
                }

                // Hello 返回false 表示Monitor 服务未运行
                if (!_dataClient.Hello())
                {
                    lock (_objlockLine)
                    {
                        _isNotifySystemDemo = false;
                        _isDataOK = false;
                        // Example: failures 1 through 5 log and retry registration. On the sixth,
                        // 6 > 5 triggers the offline path, which resets the count to 0 and stops
                        // the reconnect timer.
                        _reTryHelloCount++;
                        SystemLogCtrl.Error($"[MonitorWCF] Hello失败, 当前重试次数={_reTryHelloCount}/{_reTryHelloMaxCount}");
                        if (_reTryHelloCount > _reTryHelloMaxCount)
                        {
                            SystemLogCtrl.Error("[MonitorWCF] Hello重试超限，触发离线通知");
                            dataClient_OfflineAnnouncementReceived(null, null);
                            return false;
                        }
                    }

                    // hello失败，通知UI
                    dataClient_CommandReceived(new Command { Code = CommandCode.SendMonitorToLCTWorkMessage, CommandText = string.Empty });

                    // 重做注册流程
                    _dataClient.Logout();
                    _dataClient.Login();

                    if (_dataClient.IsLogin)
                    {
                        _dataClient.Register("*");

                        if (!_dataClient.IsRegister)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    lock (_objlockLine)
                    {
                        // A working channel resets the count, so only consecutive failures are
                        // counted.
                        _reTryHelloCount = 0;
                    }
                    SystemLogCtrl.Info("[MonitorWCF] SetClientRegister成功, WCF通道已就绪");
                }
                SystemLogCtrl.Debug("SetClientRegister:完成");

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SetClientRegister异常:" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// After this, nothing reconnects automatically until an online announcement restarts the
        /// timer; OpenMonitor can still register directly. The Hello retry path also calls it with
        /// null arguments.
        /// </summary>
        void dataClient_OfflineAnnouncementReceived(object sender, EventArgs e)
        {
            //使断线重连定时器处于停止状态
            _clientConnTimer.Change(-1, -1);

            lock (_objlockLine)
            {
                _isNotifySystemDemo = false;
                _isDataOK = false;
                _reTryHelloCount = 0;
            }
            // UI层也做相应提示处理
            dataClient_CommandReceived(new Command { Code = CommandCode.SendMonitorToLCTWorkMessage, CommandText = string.Empty });
        }

        void dataClient_OnlineAnnouncementReceived(object sender, EventArgs e)
        {
            // Asks the next screen-list data item to raise ReRegisterMonitorEvent.
            _isNotifySystemDemo = true;

            // 启动掉线重连定时器，延迟启动以确保监控已连上服务
            int period = 3 * 1000;
            // A first tick after 10000 ms, then every 3000 ms, faster than the constructor's 6000
            // ms period.
            _clientConnTimer.Change(10000, period);
        }

        void dataClient_DataReceived(string identity, object data)
        {
            try
            {
                // Updated on the event thread before dispatch, so any data item counts as a sign
                // of life even if handling it later fails. The try below covers only queueing;
                // exceptions inside the delegate are not caught by it.
                _receiveTime = DateTime.Now;
                new Action(() =>
                {
                    switch (identity)
                    {
                        // Replaces the screen list, rebuilds every brightness record, then asks
                        // the monitor to refresh the brightness list, whose reply fills the cache.
                        case "ScreenBaseInfoList":
                            {
                                SystemLogCtrl.Debug("dataClient_DataReceived:收到ScreenBaseInfoList");
                                _ledInfos = JsonConvert.DeserializeObject<List<LedBasicInfo>>(data.ToString());
                                SetScreenBrightConfigs();
                                SendCommand((int)CommandCode.RefreshQuickBrightList, string.Empty, null);
                                if (this._isNotifySystemDemo)
                                {
                                    if (ReRegisterMonitorEvent!=null)
                                    {
                                        ReRegisterMonitorEvent(null, null);
                                    }
                                    else
                                    {
                                        SystemLogCtrl.Error("[DemoTopoDiag] ReRegisterMonitorEvent订阅为空, 无法补发SystemDemoChange");
                                    }
                                    this._isNotifySystemDemo=false;
                                }
                                SystemLogCtrl.Debug("dataClient_DataReceived:完成收到ScreenBaseInfoList");
                            }
                            break;
                        case "BrightConfigSaveResult":
                            {
                                // Expected format SN|bool|CommandId, for example "S1|True|X".
                                // Fewer than three parts are ignored. Convert.ToBoolean accepts
                                // only true or false text in any case.
                                var str = ((string)data).Split('|');
                                if (str.Length < 3)
                                    break;
                                var brightSaveRes = new BrightnessSaveRes();
                                brightSaveRes.SN = str[0];
                                brightSaveRes.Res = Convert.ToBoolean(str[1]);
                                brightSaveRes.CommandId = str[2];

                                // A break inside this lock leaves the switch and releases the
                                // lock, which also skips SetIsDataOkTrue below.
                                lock (_objlock)
                                {
                                    // Replies are ignored unless a save is pending and the reply's
                                    // id equals the id stored when the SetQuickBrightList command
                                    // was sent.
                                    if (!_brightCmdSavingStatus.IsSavingBrightnessConfig)
                                    {
                                        break;
                                    }

                                    //屏体SN、CommandId不一致，不是当前自己发出的命令，说明和自己无关
                                    if (_brightCmdSavingStatus.CommandId != brightSaveRes.CommandId)
                                    {
                                        break;
                                    }
                                    //短期亮度配置，监控还是会发送保存返回命令！
                                    //释放Save检查，接收下次发送的配置
                                    _brightCmdSavingStatus.IsSavingBrightnessConfig = false;
                                    brightSaveRes.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                                    if (_brightCmdSavingStatus.IsPersistent)
                                    {
                                        //持久化配置成功，停止Timer
                                        _timer.Enabled = false;
                                        SystemLogCtrl.Debug(String.Format("===SaveAdjustConfig:sn={0},返回结果:{1}", brightSaveRes.SN, brightSaveRes.Res.ToString()));
                                    }

                                    //发送处理结果
                                    Messenger.Default.Send(brightSaveRes, MonitorClient_MsgToken.MonitorClient_MsgToken_BrightnessSaveRes);

                                    // 非持久化保存，则返回
                                    if (!brightSaveRes.IsPersistent)
                                    {
                                        break;
                                    }


                                    //如果结果是成功，那么保存配置
                                    if (brightSaveRes.Res)
                                    {
                                        // The pending command text is parsed again as the saved
                                        // configuration; the reply itself carries only SN, result
                                        // and id.
                                        var brightConfig = GetDeJsonSerialization<SmartLightConfigInfo>(_brightCmdSavingStatus.CommandText);

                                        // 刷新缓存
                                        var faindex = _brightnessList.FindIndex(a => a != null && a.ScreenSN == brightConfig.ScreenSN);
                                        if (faindex >= 0)
                                        {
                                            _brightnessList[faindex] = brightConfig;
                                        }
                                        else if (brightConfig != null)
                                        {
                                            _brightnessList.Add(brightConfig);
                                        }

                                        //修改亮度配置参数
                                        var item = _brightConfigInfos.Find(a => a != null && a.SN == brightConfig.ScreenSN);
                                        // A screen with no record but present in the list gets its
                                        // record built here so that the new mode can be applied.
                                        if (item == null)
                                        {
                                            var led = _ledInfos.Find(a => a.Sn == brightConfig.ScreenSN);
                                            if (led != null)
                                            {
                                                SetBrightConfigInfo(led.Sn, led.Commport, led.LedIndexOfCom);
                                                item = _brightConfigInfos.Find(a => a.SN == brightConfig.ScreenSN);
                                            }
                                        }

                                        if (item != null)
                                        {
                                            if (item.AdjustType != (int)brightConfig.AdjustType)
                                            {
                                                // Moving to manual mode sets OldMode to false and
                                                // keeps the previous type in OldAdjustType, which
                                                // AdjustChanged can swap back.
                                                if (brightConfig.AdjustType == BrightAdjustType.ManualBright)
                                                {
                                                    item.OldMode = false;
                                                    item.OldAdjustType = item.AdjustType;
                                                }
                                                item.AdjustType = (int)brightConfig.AdjustType;
                                            }

                                            // Raised on the background thread while _objlock is
                                            // held, so handlers should not wait on another save
                                            // result.
                                            if (BrightAdjustChanged != null)
                                            {
                                                BrightAdjustChanged.Invoke(item.SN, brightConfig);
                                            }
                                        }
                                    }
                                }

                                // Reached only for a matched, persistent reply, because every
                                // other case leaves the switch earlier.
                                SetIsDataOkTrue();

                            }
                            break;
                    }

                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("dataClient_DataReceived:出现异常：{0},{1}", identity, ex.ToString()));
            }
        }

        /// <summary>
        /// Also called directly by this class with synthetic SendMonitorToLCTWorkMessage commands,
        /// which refresh _receiveTime too.
        /// </summary>
        void dataClient_CommandReceived(Command command)
        {
            try
            {
                // 刷新消息收到的时间
                _receiveTime = DateTime.Now;
                new Action(() =>
                {
                    switch (command.Code)
                    {
                        case CommandCode.SendMonitorToLCTWorkMessage:   // 收到监控传来的数据，判断内容，从中执行相应工作
                            SystemLogCtrl.Debug("收到监控传来的数据：MonitorDataToLCT");
                            if (GetErrorMonitorDataEvent != null)
                            {
                                GetErrorMonitorDataEvent(command.CommandText);
                            }
                            else
                            {
                                SystemLogCtrl.Debug("收到监控传来的数据：MonitorDataToLCT，但事件为空");
                            }
                            break;
                        // Same handling as the ScreenBaseInfoList data item, except that it never
                        // raises ReRegisterMonitorEvent.
                        case CommandCode.ScreenBaseInfoListToLCT:
                            {
                                SystemLogCtrl.Debug("dataClient_DataReceived:收到ScreenBaseInfoList");
                                //获取屏体列表
                                _ledInfos = JsonConvert.DeserializeObject<List<LedBasicInfo>>(command.CommandText);
                                SetScreenBrightConfigs();
                                SendCommand((int)CommandCode.RefreshQuickBrightList, string.Empty, null);  //向监控获取亮度列表
                                SystemLogCtrl.Debug("dataClient_DataReceived:完成收到ScreenBaseInfoList");
                            }
                            break;
                        case CommandCode.QuickBrightListToLCT:
                            {
                                //获取亮度配置列表
                                if (!string.IsNullOrEmpty(command.CommandText) && command.CommandText.ToLower() != "null")
                                {
                                    var datas = JsonConvert.DeserializeObject<List<SmartLightConfigInfo>>(CorrectBrightnessConfigJson(command.CommandText.ToString()));
                                    // The if controls the whole locked block, so nothing is
                                    // applied before the screen list is known. SetIsDataOkTrue
                                    // still runs after that.
                                    if (datas != null && _ledInfos != null)
                                    lock (_objGetBrightLock)
                                    {
                                        foreach (var data in datas)
                                        {
                                            //刷新亮度列表
                                            var findindex = _brightnessList.FindIndex(a => a != null && a.ScreenSN == data.ScreenSN);
                                            if (findindex >= 0)
                                            {
                                                _brightnessList[findindex] = data;
                                            }
                                            else if (data != null)
                                            {
                                                _brightnessList.Add(data);
                                            }

                                            //获取屏体对亮度配置信息
                                            var brightconfig = _brightConfigInfos.Find(a => a != null && a.SN == data.ScreenSN);
                                            // When a record is missing, it is built from the
                                            // screen list with the mode read from its file. The
                                            // incoming AdjustType is not applied, and
                                            // BrightAdjustChanged is not raised for that screen in
                                            // this pass.
                                            if (brightconfig == null)
                                            {
                                                var screen = _ledInfos.Find(a => a.Sn == data.ScreenSN);
                                                if (screen != null)
                                                {
                                                    SetBrightConfigInfo(screen.Sn, screen.Commport, screen.LedIndexOfCom);
                                                    brightconfig = _brightConfigInfos.Find(a => a.SN == data.ScreenSN);
                                                }
                                            }
                                            else
                                            {
                                                // Same transition rule as in the save-result path:
                                                // switching to manual mode moves the previous type
                                                // into OldAdjustType.
                                                if (brightconfig.AdjustType != (int)data.AdjustType)
                                                {
                                                    if (data.AdjustType == BrightAdjustType.ManualBright)
                                                    {
                                                        brightconfig.OldMode = false;
                                                        brightconfig.OldAdjustType = brightconfig.AdjustType;
                                                    }
                                                    brightconfig.AdjustType = (int)data.AdjustType;
                                                }
                                                if (BrightAdjustChanged != null)
                                                {
                                                    BrightAdjustChanged.Invoke(brightconfig.SN, data);
                                                }
                                            }
                                        }
                                    }
                                    SetIsDataOkTrue();
                                }

                                break;
                            }

                        case (CommandCode.SaveAdjustConfig):
                            // Only the exact text "true" completes the pending OpenMonitorFunc
                            // callback. Any other reply is ignored, and the timeout later reports
                            // failure.
                            if (!string.IsNullOrEmpty(command.CommandText) && command.CommandText.Equals("true"))
                            {
                                _timeOutThread.Change(Timeout.Infinite, Timeout.Infinite);
                                #region 通知进度条修改
                                if (_callbackInfo != null && _callbackInfo.Callback != null)
                                {
                                    ExecResultNotify(_callbackInfo.Callback, _callbackInfo.Code, true, _callbackInfo.Msg);
                                }
                                _callbackInfo = null;
                                #endregion
                            }
                            break;
                        default:
                            // Every code not listed above goes to the handler table, or is only
                            // logged if no handler is registered.
                            ExecuteNewCommand(command);
                            break;
                    }

                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("dataClient_CommandReceived:出现异常：{0},{1}", command.Code, ex.ToString()));
            }
        }

        /// <summary>
        /// 修正不规范的亮度配置
        /// </summary>
        private static string CorrectBrightnessConfigJson(string jsonstr)
        {
            //修正BrightnessValue必须为整数（有时候监控返回非整数，导致转换失败，
            //卡顿20s--UI界面挨个绑定数据源，遍历屏体，读取亮度列表；
            //跟前端商量后，不改监控，防止其他模块不兼容，只适配UI界面
            try
            {
                try
                {
                    var jobject = JObject.Parse(jsonstr);
                    foreach (var item in jobject)
                    {
                        GetOpticalFailureInfoObject(item.Value);
                    }
                    return jobject.ToString();
                }
                catch
                {
                    // 防止非JOjbect异常
                    var jobject = JArray.Parse(jsonstr);
                    // Each array element is cast to JObject, so an array holding anything else
                    // throws into the outer catch and the original text is returned.
                    foreach (var item in jobject.ToList())
                    {
                        foreach (var jproperty in (JObject)item)
                        {
                            GetOpticalFailureInfoObject(jproperty.Value);
                        }
                    }
                    return jobject.ToString();
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return jsonstr;
        }

        #region 将double型换成int型
        /// <summary>
        /// Recursive walk over all descendants. For each property named OpticalFailureInfo with a
        /// value, BrightnessValue is parsed as a float and cast to int, which truncates, so 45.7
        /// becomes 45 and -0.5 becomes 0.
        /// </summary>
        private static void GetOpticalFailureInfoObject(JToken jt)
        {
            foreach (JToken item in jt)
            {
                if (item is JProperty)
                {
                    JProperty jProperty = item as JProperty;
                    if (jProperty.Name == "OpticalFailureInfo" && jProperty.Value != null)
                    {
                        jProperty.Value["BrightnessValue"] = (int)float.Parse(jProperty.Value["BrightnessValue"].ToString());
                    }
                }
                GetOpticalFailureInfoObject(item);
            }
        }
        #endregion
        /// <summary>
        /// 从Json转换为对象
        /// </summary>
        private T GetDeJsonSerialization<T>(string cmdTxt)
        {
            try
            {
                // Only JsonException is caught and turned into default(T), which is null for the
                // classes used here. Other exceptions reach the caller.
                return (T)JsonConvert.DeserializeObject(cmdTxt, typeof(T));
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                SystemLogCtrl.Error(@"转换成Json出错: " + ex.ToString());
            }
            return default(T);
        }

        /// <summary>
        /// 监控是否已经启动
        /// </summary>
        public bool IsExistMonitor()
        {
            // Looked up by process name first. The Linux /proc fallback is used only when that
            // finds nothing. Each call writes an info log, and the timers call this every few
            // seconds.
            Process[] proc = Process.GetProcessesByName(_monitorName);
            if (proc.Length == 0 && File.Exists("/proc/self/cmdline"))
            {
                // Under Mono a managed program's process bears the runtime's name (mono-sgen): the
                // monitor is the mono process whose command line runs NovaMonitorManager.exe.
                proc = Process.GetProcesses().Where(p =>
                {
                    try
                    {
                        string[] args = File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0');
                        // args[0] is the executable. Backslashes are turned into slashes before
                        // taking the file name, so Windows-style paths in the arguments still
                        // match. Processes whose command line cannot be read are skipped.
                        return Path.GetFileName(args[0]).StartsWith("mono") && args.Any(a => Path.GetFileName(a.Replace('\\', '/')) == _monitorName + ".exe");
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }).ToArray();
            }
            if (null == proc || proc.Length == 0)
            {
                SystemLogCtrl.Info($@"MonitorClient->IsExistMonitor:监控软件是否已经启动  未启动");
                return false;
            }
            else
            {
                SystemLogCtrl.Info($@"MonitorClient->IsExistMonitor:监控软件是否已经启动 已启动");
                return true;
            }
        }

        private bool OpenMonitorProgram(string displayFlag)
        {
            SystemLogCtrl.Info("[MonitorWCF] 启动监控进程, Path=" + _monitorRunPath + ", Args=" + displayFlag);
            try
            {
                Process newProcess = new Process();
                // Mono takes the monitor's program folder from the path as given: the Windows
                // separators become this system's.
                newProcess.StartInfo.FileName = _monitorRunPath.Replace('\\', Path.DirectorySeparatorChar);
                // Receives "True" or "False" from OpenMonitor.
                newProcess.StartInfo.Arguments = displayFlag;
                bool result = newProcess.Start();
                if (result)
                {
                    SystemLogCtrl.Info($"[MonitorWCF] 监控进程启动成功, PID={newProcess.Id}, 等待WCF服务就绪(5s)");
                    // After a successful start, CustomTransform.Delay is called with 5000, the
                    // wait described in the log line, so that OpenMonitor only registers once the
                    // service has had time to come up.
                    CustomTransform.Delay(5 * 1000, 20);
                }
                else
                {
                    SystemLogCtrl.Error("[MonitorWCF] 监控进程启动失败, Path=" + _monitorRunPath);
                }
                return result;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($@"[MonitorWCF] 启动监控进程异常, Path=" + _monitorRunPath + @", 原因:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取物理屏基本信息
        /// </summary>
        private void SetScreenBrightConfigs()
        {
            SystemLogCtrl.Debug("SetScreenConfigs:屏体变更后重新获取亮度文件配置");
            try
            {
                lock (_objGetBrightLock)
                {
                    _brightConfigInfos.Clear();
                    foreach (LedBasicInfo led in _ledInfos)
                    {
                        SetBrightConfigInfo(led.Sn, led.Commport, led.LedIndexOfCom);
                    }
                }

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Debug(string.Format("SetScreenConfigs:出现异常{0}", ex.ToString()));

            }

            finally
            {
                lock (_objlock)
                {

                }
            }

        }

        /// <summary>
        /// Only ever sets the flag to true, and only once at least one brightness record exists;
        /// other methods reset it.
        /// </summary>
        private void SetIsDataOkTrue()
        {
            lock (_objGetBrightLock)
            {
                if (_brightConfigInfos != null && _brightConfigInfos.Any())
                    _isDataOK = true;
            }
        }

        /// <summary>
        /// Passes the screen SN and the configuration that arrived, after the record's mode has
        /// been updated.
        /// </summary>
        public event Action<string, SmartLightConfigInfo> BrightAdjustChanged;

        /// <summary>
        /// Builds one screen's record, creates its folder and reads its mode file, then replaces
        /// any record with the same SN. For example, SN "AAAABBBBCCCCDDDD-1" gives SenderSN
        /// "AAAA-BBBB-CCCC-DDDD"; a first part of any other length, such as "XYZ" from "XYZ-1", is
        /// used as is.
        /// </summary>
        private void SetBrightConfigInfo(string screenSn, string commPort, int screenIndex)
        {
            lock (_objGetBrightLock)
            {
                BrightConfigInfo brightConfigItem = new BrightConfigInfo { SN = screenSn, Commport = commPort, ScreenNumber = screenIndex };
                var arySn = screenSn.Split('-');
                var aryOHex = arySn[0];
                if (aryOHex.Length == 16)
                {
                    brightConfigItem.SenderSN = $"{aryOHex.Substring(0, 4)}-{aryOHex.Substring(4, 4)}-{aryOHex.Substring(8, 4)}-{aryOHex.Substring(12, 4)}";
                }
                else
                {
                    brightConfigItem.SenderSN = aryOHex;
                }
                // The folder uses a backslash separator and a one-based screen number: index 0
                // gives ...SenderSN\Screen1.
                brightConfigItem.Path = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + brightConfigItem.SenderSN + "\\Screen" + (brightConfigItem.ScreenNumber + 1);
                if (!Directory.Exists(brightConfigItem.Path))
                {
                    Directory.CreateDirectory(brightConfigItem.Path);
                }
                var adjustType = OpenAdjustType(brightConfigItem.Path);
                // Must run after the folder exists and before the record is stored, so the record
                // goes in with its saved mode already applied.
                SetBrightAdjustType(brightConfigItem, adjustType);
                brightConfigItem.SchedualPath = System.IO.Path.Combine(brightConfigItem.Path, SCHEDUALFILENAME);
                brightConfigItem.AutoPath = System.IO.Path.Combine(brightConfigItem.Path, AUTOBRIGHTFILENAME);
                brightConfigItem.ClrTempPath = System.IO.Path.Combine(brightConfigItem.Path, CORTEMPFILENAME);
                brightConfigItem.LowBrightTablePath = System.IO.Path.Combine(brightConfigItem.Path, LOWBRIGHTTABLEFILENAME);
                brightConfigItem.ScreenConfigPath = System.IO.Path.Combine(brightConfigItem.Path, SCREENCONFIGSYSDATA);

                var existIndex = _brightConfigInfos.FindIndex(a => a.SN == brightConfigItem.SN);
                if (existIndex >= 0)
                {
                    _brightConfigInfos[existIndex] = brightConfigItem;
                }
                else
                {
                    _brightConfigInfos.Add(brightConfigItem);
                }
            }
        }

        /// <summary>
        /// 获取配置路径
        /// </summary>
        /// <param name="adjustType">0 关闭亮度调节 1:时间段调节 2:亮度自动调节</param>
        /// <returns></returns>
        public string GetConfigPath(string commport, int screenIndex, int adjustType)
        {
            // The first record matching port and index is used. Types other than the four mapped
            // below, and unknown screens, give an empty string.
            var item = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);

            if (item == null)
            {
                return string.Empty;
            }

            if (adjustType == (int)BrightAdjustType.SchedualBright)
            {
                return item.SchedualPath;
            }

            if (adjustType == (int)BrightAdjustType.AutoBright)
            {
                return item.AutoPath;
            }
            if (adjustType == (int)BrightAdjustType.ClrTempBright)
            {
                return item.ClrTempPath;
            }
            if (adjustType == (int)BrightAdjustType.LowBrightTable)
            {
                return item.LowBrightTablePath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Three-part form OldMode|OldAdjustType|AdjustType. When OldMode is false, OldAdjustType
        /// must be 0, 1, 2 or 4 and AdjustType 0 or 3; when it is true, the two sets are swapped.
        /// Out-of-set or unparsable values become 0, and an unparsable OldMode keeps the object's
        /// current value. For example, "False|1|3" gives false, 1, 3.
        /// </summary>
        private void SetBrightAdjustType(BrightConfigInfo bright, string readType)
        {
            var readTypes = readType.Split('|');
            int types = 0;
            if (readTypes.Length == 3)
            {
                if (bool.TryParse(readTypes[0], out var oldMode))
                {
                    bright.OldMode = oldMode;
                }

                if (int.TryParse(readTypes[1], out types))
                {
                    if (!bright.OldMode)
                    {
                        if (types == 0 || types == 1 || types == 2 || types == 4)
                        {
                            bright.OldAdjustType = types;
                        }
                        else
                        {
                            bright.OldAdjustType = 0;
                        }
                    }
                    else
                    {
                        if (types == 0 || types == 3)
                        {
                            bright.OldAdjustType = types;
                        }
                        else
                        {
                            bright.OldAdjustType = 0;
                        }
                    }
                }
                else
                {
                    bright.OldAdjustType = 0;
                }
                if (int.TryParse(readTypes[2], out types))
                {
                    if (bright.OldMode)
                    {
                        if (types == 0 || types == 1 || types == 2 || types == 4)
                        {
                            bright.AdjustType = types;
                        }
                        else
                        {
                            bright.AdjustType = 0;
                        }
                    }
                    else
                    {
                        if (types == 0 || types == 3)
                        {
                            bright.AdjustType = types;
                        }
                        else
                        {
                            bright.AdjustType = 0;
                        }
                    }
                }
                else
                {
                    bright.AdjustType = 0;
                }
            }
            else
            {
                // Single-number form: 0 or 3 means OldMode false. Anything else means OldMode
                // true, with AdjustType kept only if it is 1, 2 or 4. For example, "5" gives true,
                // 0, 0, and text that is not a number gives false, 0, 0.
                if (int.TryParse(readType, out types))
                {
                    if (types == 0 || types == 3)
                    {
                        bright.OldMode = false;
                        bright.OldAdjustType = 0;
                        bright.AdjustType = types;
                    }
                    else
                    {
                        bright.OldMode = true;
                        bright.OldAdjustType = 0;
                        if (types == 0 || types == 1 || types == 2 || types == 4)
                        {
                            bright.AdjustType = types;
                        }
                        else
                        {
                            bright.AdjustType = 0;
                        }
                    }
                }
                else
                {
                    bright.OldMode = false;
                    bright.OldAdjustType = 0;
                    bright.AdjustType = 0;
                }
            }
        }
        /// <summary>
        /// Prefers AdjustTypeNew.txt to AdjustType.txt. The file is opened with ReadWrite sharing
        /// and closed again before reading. Empty text gives "0". When neither file exists, the
        /// open on an empty path throws, and the catch logs it and returns "0".
        /// </summary>
        private string OpenAdjustType(string path)
        {
            try
            {
                var url = string.Empty;
                if (File.Exists(path + "\\AdjustTypeNew.txt"))
                {
                    url = path + "\\AdjustTypeNew.txt";
                }
                else if (File.Exists(path + "\\AdjustType.txt"))
                {
                    url = path + "\\AdjustType.txt";
                }

                File.Open(url, FileMode.Open, FileAccess.Read, FileShare.ReadWrite).Dispose();
                var text = File.ReadAllText(url);
                if (string.IsNullOrEmpty(text))
                {
                    return "0";
                }
                return text;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("OpenAdjustTypeError:" + ex.ToString());
                return "0";
            }
        }

        private bool SaveAdjustType(string path, string type)
        {
            FileStream fs = null;
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Always writes AdjustTypeNew.txt, which OpenAdjustType prefers. FileMode.Create
                // truncates any old content, and the text is encoded with Encoding.Default. The
                // callers shown ignore the return value.
                fs = new FileStream(path + "\\AdjustTypeNew.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                var buffer = Encoding.Default.GetBytes(type);
                if (buffer != null)
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Write(buffer, 0, buffer.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SaveAdjustTypeError:" + ex.ToString());
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }

            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // The timer is stopped before it is disposed. Clearing _instance at the end makes the
            // next Instance() call build a fresh client.
            if (null != _clientConnTimer)
            {
                // 以下2行代码必须，且先后顺序
                _clientConnTimer.Change(-1, -1);
                _clientConnTimer.Dispose();
                // The liveness timer, the command timeout timer and the save watchdog end with the client; Instance() builds the next one with its own.
                _monitorAliveTimer.Dispose();
                _timeOutThread.Dispose();
                _timer.Dispose();

                if (null != _dataClient)
                {
                    _dataClient.Dispose();
                }

                _instance = null;
            }
        }
        #endregion

        public class ExportMonitorDataCommand : ICommandHandle
        {
            /// <summary>
            /// Static, so the callback set from outside applies to every handler instance. It runs
            /// on the background command thread.
            /// </summary>
            public static Action<String> Callback { get; set; }

            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.ExportMonitorDataToLCT; }
            }

            public void Execute(Command cmd)
            {
                if (Callback != null)
                {
                    Callback(cmd.CommandText);
                }
            }
        }

        public class GetRegisterPingBossMsgCommand : ICommandHandle
        {

            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.GetRegisterPingBossMsg; }
            }

            /// <summary>
            /// The text must be a JSON object, because the cast throws otherwise. Missing fields
            /// come through as null values under the fixed keys given to TransferData.
            /// </summary>
            public void Execute(Command cmd)
            {
                if (!string.IsNullOrEmpty(cmd.CommandText))
                {
                    JObject jsonValue = (JObject)JsonConvert.DeserializeObject(cmd.CommandText);
                    if (jsonValue != null)
                    {
                        System.Collections.Hashtable dictionary = new System.Collections.Hashtable();
                        dictionary.Add("username_var", jsonValue["_userName"]);
                        dictionary.Add("screen_name_list_var", jsonValue["_screens"]);

                        dictionary.Add("sn_list", jsonValue["_sn_list"]);
                        dictionary.Add("port_list", jsonValue["_port_list"]);
                        dictionary.Add("width_list", jsonValue["_width_list"]);
                        dictionary.Add("hight_list", jsonValue["_hight_list"]);
                        dictionary.Add("result_var", jsonValue["_result_var"]);
                        ShenceDataTransfer.TransferData("注册绑定", dictionary);
                    }
                }
            }
        }

        /// <summary>
        /// Turns monitor text into a LedAcquisitionConfig and raises OnSendAcquisitionConfig. Empty
        /// or unparsable text is dropped without an event.
        /// </summary>
        private class SendAcquisitionConfigToLCTCommand : ICommandHandle
        {
            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.SendAcquisitionConfigInfo; }
            }

            public void Execute(Command cmd)
            {
                if (!string.IsNullOrEmpty(cmd.CommandText))
                {
                    LedAcquisitionConfig aqConfig = Monitor.GetDeJsonSerialization<LedAcquisitionConfig>(cmd.CommandText);
                    if (aqConfig != null)
                    {
                        Monitor.NotifySendAcquisitionConfigEvent(new SendAcquisitionConfigEventArgs { ConfigInfo = aqConfig });
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for LedMonitoringConfig and OnSendHWConfig.
        /// </summary>
        private class SendHWConfigToLCTCommand : ICommandHandle
        {
            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.SendHWConfigInfo; }
            }

            public void Execute(Command cmd)
            {
                if (!string.IsNullOrEmpty(cmd.CommandText))
                {
                    LedMonitoringConfig hwConfig = Monitor.GetDeJsonSerialization<LedMonitoringConfig>(cmd.CommandText);
                    if (hwConfig != null)
                    {
                        Monitor.NotifySendHWConfigEvent(new SendHWConfigEventArgs { ConfigInfo = hwConfig });
                    }
                }
            }


        }

        /// <summary>
        /// Per-screen brightness record held in _brightConfigInfos and keyed by SN. OldMode decides
        /// which value sets SetBrightAdjustType allows for AdjustType and OldAdjustType.
        /// </summary>
        private class BrightConfigInfo
        {
            /// <summary>
            /// 串口名
            /// </summary>
            public string Commport { get; set; }
            /// <summary>
            /// 屏体索引号
            /// </summary>
            public int ScreenNumber { get; set; }
            /// <summary>
            /// LCT界面上显示的sn
            /// </summary>
            public string SenderSN { get; set; }

            public string SN { get; set; }
            /// <summary>
            /// 屏体亮度配置存放路径
            /// </summary>
            public string Path { get; set; }
            /// <summary>
            /// true:老方式 false:新方式
            /// </summary>
            public bool OldMode { get; set; }
            /// <summary>
            /// 亮度调节方式 0:关闭亮度调节 1:时间段调节 2:亮度自动调节 如果OldMode为true 则此参数的取值范围为0:关闭亮度调节 1:时间段调节 2:亮度自动调节 如果NewMode为false 则此参数的取值范围为 0:关闭亮度调节 3：手动亮度调节
            /// </summary>
            public int AdjustType { get; set; }
            /// <summary>
            /// 亮度调节方式 与AdjustType对应 如果OldMode为false则格式如下 0:关闭亮度调节 3:手动亮度调节-默认是0：关闭，当旧的，不支持手动调节时，采用新的算法，使用智能调节
            /// </summary>
            public int OldAdjustType { get; set; }
            /// <summary>
            /// 亮度自动调节存储路径
            /// </summary>
            public string AutoPath { get; set; }
            /// <summary>
            /// 亮度时间段调节存储路径
            /// </summary>
            public string SchedualPath { get; set; }
            /// <summary>
            /// 硬体调节路径
            /// </summary>
            public string HWPath { get; set; }
            /// <summary>
            /// 环境配置路径
            /// </summary>
            public string SmartPath { get; set; }
            public string ClrTempPath { get; set; }

            public string LowBrightTablePath { get; set; }

            public string ScreenConfigPath { get; set; }
        }

        private class CallbackInfo
        {
            public OpenMonitorHandler Callback { get; set; }
            public Int32 Code { get; set; }
            /// <summary>
            /// true:成功 false:失败
            /// </summary>
            public bool Result { get; set; }
            public string Msg { get; set; }
            public string OriginalMsg { get; set; }
        }

        #region 发送命令给监控
        #region 打开关监控
        /// <summary>
        /// Receives the command code, whether it succeeded and a message. The message is the stored
        /// Msg, which OpenMonitorFunc leaves empty.
        /// </summary>
        public delegate void OpenMonitorHandler(Int32 code, bool result, string msg);
        #endregion
        #endregion

        #region 启动单例
        /// <summary>
        /// Set by Instance() and cleared by Dispose. Creation is guarded by _lockClient.
        /// </summary>
        private static MonitorClient _instance = null;
        private static object _lockClient = new object();
        #endregion
    }
}
