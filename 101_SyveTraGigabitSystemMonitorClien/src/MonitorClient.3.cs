/*
 * Keeps one process-wide client that links the application to a separately launched monitoring
 * process through two real-time clients. It sends that process commands and turns its replies into
 * events, messenger messages and per-screen brightness settings. Construction builds the command
 * table and timers and registers both clients. A 3-second timer then keeps checking the clients
 * with Hello and logs back in when that fails, while another 3-second timer marks the monitor
 * alive only if traffic arrived within the last 10 seconds. Outgoing commands go through
 * SendCommand, which queues the send on a pool thread for the first client and forwards the same
 * command to the second. Incoming screen lists rebuild per-screen BrightConfigInfo entries backed
 * by an adjust-mode text file, and brightness-save results complete the single pending save, which
 * a 10-second timer fails if no reply comes.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.Monitoring.Common;
using System.Threading;
using System.Timers;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System.IO;
using Nova.GigabitController;
using Timer = System.Threading.Timer;

namespace SyveTra.GigabitSystem.MonitorClientManager
{
    /// <summary>
    /// Single instance, reached through Instance(). The private constructor starts the timers and
    /// the first registration of both clients, so the first Instance() call blocks until those
    /// Login and Register calls return. Handlers for incoming traffic run on pool threads and touch
    /// the same lists and flags as the public methods.
    /// </summary>
    public class MonitorClient : IDisposable
    {
        /// <summary>
        /// Dispatch table for command codes that the switch in dataClient_CommandReceived does not
        /// handle itself. It is filled once by InitCommandTable and read by ExecuteNewCommand.
        /// </summary>
        private Dictionary<CommandCode, ICommandHandle> _commandTable = new Dictionary<CommandCode, ICommandHandle>();
        /// <summary>
        /// Timeout for the pending OpenMonitorFunc request. It is created stopped and armed with
        /// the caller's timeout in OpenMonitorFunc. It is stopped again either by TimeOutCallback
        /// or by an OpenMonitorFunctionReply of "true".
        /// </summary>
        private Timer _timeOutThread;
        /// <summary>
        /// Second client. It is only subscribed to online and offline announcements, so commands
        /// and data from the monitor reach this class through _dataClient alone. SendCommandNew
        /// sends a copy of each command through this client.
        /// </summary>
        private RTClientNew _dataClientNew = null;
        /// <summary>
        /// First client, created on the first SetClientRegister call. Its CommandReceived and
        /// DataReceived events feed all incoming handling, and its Name is used as the Source of
        /// commands sent through both clients.
        /// </summary>
        private RTClient _dataClient = null;
        /// <summary>
        /// Drives ClientTimerCallback. It starts 1 s after construction and then runs every 3 s. It
        /// is stopped by dataClient_OfflineAnnouncementReceived and restarted by
        /// dataClient_OnlineAnnouncementReceived with a 10 s first delay, so registration retries
        /// pause between an offline and the next online announcement.
        /// </summary>
        private Timer _clientConnTimer = null;
        /// <summary>
        /// Screen list last received from the monitor, replaced whole on each ScreenBaseInfoList.
        /// It stays null until the first list arrives. While it is null, the SN overload of
        /// SaveAdjustConfig refuses to send and the HW config handler drops its entries.
        /// </summary>
        private List<LedBasicInfo> _ledInfos = null;
        /// <summary>
        /// Held while a BrightConfigSaveResult is compared with and applied to
        /// _brightCmdSavingStatus. These lock objects are static, so they are shared with any later
        /// instance built after Dispose.
        /// </summary>
        private static object _objlock = new object();
        /// <summary>
        /// Guards the Hello retry counter together with the _isNotifySystemDemo and _isDataOK
        /// resets done on a failed Hello and on offline announcements.
        /// </summary>
        private static object _objlockLine = new object();
        /// <summary>
        /// Taken before _objAddBrightLock when the screen list rebuilds _brightConfigInfos, and
        /// alone by SetIsDataOkTrue, so the data-ready flag is not set halfway through a rebuild.
        /// </summary>
        private static object _objGetBrightLock = new object();
        /// <summary>
        /// Held by SetBrightConfigInfo around each add or replace in _brightConfigInfos. The lock
        /// is reentrant, so the rebuild can call SetBrightConfigInfo while already holding it.
        /// </summary>
        private static object _objAddBrightLock = new object();
        private static Mutex mutex;

        private bool _isRegister = false;
        /// <summary>
        /// Set by an online announcement. The next ScreenBaseInfoList received as data raises
        /// ReRegisterMonitorEvent once and clears the flag. A failed Hello or an offline
        /// announcement clears it first, and then no event follows.
        /// </summary>
        private bool _isNotifySystemDemo = false;
        private FileLogService _fLogService = new FileLogService(typeof(MonitorClient));
        /// <summary>
        /// Process name that IsExistMonitor looks for to decide whether the monitor is already
        /// running.
        /// </summary>
        private string _monitorName = "NovaMonitorManager";
        /// <summary>
        /// Executable started by OpenMonitorProgram. It is empty until ApplicationPath is set; in
        /// that case Process.Start throws, and OpenMonitorProgram logs the error and returns false.
        /// </summary>
        private string _monitorRunPath = string.Empty;

        /// <summary>
        /// Ten-second guard for a persistent brightness save. SaveAdjustConfig enables it and a
        /// matching BrightConfigSaveResult disables it. If it elapses first, Timer_Elapsed reports
        /// the save as failed.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer(10 * 1000);
        //监控没有数据传递回LCT
        private DateTime _receiveTime = DateTime.Now;
        /// <summary>
        /// Recomputes _isMonitorAlive from _receiveTime every 3 s. It starts with construction and
        /// runs until Dispose.
        /// </summary>
        private Timer _monitorAliveTimer;
        private object _clientObjLock = new object();
        /// <summary>
        /// Number of consecutive failed Hello calls on _dataClient, guarded by _objlockLine. It is
        /// reset by a successful Hello or by an offline announcement.
        /// </summary>
        private int _reTryHelloCount = 0;
        /// <summary>
        /// Number of failures tolerated before going offline. The count is compared with '&gt;', so
        /// the sixth consecutive failure triggers the offline path.
        /// </summary>
        private int _reTryHelloMaxCount = 5;
        /// <summary>
        /// File names that SetBrightConfigInfo joins onto each screen's folder to fill the path
        /// fields of BrightConfigInfo. GetConfigPath hands out four of these paths.
        /// </summary>
        public readonly string SCHEDUALFILENAME = "SchedualFile.bts";
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        public readonly string AUTOBRIGHTFILENAME = "AutoBrightFile.autobf";
        public readonly string SCREENCONFIGSYSDATA = "ScreenConfigInfo.sci";
        public readonly string LOWBRIGHTTABLEFILENAME = "LowBrightTableFile.lowbri";
        /// <summary>
        /// One SmartLightConfigInfo per screen, keyed by ScreenSN: an entry with the same SN is
        /// replaced, otherwise the new one is appended. It is filled from the HW config list and
        /// from successful persistent brightness saves.
        /// </summary>
        private List<SmartLightConfigInfo> _brightnessList = new List<SmartLightConfigInfo>();
        private string _applicationPath = string.Empty;
        /// <summary>
        /// Supplied by callers and read only by the two SN lookups. When it is null or empty, both
        /// lookups return an empty string.
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        #region "事件定义"
        /// <summary>
        /// Raised with null sender and arguments when a screen list arrives as data after an online
        /// announcement, so listeners can redo their registration.
        /// </summary>
        public event System.EventHandler ReRegisterMonitorEvent = null;
        /// <summary>
        /// Receives the text of each MonitorDataToLCT command. It is also raised with an empty
        /// string when the link is lost (offline announcement or failed Hello), which listeners
        /// receive as a cleared state.
        /// </summary>
        public event Action<String> GetErrorMonitorDataEvent = null;
        public event Action<String, String> OpenFunctionResult = null;//打开监控返回功能事件
        /// <summary>
        /// Raised with the screen SN and its new SmartLightConfigInfo in two cases: when a HW
        /// config entry updates an existing BrightConfigInfo, and when a successful persistent save
        /// finds or creates one.
        /// </summary>
        public event Action<String, SmartLightConfigInfo> BrightAdjustChanged = null;
        /// <summary>
        /// Raised by the nested command handlers on the pool thread that handles the command, so UI
        /// subscribers need to marshal to their own thread.
        /// </summary>
        public event System.EventHandler<SendAcquisitionConfigEventArgs> OnSendAcquisitionConfig;
        public event System.EventHandler<SendHWConfigEventArgs> OnSendHWConfig;
        public event Action<Boolean> MonitorClientOpenResult = null;//MonitorClient打开结果
        /// <summary>
        /// Registers each handler under its own CommandCode and gives it this instance so it can
        /// raise the events. Dictionary.Add throws on a repeated code, so this runs once, from the
        /// constructor.
        /// </summary>
        private void InitCommandTable()
        {
            SendAcquisitionConfigToLCTCommand handle = new SendAcquisitionConfigToLCTCommand();
            handle.Monitor = this;
            _commandTable.Add(handle.CommandCode, handle);

            SendHWConfigToLCTCommand handleHWConfig = new SendHWConfigToLCTCommand();
            handleHWConfig.Monitor = this;
            _commandTable.Add(handleHWConfig.CommandCode, handleHWConfig);
        }

        /// <summary>
        /// Fallback for codes the built-in switch does not know. It runs the registered handler
        /// with no extra parameter, or only logs the code and text when no handler is registered.
        /// </summary>
        private void ExecuteNewCommand(Command command)
        {
            if (_commandTable.ContainsKey(command.Code))
            {
                _commandTable[command.Code].Execute(command, null);
            }
            else
            {
                _fLogService.Debug(string.Format("ExecuteNewCommand:未出的Command：{0},{1}",command.Code,command.CommandText));
            }
        }

        private void NotifySendAcquisitionConfigEvent(SendAcquisitionConfigEventArgs arg)
        {
            if (OnSendAcquisitionConfig != null)
            {
                OnSendAcquisitionConfig(this, arg);
            }
        }

        private void NotifySendHWConfigEvent(SendHWConfigEventArgs arg)
        {
            if (OnSendHWConfig != null)
            {
                OnSendHWConfig(this, arg);
            }
        }

        /// <summary>
        /// The returned value only means the send was queued; the same holds for
        /// ResumeMonitorDataSend (see SendCommand).
        /// </summary>
        public bool StopMonitorDataSend(string cmdtxt)
        {
            return SendCommand((int)CommandCode.StopSendMonitorDataCode, cmdtxt, null);
        }
        public bool ResumeMonitorDataSend(string cmdtxt)
        {
            return SendCommand((int)CommandCode.ResumeMonitorDataCode, cmdtxt, null);
        }
        #endregion

        #region "属性"
        /// <summary>
        /// Returns the live list, not a copy. The incoming-data handlers keep updating the same
        /// instance unless a setter call replaces it.
        /// </summary>
        public List<SmartLightConfigInfo> BrightnessList
        {
            get { return _brightnessList; }
            set { _brightnessList = value; }
        }
        /// <summary>
        /// Setting this also derives _monitorRunPath by plain string concatenation with no
        /// separator added. It must be set before OpenMonitor may need to start the monitor.
        /// </summary>
        public String ApplicationPath
        {
            set
            {
                _applicationPath = value;
                _monitorRunPath = ApplicationPath + NewMonitorConfig._oldMonitor;
            }
            get
            {
                return _applicationPath;
            }
        }
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get { return _physicalDisplayInfoList; }
            set { _physicalDisplayInfoList = value; }
        }
        /// <summary>
        /// Mostly written by AliveCallback every 3 s, so a value set here holds only until the next
        /// tick.
        /// </summary>
        public bool IsMonitorAlive
        {
            get { return _isMonitorAlive; }
            set { _isMonitorAlive = value; }
        }
        #endregion
        #region "单例"
        private static MonitorClient _instance = null;
        private static object _lockClient = new object();
        /// <summary>
        /// Double-checked creation under _lockClient, so concurrent first calls build one instance.
        /// Dispose clears _instance, so the next call builds a fresh client with new timers and
        /// connections.
        /// </summary>
        public static MonitorClient Instance()
        {
            if (_instance == null)
            {
                lock (_lockClient)
                {
                    if (_instance == null)
                    {
                        _instance = new MonitorClient();
                    }
                }
            }
            return _instance;
        }
        #endregion

        #region CS should call this delegate
        /// <summary>
        /// Callback for OpenMonitorFunc. It receives the command code, a result flag and the stored
        /// message. The flag is true only when the monitor replied "true"; it is false on timeout
        /// or when the send could not be queued.
        /// </summary>
        public delegate void OpenMonitorHandler(int code, bool result, string msg);
        #endregion

        /// <summary>
        /// One entry per screen SN, rebuilt from _ledInfos whenever a screen list arrives. Entries
        /// are looked up by port name plus screen index, or by SN, and each carries the adjust mode
        /// read from that screen's folder.
        /// </summary>
        private List<BrightConfigInfo> _brightConfigInfos = null;
        private Dictionary<string, int> _dicMonitorAdjust = null;

        /// <summary>
        /// Becomes true once a HW config list or a persistent save result arrives while
        /// _brightConfigInfos has entries. It is cleared when the monitor is launched, on a failed
        /// Hello and on an offline announcement.
        /// </summary>
        private bool _isDataOK = false;
        /// <summary>
        /// The one request OpenMonitorFunc is waiting on. A new call replaces it, so an earlier
        /// callback that was still pending is never invoked.
        /// </summary>
        private CallbackInfo _callbackInfo = null;
        private bool _isMonitorAlive = false;

        /// <summary>
        /// Order matters: the lists must exist before the clients are registered, because
        /// registration requests screen and HW data whose handlers fill them. The connection timer
        /// is created without a due time. It is started only after the two initial register calls,
        /// first after 1 s and then every 3 s.
        /// </summary>
        private MonitorClient()
        {
            _fLogService.Debug("开始初始化...");
            //命令列表
            InitCommandTable();

            _timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            // Created stopped; OpenMonitorFunc arms it.
            _timeOutThread = new Timer(TimeOutCallback, null, Timeout.Infinite, Timeout.Infinite);
            _monitorAliveTimer = new Timer(AliveCallback, null, 3000, 3000);
            _brightConfigInfos = new List<BrightConfigInfo>();
            _dicMonitorAdjust = new Dictionary<string, int>();
            _clientConnTimer = new Timer(ClientTimerCallback);
            SetClientRegister();
            SetClientRegisterNew();
            _clientConnTimer.Change(1000, 3000);
        }

        /// <summary>
        /// The monitor counts as alive when some command or data arrived within the last 10 s.
        /// Example: last traffic 12 s ago gives 12 &gt; 10, so false; 8 s ago gives true.
        /// </summary>
        private void AliveCallback(Object state)
        {
            double tempTotalSeconds = (DateTime.Now - _receiveTime).TotalSeconds;
            if (tempTotalSeconds > 10)//监控应正常工作间隔周期为6秒，这里发送方间隔周期为3秒，故这里要大于9判定监控不在线，且要大于最大值，否则反复关启监控
            {
                _isMonitorAlive = false;
            }
            else
            {
                _isMonitorAlive = true;
            }
        }
        /// <summary>
        /// Fires once the OpenMonitorFunc timeout passes without a "true" reply. The timer was
        /// armed with a period equal to the timeout, so it is stopped first to keep it from firing
        /// again. Then the pending callback gets false and the request is dropped.
        /// </summary>
        private void TimeOutCallback(Object state)
        {
            _timeOutThread.Change(Timeout.Infinite, Timeout.Infinite);
            if (_callbackInfo != null && _callbackInfo.Callback != null)
            {
                ExecResultNotify(_callbackInfo.Callback, _callbackInfo.Code, false, _callbackInfo.Msg);
            }
            _callbackInfo = null;
        }

        /// <summary>
        /// Runs 10 s after a persistent save started if no matching result has cleared it. It
        /// publishes a failed BrightnessSaveRes with the pending CommandId and SN through the
        /// default messenger. It also clears the pending flag so SaveAdjustConfig accepts new
        /// requests.
        /// </summary>
        private void Timer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            if (_brightCmdSavingStatus.IsSavingBrightnessConfig)
            {
                BrightnessSaveRes res = new BrightnessSaveRes();
                res.CommandId = _brightCmdSavingStatus.CommandId;
                res.Res = false;
                res.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                res.SN = _brightCmdSavingStatus.SN;
                _brightCmdSavingStatus.IsSavingBrightnessConfig = false;
                res.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                Messenger.Default.Send<BrightnessSaveRes>(res, MonitorClient_MsgToken.MonitorClient_MsgToken_BrightnessSaveRes);
                _fLogService.Debug(string.Format("===超过延迟时间===SaveAdjustConfig:sn={0}", res.SN));
            }
            // Disabled on every tick, so it fires at most once per persistent save.
            _timer.Enabled = false;
        }

        /// <summary>
        /// Checks both clients every 3 s and logs in again where Hello fails. Failures are only
        /// logged; the next tick simply tries again.
        /// </summary>
        private void ClientTimerCallback(Object state)
        {
            if (!SetClientRegister())
            {
                _fLogService.Debug("周期DataClient.Hello:失败!");
            }
            if (!SetClientRegisterNew())
            {
                _fLogService.Debug("周期DataClient.HelloNew:失败!");
            }
        }

        #region "外部接口"
        /// <summary>
        /// Convenience overload that passes true for isReRegister.
        /// </summary>
        public bool OpenMonitor(bool isDisplay)
        {
            return OpenMonitor(isDisplay, true);
        }
        /// <summary>
        /// When no process with the monitor's name runs, starts the monitor program with isDisplay
        /// as "True" or "False" on the command line and marks the data as not ready. When it
        /// already runs but no screen configs are known yet, asks it for the screen list and the HW
        /// config. The launch path sends no request in this call, and the method returns true in
        /// every case.
        /// </summary>
        public bool OpenMonitor(bool isDisplay, bool isReRegister)
        {
            bool isExist = IsExistMonitor();
            if (!isExist)
            {
                OpenMonitorProgram(isDisplay.ToString());
                _isDataOK = false;
            }
            if (isExist)
            {
                if (_brightConfigInfos == null || _brightConfigInfos.Count == 0)
                {
                    SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                    SendCommand((int)CommandCode.GetHWConfigInfoListCode, string.Empty, null);
                }
            }
            return true;
        }

        //得到监控返回数据后调用CallBack返回结果,要使用OpenMonitorHandler作为回调函数
        public bool OpenMonitorFunc(bool isDisplay, int code, string CommandText, OpenMonitorHandler callback)
        {
            return OpenMonitorFunc(isDisplay, code, CommandText, callback, 8000);
        }
        /// <summary>
        /// Records the pending request, makes sure the monitor runs, then sends the command. With a
        /// callback, the result arrives later: an OpenMonitorFunctionReply of "true" reports
        /// success, otherwise TimeOutCallback reports failure after timeOut ms. If the send cannot
        /// be queued, the callback is told false at once. Without a callback nothing is reported,
        /// yet the stored request is still replaced.
        /// </summary>
        public bool OpenMonitorFunc(bool isDisplay, int code, string CommandText, OpenMonitorHandler callback, int timeOut)
        {
            _callbackInfo = null;

            _callbackInfo = new CallbackInfo();
            if (callback != null)
            {
                _callbackInfo.Callback = callback;
            }

            _callbackInfo.Code = code;
            _callbackInfo.Result = false;
            _callbackInfo.Msg = string.Empty;
            _callbackInfo.OriginalMsg = CommandText;
            
            OpenMonitor(isDisplay, false);
            if (SendCommand(code, CommandText, callback))//发送命令
            {
                if (callback != null)
                {
                    // The period equals the timeout too; TimeOutCallback stops the timer on its
                    // first tick.
                    _timeOutThread.Change(timeOut, timeOut);//8秒超时
                }
                return true;
            }
            else
            {
                if (callback != null)
                {
                    ExecResultNotify(callback, code, false, string.Empty);
                }
                return false;
            }
        }

        /// <summary>
        /// Builds and sends the command on a pool thread through BeginInvoke and returns true as
        /// soon as that work is queued, so exceptions thrown while sending never reach this catch.
        /// The same code and text are then passed to SendCommandNew for the second client, so each
        /// command goes out on both.
        /// </summary>
        public bool SendCommand(int code, string CommandText, OpenMonitorHandler callback)
        {
            bool res = false;//消息
            CommandCode cmdCode = (CommandCode)code;
            try
            {
                Action action = () =>
                {
                    _fLogService.Debug("SendCommand Start...");
                    Command cmd = new Command
                    {
                        Target = TargetType.TCP,
                        Source = _dataClient.Name,
                        Code = cmdCode,
                        CommandText = CommandText
                    };
                    // The command Id of a smart-brightness save is stored in the pending status
                    // before sending, so the BrightConfigSaveResult that echoes it can be matched.
                    if(cmdCode == CommandCode.Cmd_SetSmartBrightCode)
                    {
                        _brightCmdSavingStatus.CommandId = cmd.Id;
                    }
                    // A closed client drops the command silently; the caller has already been told
                    // true.
                    if (_dataClient.State == DataClientState.Closed)
                    {
                        return;
                    }
                    //不能加锁 _objlock
                    _dataClient.SendCommand(cmd);
                    _fLogService.Debug(string.Format("SendCommand Finish:{0},{1}", code, CommandText));
                };
                action.BeginInvoke(null, null);
                res = true;
            }
            catch (Exception exp)
            {
                _fLogService.Debug(string.Format("SendCommand Finish Failed:{0},{1},{2}", code, CommandText,exp.ToString()));
                res = false;
            }
            SendCommandNew(code, CommandText, null);
            return res;
        }

        /// <summary>
        /// Same as SendCommand, but for the second client. Everything inside the worker is
        /// swallowed, and a null client just skips the send. Returns true once the work is queued.
        /// </summary>
        public bool SendCommandNew(int code, string CommandText, OpenMonitorHandler callback)
        {
            try
            {
                CommandCode cmdCode = (CommandCode)code;
                Action action = () =>
                {
                    try
                    {
                        _fLogService.Debug("SendCommand Start...");
                        Command cmd = new Command
                        {
                            Target = TargetType.TCP,
                            Source = _dataClient.Name,
                            Code = cmdCode,
                            CommandText = CommandText
                        };
                        if (_dataClientNew != null && _dataClientNew.State == DataClientState.Closed)
                        {
                            return;
                        }
                        //不能加锁 _objlock
                        _dataClientNew?.SendCommand(cmd);
                        _fLogService.Debug(string.Format("SendCommand Finish:{0},{1}", code, CommandText));
                    }
                    catch
                    {
                    }
                };
                action.BeginInvoke(null, null);
                return true;
            }
            catch (Exception exp)
            {
                _fLogService.Debug(string.Format("SendCommand Finish Failed:{0},{1},{2}", code, CommandText, exp.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Sends the screen SN and its color temperature names as one JSON object.
        /// </summary>
        public void SendColorTempList(string sn, List<string> colorTempValue)
        {
            ColorTempTableData colorTempTableData = new ColorTempTableData();
            colorTempTableData.SN = sn;
            colorTempTableData.ColorTempNames = colorTempValue;
            SendCommand((int)CommandCode.SendColorTempListCode, Newtonsoft.Json.JsonConvert.SerializeObject(colorTempTableData), null);
        }

        public void WriteLogToFile(string msg)
        {
            WriteLogToFile(msg, false);
        }

        /// <summary>
        /// Routes the message to the error log when isError is set, otherwise to the debug log.
        /// </summary>
        public void WriteLogToFile(string msg, bool isError)
        {
            if (isError)
            {
                _fLogService.Error(msg);
            }
            else
            {
                _fLogService.Debug(msg);
            }
        }

        /// <summary>
        /// Port-and-index variant. If the screen is not known yet, it requests a fresh screen list
        /// and returns false so the caller can retry later. Otherwise it records the new adjust
        /// type and writes OldMode|OldAdjustType|AdjustType to the screen's file. It then sends
        /// OpenSmartBrightness|port~index~type~text, e.g. OpenSmartBrightness|Com0~0~3~text for
        /// screen 0 on Com0 with type 3.
        /// </summary>
        public bool SaveAdjustConfig(int code, string commprot, int screenIndex, int adjustType, string CommandText, OpenMonitorHandler callback)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commprot && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                _fLogService.Debug(string.Format("SaveAdjustConfig:未得到亮度配置参数{0},{1},{2},{3},{4}", code, commprot, screenIndex, adjustType, CommandText));
                return false;
            }
            info.AdjustType = adjustType;
            //保存亮度调节文件操作模式信息
            SaveAdjustType(info.Path, string.Format("{0}|{1}|{2}", info.OldMode, info.OldAdjustType, info.AdjustType));

            _fLogService.Debug(string.Format("SaveAdjustConfig:发出亮度配置参数{0},{1},{2},{3},{4}", code, commprot, screenIndex, adjustType, CommandText));
            return SendCommand(code, string.Format("OpenSmartBrightness|{0}~{1}~{2}~{3}", commprot, screenIndex, adjustType, CommandText), callback);
        }

        public void SaveFileLog(string msg)
        {
            _fLogService.Debug(msg);
        }

        /// <summary>
        /// SN variant, with one pending save at a time. A screen missing from _brightConfigInfos
        /// but present in _ledInfos gets an entry on the spot; otherwise a new screen list is
        /// requested and false is returned. The text sent is sn~type~CommandText~persistent, with
        /// persistent as 1 or 0. CommandText must be the JSON of a SmartLightConfigInfo, because
        /// the result handler deserializes it on success.
        /// </summary>
        public bool SaveAdjustConfig(int code, string sn, BrightAdjustType adjustType, string CommandText,bool isPersistent, OpenMonitorHandler callback)
        {
            Debug.WriteLine("=======================================================IsSavingBrightnessConfig: " +_brightCmdSavingStatus.IsSavingBrightnessConfig.ToString() + "===isPersistent: "+ isPersistent.ToString() + "===_timer.Enabled: "+ _timer.Enabled.ToString());
            // Every new request returns true without sending while a persistent save is pending. A
            // pending non-persistent save does not block new requests.
            if(_brightCmdSavingStatus.IsSavingBrightnessConfig&&_brightCmdSavingStatus.IsPersistent)
            {
                return true;
            }
            
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.SN == sn);
            if (_ledInfos == null)
            {
                _fLogService.Debug(string.Format("SaveAdjustConfig:未得到亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
                return false;
            }
            if(info == null)
            {
                LedBasicInfo ledinfo = _ledInfos.Find(a => a!= null&&a.Sn == sn);
                if(ledinfo != null)
                {
                    SetBrightConfigInfo(ledinfo.Sn, ledinfo.Commport, ledinfo.LedIndexOfCom);
                    info = _brightConfigInfos.Find(a => a.SN == sn);
                }
                else
                {
                    SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                    _fLogService.Debug(string.Format("===led-null===SaveAdjustConfig:未得到亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
                    return false;
                }
            }
            // The status is filled before SendCommand so the worker can add the command Id and the
            // result handler finds everything it needs.
            _brightCmdSavingStatus.IsPersistent = isPersistent;
            _brightCmdSavingStatus.SN = sn;
            info.AdjustType = (int)adjustType;
            //保存亮度调节文件操作模式信息
            SaveAdjustType(info.Path, string.Format("{0}|{1}|{2}", info.OldMode, info.OldAdjustType, info.AdjustType));
            _fLogService.Debug(string.Format("===SaveAdjustConfig:发出亮度配置参数{0},{1},{2},{3}", code, sn, adjustType, CommandText));
            _brightCmdSavingStatus.IsSavingBrightnessConfig = true;
            _brightCmdSavingStatus.CommandText = CommandText;
            bool _res = false;
            _res = SendCommand(code, string.Format("{0}~{1}~{2}~{3}", sn, (int)adjustType, CommandText, Convert.ToInt32(isPersistent)), callback);
            // Only persistent saves get the 10 s failure timer. A non-persistent save stays
            // pending until its result arrives or a later save overwrites the status.
            if (isPersistent)
            {
                _timer.Enabled = true;
            }
            return _res;
        }

        /// <summary>
        /// Flips OldMode, swaps AdjustType with OldAdjustType, then saves the file. Example:
        /// OldMode false, AdjustType 3, OldAdjustType 1 becomes OldMode true, AdjustType 1,
        /// OldAdjustType 3, with the file text True|3|1; a second call restores the first state.
        /// For an unknown screen it requests a screen list and changes nothing.
        /// </summary>
        public void AdjustChanged(string commprot, int screenIndex)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commprot && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                _fLogService.Debug(string.Format("SaveAdjustConfig:未得到亮度配置参数{0},{1}", commprot, screenIndex));
                return;
            }
            info.OldMode = !info.OldMode;
            int oldadjusttype = info.AdjustType;
            info.AdjustType = info.OldAdjustType;
            //保存原有调节模式
            info.OldAdjustType = oldadjusttype;
            //保存亮度调节文件操作模式信息
            SaveAdjustType(info.Path, string.Format("{0}|{1}|{2}", info.OldMode, info.OldAdjustType, info.AdjustType));
            return;
        }

        /// <summary>
        /// Each of these four lookups uses the first entry matching port name and screen index.
        /// When the screen is unknown they fall back to an empty string, 0 or false.
        /// </summary>
        public string GetSN(string commprot, int screenIndex)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commprot && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                return string.Empty;
            }
            return info.SN;
        }

        public int GetConfigAdjustType(string commport, int screenIndex)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                return 0;
            }
            return info.AdjustType;
        }

        public bool GetOldMode(string commport, int screenIndex)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                return false;
            }
            return info.OldMode;
        }

        public bool IsDataOK()
        {
            return _isDataOK;
        }
        /// <summary>
        /// Enabling sends sn|Enable under the start code; disabling sends sn|false under the stop
        /// code.
        /// </summary>
        public void SetIsEnableSmartBright(string screenSN, bool isEnable)
        {
            if (isEnable)
            {
                SendCommand((int)CommandCode.Cmd_StartSmartAutoAdjustCode, screenSN + "|" + "Enable", null);
            }
            else
            {
                SendCommand((int)CommandCode.Cmd_StopSmartAutoAdjustCode, screenSN + "|" + "false", null);
            }
        }

        /// <summary>
        /// The placeholders put the M marker second, so the text is sn|M|value|percent, e.g.
        /// S1|M|80|0.5. The percent is formatted with the current culture.
        /// </summary>
        public void SetManualBrightResult(string screenSn, int brightvalue, float brightParcent)
        {
            SendCommand((int)CommandCode.Cmd_SetManualBrightInitValue, string.Format("{0}|{3}|{1}|{2}", screenSn, brightvalue, brightParcent, "M"), null);
        }

        /// <summary>
        /// Resolves the physical screen SN for the port and index first. When none is found, only a
        /// log line is written and no command is sent.
        /// </summary>
        public void SetIsEnableSmartBright(string PortName, int screenIndex, bool isEnable)
        {
            //得到屏体Sn
            string physicalScreenSn = GetPhysicalScreenSNFromPortNameAndScreenIndex(PortName, screenIndex);
            if (!string.IsNullOrEmpty(physicalScreenSn))
            {
                SetIsEnableSmartBright(physicalScreenSn, isEnable);
            }
            else 
            {
                _fLogService.Debug(string.Format("停止或打开亮度软件调节--没有找到屏体sn -------PortName:{0}------screenIndex{1}------isEnable:{2}",PortName,screenIndex,isEnable));
            }
           
        }

        /// <summary>
        /// Searches two layouts. A combined display matches when one of its LedScreenInfoList
        /// entries has the same port name and screen index. Any other display matches when
        /// CurConfigLedInfoIndexDic has the port and the first index stored for it equals
        /// screenIndex. The first match ends the search; no match gives an empty string.
        /// </summary>
        private string GetPhysicalScreenSNFromPortNameAndScreenIndex(string PortName, int screenIndex)
        {
            string physicalScreenSN = string.Empty;
            if (PhysicalDisplayInfoList != null && PhysicalDisplayInfoList.Any())
            {
                foreach (PhysicalDisplayInfo item in PhysicalDisplayInfoList)
                {
                    if (item.ScreenCombineInfo != null && item.ScreenCombineInfo.ScreenCount > 0 && item.ScreenCombineInfo.LedScreenInfoList != null && item.ScreenCombineInfo.LedScreenInfoList.Any())
                    {
                        foreach (OneScreenInfoOfSupperDisplay screenInfo in item.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (screenInfo.CommPortName.Equals(PortName) && screenInfo.ScreenIndex == screenIndex)
                            {
                                physicalScreenSN = item.PhysicalScreenSN;
                                // Returning here leaves both loops, so the first match wins.
                                return physicalScreenSN;
                            }
                        }
                    }
                    else
                    {
                        if (item.LedInfoDic != null && item.LedInfoDic.Any() && item.CurConfigLedInfoIndexDic.ContainsKey(PortName) && item.CurConfigLedInfoIndexDic[PortName][0] == screenIndex)
                        {
                            physicalScreenSN = item.PhysicalScreenSN;
                            // Leaves the outer loop, since this break is not inside an inner
                            // foreach.
                            break;
                        }
                    }
                }
            }
            return physicalScreenSN;
        }

        /// <summary>
        /// Maps a screen SN to the SN of the physical display holding it. In a combined display the
        /// break leaves only the inner loop, so later displays are still checked and a later match
        /// replaces the result. For other displays the SN must equal the physical SN itself, and
        /// that break ends the search.
        /// </summary>
        private string GetPhysicalScreenSNFromScreenSn(string screenSn)
        {
            string physicalScreenSN = string.Empty;
            if (PhysicalDisplayInfoList != null && PhysicalDisplayInfoList.Any())
            {
                foreach (PhysicalDisplayInfo item in PhysicalDisplayInfoList)
                {
                    if (item.ScreenCombineInfo != null && item.ScreenCombineInfo.ScreenCount > 0 && item.ScreenCombineInfo.LedScreenInfoList != null && item.ScreenCombineInfo.LedScreenInfoList.Any())
                    {
                        foreach (OneScreenInfoOfSupperDisplay screenInfo in item.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (screenInfo.ScreenSN.Equals(screenSn))
                            {
                                physicalScreenSN = item.PhysicalScreenSN;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (item.PhysicalScreenSN.Equals(screenSn))
                        {
                            physicalScreenSN = item.PhysicalScreenSN;
                            break;
                        }
                    }
                }
            }
            return physicalScreenSN;
        }

        #endregion

        #region "做内部函数"
        /// <summary>
        /// Runs the callback on the calling thread, which for the asynchronous results is a timer
        /// or pool thread.
        /// </summary>
        private void ExecResultNotify(OpenMonitorHandler callback, int code, bool result,string msg)
        {
            if (callback != null)
            {
                callback(code, result, msg);
            }
        }

        /// <summary>
        /// Second-client counterpart of SetClientRegister, without the retry counter. On the first
        /// call it creates the client, logs in under its own name and registers with a single "*"
        /// entry; once registered, it requests the screen list and HW config. Each later call
        /// checks Hello and, on failure, logs out, logs in again and re-registers. Returns false
        /// only when that re-login or re-register fails, or when something throws.
        /// </summary>
        bool SetClientRegisterNew()
        {
            try
            {
                _fLogService.Debug("SetClientRegister:Start");
                if (_dataClientNew == null)
                {
                    lock (_clientObjLock)
                    {
                        // Checked again inside the lock because the constructor and the timer
                        // callback can both arrive here. The events are subscribed only by the
                        // caller that creates the client, so racing callers subscribe once.
                        if (_dataClientNew == null)//这样避免反复创建NEWClient
                        {
                            var clientNew = new RTClientNew("newClient");
                            clientNew.OnlineAnnouncementReceived += dataClient_OnlineAnnouncementReceived;
                            clientNew.OfflineAnnouncementReceived += dataClient_OfflineAnnouncementReceived;
                            _dataClientNew = clientNew;
                        }
                    }
                    
                    // Runs only for a caller that found the client null on entry, and it runs
                    // outside the lock.
                    _dataClientNew.Login("NewLCTUIDispatcher");
                    if (_dataClientNew.IsLogin)
                    {
                        _dataClientNew.Register(new string[] { "*" });

                        if (_dataClientNew.IsRegister)
                        {
                            _isRegister = true;
                            SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                            SendCommand((int)CommandCode.GetHWConfigInfoListCode, string.Empty, null);
                        }
                    }
                    _fLogService.Debug("SetClientRegister:New RTClient");
                }

                // A failing Hello triggers a full reconnect with the parameterless Login.
                if (!_dataClientNew.Hello())
                {
                    _dataClientNew.Logout();
                    _dataClientNew.Login();
                    if (_dataClientNew.IsLogin)
                    {
                        _dataClientNew.Register(new string[] { "*" });
                        if (_dataClientNew.IsRegister)
                        {
                            _isRegister = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                
                _fLogService.Debug("SetClientRegister:完成");
                return true;
            }
            catch(Exception exp)
            {
                _fLogService.Debug("SetClientRegister异常:"+exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Creates and registers the first client like SetClientRegisterNew, and also counts failed
        /// Hello calls. Each failure clears the demo and data-ready flags, sends an empty
        /// MonitorDataToLCT to listeners and logs in again. Example: failures 1 to 5 each log in
        /// again; the sixth runs the offline handler, which stops the connection timer and resets
        /// the count, and returns false. Retries then wait for an online announcement, and a
        /// successful Hello resets the count to 0.
        /// </summary>
        bool SetClientRegister()
        {
            try
            {
                _fLogService.Debug("SetClientRegister:Start");
                if (_dataClient == null)
                {
                    lock (_clientObjLock)
                    {
                        if (_dataClient == null)//这样避免反复创建NEWClient
                        {
                            var client = new RTClient();
                            // Only this client's events deliver commands and data to the handlers
                            // below.
                            client.CommandReceived += dataClient_CommandReceived;
                            client.DataReceived += dataClient_DataReceived;
                            client.OnlineAnnouncementReceived += dataClient_OnlineAnnouncementReceived;
                            client.OfflineAnnouncementReceived += dataClient_OfflineAnnouncementReceived;
                            _dataClient = client;
                        }
                    }
                    _dataClient.Login("LCTUIDispatcher");
                    if (_dataClient.IsLogin)
                    {
                        _dataClient.Register(new string[] { "*" });

                        if (_dataClient.IsRegister)
                        {
                            _isRegister = true;
                            SendCommand((int)CommandCode.GetScreenBaseInfoListCode, string.Empty, null);
                            SendCommand((int)CommandCode.GetHWConfigInfoListCode, string.Empty, null);
                        }
                    }
                    _fLogService.Debug("SetClientRegister:New RTClient");
                }

                if (!_dataClient.Hello())
                {
                    lock (_objlockLine)
                    {
                        _isNotifySystemDemo = false;
                        _isDataOK = false;
                        _reTryHelloCount++;
                        if (_reTryHelloCount > _reTryHelloMaxCount)
                        {
                            //下线   去掉的话会出现监控无法打开的情况
                            dataClient_OfflineAnnouncementReceived(null, null);
                            return false;
                        }
                    }
                    // This goes through dataClient_CommandReceived, so it also refreshes
                    // _receiveTime and IsMonitorAlive stays true for up to 10 s more.
                    dataClient_CommandReceived(new Command { Code = CommandCode.MonitorDataToLCTCode, CommandText = string.Empty });//显示亮灭false
                    _dataClient.Logout();
                    _dataClient.Login();
                    if (_dataClient.IsLogin)
                    {
                        _dataClient.Register(new string[] { "*" });
                        if (_dataClient.IsRegister)
                        {
                            _isRegister = true;
                        }
                        else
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
                        _reTryHelloCount = 0;
                    }
                }
                _fLogService.Debug("SetClientRegister:完成");
                return true;
            }
            catch (Exception exp)
            {
                _fLogService.Debug("SetClientRegister异常:"+exp.ToString());
                return false;
            }
        }

        //失去监控连接报警消息
        private void dataClient_OfflineAnnouncementReceived(object sender, EventArgs e)
        {
            // Called by both clients and by the retry limit in SetClientRegister. It stops the
            // periodic re-registration, resets the flags and counter, and tells listeners through
            // an empty MonitorDataToLCT that monitor data is gone.
            _clientConnTimer.Change(Timeout.Infinite, Timeout.Infinite);
            lock (_objlockLine)
            {
                _isNotifySystemDemo = false;
                _isDataOK = false;
                _reTryHelloCount = 0;
            }
            dataClient_CommandReceived(new Command { Code = CommandCode.MonitorDataToLCTCode, CommandText = string.Empty });
        }

        private void dataClient_OnlineAnnouncementReceived(object sender, EventArgs e)
        {
            // Marks that the next screen list should raise ReRegisterMonitorEvent, and restarts
            // the re-registration timer, first after 10 s and then every 3 s.
            _isNotifySystemDemo = true;
            _clientConnTimer.Change(10000, 3000);
        }

        /// <summary>
        /// Stamps _receiveTime at once, then handles the payload on a pool thread; the try only
        /// covers queueing. identity selects the payload: ScreenBaseInfoList replaces the screen
        /// list and rebuilds the brightness configs, and BrightConfigSaveResult completes the
        /// pending brightness save. Other identities are ignored.
        /// </summary>
        private void dataClient_DataReceived(string identity, object data)
        {
            try
            {
                _receiveTime = DateTime.Now;
                //identity:是数据的类型，data：返回的数据
                Action action = () =>
                {
                    switch (identity)
                    {
                        case "ScreenBaseInfoList":
                            _fLogService.Debug("dataClient_DataReceived:收到ScreenBaseInfoList");
                            _ledInfos = JsonConvert.DeserializeObject<List<LedBasicInfo>>(data.ToString());
                            SetScreenBrightConfigs();
                            // Requested only after the rebuild, so the HW config handler finds the
                            // new _ledInfos and entries.
                            SendCommand((int)CommandCode.GetHWConfigInfoListCode, string.Empty, null);
                            if (_isNotifySystemDemo)
                            {
                                if (ReRegisterMonitorEvent != null)
                                {
                                    ReRegisterMonitorEvent(null, null);
                                }
                                _isNotifySystemDemo = false;
                            }
                            _fLogService.Debug("dataClient_DataReceived:完成收到ScreenBaseInfoList");
                            break;
                        case "BrightConfigSaveResult":
                            //返回结果：序列号|是否成功|CommandId
                            string[] temDataInfo = ((string)data).Split('|');
                            System.Diagnostics.Debug.WriteLine("=============================================================================================================" + temDataInfo.Count().ToString());
                            // The text is sn|result|commandId; anything with fewer than three
                            // parts is ignored. Convert.ToBoolean accepts true or false in any
                            // letter case, and other text throws inside the worker.
                            if (temDataInfo.Length>= 3)
                            {
                                BrightnessSaveRes res = new BrightnessSaveRes();
                                res.SN = temDataInfo[0];
                                res.Res = Convert.ToBoolean(temDataInfo[1]);
                                res.CommandId = temDataInfo[2];

                                lock (_objlock)
                                {
                                    System.Diagnostics.Debug.WriteLine("============================================================================================================="+_brightCmdSavingStatus.CommandId + "----" + res.CommandId);
                                    // Only a result whose CommandId equals the pending one
                                    // completes the save; results for older or unknown commands
                                    // are dropped.
                                    if (_brightCmdSavingStatus.IsSavingBrightnessConfig)
                                    {
                                        if (_brightCmdSavingStatus.CommandId == res.CommandId)
                                        {
                                            _brightCmdSavingStatus.IsSavingBrightnessConfig = false;
                                            res.IsPersistent = _brightCmdSavingStatus.IsPersistent;
                                            if (_brightCmdSavingStatus.IsPersistent)
                                            {
                                                _timer.Enabled = false;
                                                _fLogService.Debug(string.Format("===SaveAdjustConfig:sn={0},返回结果:{1}", res.SN, res.Res.ToString()));
                                            }
                                            Messenger.Default.Send<BrightnessSaveRes>(res, MonitorClient_MsgToken.MonitorClient_MsgToken_BrightnessSaveRes);

                                            // Persistent successes also update the local copies:
                                            // the saved CommandText is read back as
                                            // SmartLightConfigInfo and upserted by ScreenSN.
                                            if (res.IsPersistent)
                                            {
                                                if (res.Res)
                                                {
                                                    SmartLightConfigInfo info = GetDeJsonSerialization<SmartLightConfigInfo>(_brightCmdSavingStatus.CommandText);
                                                    int index = _brightnessList.FindIndex(a => a != null && a.ScreenSN == info.ScreenSN);
                                                    if (index >= 0)
                                                    {
                                                        _brightnessList[index] = info;
                                                    }
                                                    else
                                                    {
                                                        if (info != null)
                                                            _brightnessList.Add(info);
                                                    }

                                                    BrightConfigInfo bInfo = _brightConfigInfos.Find(a => a != null && a.SN == info.ScreenSN);
                                                    if (bInfo == null)
                                                    {
                                                        LedBasicInfo ledinfo = _ledInfos.Find(a => a.Sn == info.ScreenSN);
                                                        if (ledinfo != null)
                                                        {
                                                            SetBrightConfigInfo(ledinfo.Sn, ledinfo.Commport, ledinfo.LedIndexOfCom);
                                                            bInfo = _brightConfigInfos.Find(a => a.SN == info.ScreenSN);
                                                        }
                                                    }
                                                    // A switch to the manual type keeps the previous
                                                    // type in OldAdjustType and clears OldMode, so
                                                    // AdjustChanged can swap back later.
                                                    if (bInfo != null)
                                                    {
                                                        if (bInfo.AdjustType != (int)info.AdjustType)
                                                        {
                                                            if (info.AdjustType == BrightAdjustType.ManualBrightType)
                                                            {
                                                                bInfo.OldMode = false;
                                                                bInfo.OldAdjustType = bInfo.AdjustType;
                                                            }
                                                            bInfo.AdjustType = (int)info.AdjustType;
                                                        }
                                                        if (BrightAdjustChanged != null)
                                                        {
                                                            BrightAdjustChanged(bInfo.SN, info);
                                                        }
                                                    }
                                                }
                                                // Reached for persistent results whether they
                                                // succeeded or failed.
                                                SetIsDataOkTrue();
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                };

                action.BeginInvoke(null, null);
            }
            catch(Exception exp)
            {
                _fLogService.Debug(string.Format("dataClient_DataReceived:出现异常：{0},{1}",identity,exp.ToString()));
            }
        }

        /// <summary>
        /// The single pending brightness save: flag, CommandId, SN, persistence and CommandText. It
        /// is written by SaveAdjustConfig and by SendCommand's worker. It is completed by the
        /// BrightConfigSaveResult handler or by Timer_Elapsed.
        /// </summary>
        private BrightnessCmdSavingStatus _brightCmdSavingStatus = new BrightnessCmdSavingStatus { IsSavingBrightnessConfig = false };

        /// <summary>
        /// Stamps _receiveTime, then dispatches on a pool thread. MonitorDataToLCT goes to
        /// GetErrorMonitorDataEvent, and SendScreenBaseInfoList rebuilds the configs like the data
        /// path but raises no re-register event. SendHWConfigInfoList refreshes the brightness
        /// settings, OpenMonitorFunctionReply completes the pending request, and other codes go to
        /// the command table.
        /// </summary>
        private void dataClient_CommandReceived(Command command)
        {
            try
            {
                _receiveTime = DateTime.Now;
                Action action = () =>
                {
                        switch (command.Code)
                        {
                            case CommandCode.MonitorDataToLCTCode:
                                _fLogService.Debug("收到监控传来的数据：MonitorDataToLCT");
                                if (GetErrorMonitorDataEvent != null)
                                {
                                    GetErrorMonitorDataEvent(command.CommandText);
                                }
                                else
                                {
                                    _fLogService.Debug("收到监控传来的数据：MonitorDataToLCT，但事件为空");
                                }
                                break;
                            case CommandCode.SendScreenBaseInfoListCode:
                                _fLogService.Debug("dataClient_DataReceived:收到ScreenBaseInfoList");
                                _ledInfos = JsonConvert.DeserializeObject<List<LedBasicInfo>>(command.CommandText.ToString());
                                SetScreenBrightConfigs();
                                SendCommand((int)CommandCode.GetHWConfigInfoListCode, string.Empty, null);
                                _fLogService.Debug("dataClient_DataReceived:完成收到ScreenBaseInfoList");
                                break;
                            case CommandCode.SendHWConfigInfoListCode:
                                // Empty text, or the literal null in any letter case, is skipped
                                // entirely, including the data-ready check.
                                if (!string.IsNullOrEmpty(command.CommandText) && command.CommandText.ToLower() != "null")
                                {
                                    string jsonstr = CorrectBrightnessConfigJson(command.CommandText);
                                    List<SmartLightConfigInfo> list = JsonConvert.DeserializeObject<List<SmartLightConfigInfo>>(jsonstr);
                                    // Without a screen list the entries are dropped, but
                                    // SetIsDataOkTrue below still runs.
                                    if(list!=null&& _ledInfos!=null)
                                    {
                                        foreach (SmartLightConfigInfo info in list)
                                        {
                                            int index = _brightnessList.FindIndex(a => a != null && a.ScreenSN == info.ScreenSN);
                                            if (index >= 0)
                                            {
                                                _brightnessList[index] = info;
                                            }
                                            else 
                                            {
                                                if(info!=null)
                                                    _brightnessList.Add(info);
                                            }

                                            BrightConfigInfo bInfo = _brightConfigInfos.Find(a => a != null && a.SN == info.ScreenSN);
                                            // When the entry has to be created here, its type
                                            // comes from the file, and neither the type sync nor
                                            // BrightAdjustChanged runs for this item. The
                                            // save-result path does both after creating an entry.
                                            if(bInfo == null)
                                            {
                                                LedBasicInfo ledinfo = _ledInfos.Find(a => a.Sn == info.ScreenSN);
                                                if(ledinfo != null)
                                                {
                                                    SetBrightConfigInfo(ledinfo.Sn, ledinfo.Commport, ledinfo.LedIndexOfCom);
                                                    bInfo = _brightConfigInfos.Find(a => a.SN == info.ScreenSN);
                                                }
                                            }
                                            else
                                            {
                                                if (bInfo.AdjustType != (int)info.AdjustType)
                                                {
                                                    if (info.AdjustType == BrightAdjustType.ManualBrightType)
                                                    {
                                                        bInfo.OldMode = false;
                                                        bInfo.OldAdjustType = bInfo.AdjustType;
                                                    }
                                                    bInfo.AdjustType = (int)info.AdjustType;
                                                }
                                                if (BrightAdjustChanged != null)
                                                {
                                                    BrightAdjustChanged(bInfo.SN, info);
                                                }
                                            }
                                        }
                                    }
                                    SetIsDataOkTrue();
                                }
                                break;
                            case CommandCode.OpenMonitorFunctionReplyCode:
                                if (!string.IsNullOrEmpty(command.CommandText))
                                {
                                    // Only the exact text true completes the request; anything
                                    // else leaves it to the timeout.
                                    if (command.CommandText.Equals("true"))
                                    {
                                        _timeOutThread.Change(Timeout.Infinite, Timeout.Infinite);
                                        if (_callbackInfo != null && _callbackInfo.Callback != null)
                                        {
                                            ExecResultNotify(_callbackInfo.Callback, _callbackInfo.Code, true, _callbackInfo.Msg);
                                        }
                                        _callbackInfo = null;
                                    }
                                }
                                break;
                            default:
                                ExecuteNewCommand(command);
                                break;
                        }
                };
                action.BeginInvoke(null, null);
            }
            catch(Exception exp)
            {
                _fLogService.Debug(string.Format("dataClient_CommandReceived:出现异常：{0},{1}",command.Code,exp.ToString()));
            }
        }

        /// <summary>
        /// Rewrites every OpticalFailureInfo.BrightnessValue to a whole number before
        /// deserialization: the value is parsed as a float, then cast to int, which truncates
        /// toward zero (e.g. 37.8 becomes 37). It tries a JSON object first and falls back to an
        /// array whose elements must all be objects. If both parses, or any conversion, fail, the
        /// original text is returned unchanged.
        /// </summary>
        private static string CorrectBrightnessConfigJson(string jsonstr)
        {
            try
            {
                try 
                {
                    JObject jData = JObject.Parse(jsonstr);
                    foreach (var item in jData)
                    {
                        GetOpticalFailureInfoObject(item.Value);
                    }
                    return jData.ToString();
                }
                catch
                {
                    JArray jDataArray = JArray.Parse(jsonstr);
                    foreach (var jt in jDataArray.ToList())
                    {
                        JObject jObject = (JObject)jt;
                        foreach (var item in jObject)
                        {
                            GetOpticalFailureInfoObject(item.Value);
                        }
                    }
                    return jDataArray.ToString();
                }
            }
            catch(Exception)
            {
            }
            return jsonstr;
        }

        /// <summary>
        /// Recursive walk over all child tokens. When a property named OpticalFailureInfo has a
        /// value, its BrightnessValue is replaced by the truncated integer. Leaf values have no
        /// children, which ends the recursion.
        /// </summary>
        private static void GetOpticalFailureInfoObject(JToken jt)
        {
            foreach (var item in jt)
            {
                if (item is JProperty)
                {
                    JProperty pty = item as JProperty;
                    if (pty.Name == "OpticalFailureInfo")
                    {
                        if (pty.Value != null)
                        {
                            pty.Value["BrightnessValue"] = (int)float.Parse(pty.Value["BrightnessValue"].ToString());
                        }
                    }
                }
                GetOpticalFailureInfoObject(item);
            }
        }

        /// <summary>
        /// Only JsonException is turned into default(T), which callers check for null; other
        /// exceptions reach the caller.
        /// </summary>
        private T  GetDeJsonSerialization<T>(string cmdTxt)
        {
            try
            {
               return  (T)JsonConvert.DeserializeObject(cmdTxt, typeof(T));
            }
            catch (JsonException exp)
            {
                Debug.WriteLine("转换成Json出错：" + exp.ToString());
                return default(T);
            }
        }
        
        #endregion

        /// <summary>
        /// True when at least one process with the monitor's name is running on this machine.
        /// </summary>
        public bool IsExistMonitor()
        {
            Process[] processes = Process.GetProcessesByName(_monitorName);
            if (processes == null || processes.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Starts the monitor executable with the display flag as its argument. Returns false and
        /// logs when Start fails or throws; OpenMonitor ignores the result.
        /// </summary>
        private bool OpenMonitorProgram(string displayFlag)
        {
            try
            {
                Process pro = new Process();
                pro.StartInfo.FileName = _monitorRunPath;
                pro.StartInfo.Arguments = displayFlag;
                if (pro.Start())
                {
                    CustomTransform.Delay(3000, 20);
                    return true;
                }
                return false;
            }
            catch(Exception exp)
            {
                _fLogService.Debug(string.Format("OpenMonitorProgram:出现异常：{0},{1}",displayFlag,exp.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Clears _brightConfigInfos and rebuilds it from _ledInfos under both brightness locks.
        /// Any exception, such as a null _ledInfos after the text null was received, is logged and
        /// can leave the list empty or partly filled.
        /// </summary>
        private void SetScreenBrightConfigs()
        {
            _fLogService.Debug("SetScreenConfigs:屏体变更后重新获取亮度文件配置");
            try
            {
                lock (_objGetBrightLock)
                lock (_objAddBrightLock)
                {
                    _brightConfigInfos.Clear();
                    foreach (LedBasicInfo basicInfo in _ledInfos)
                    {
                        SetBrightConfigInfo(basicInfo.Sn, basicInfo.Commport, basicInfo.LedIndexOfCom);
                    }
                }
            }
            catch (Exception exp)
            {
                _fLogService.Debug(string.Format("SetScreenConfigs:出现异常{0}", exp.ToString()));
            }
            finally
            {
                lock (_objlock)
                {
                }
            }
        }

        /// <summary>
        /// Only ever sets the flag to true. It stays false while no screen config exists, whatever
        /// data arrived.
        /// </summary>
        private void SetIsDataOkTrue()
        {
            lock (_objGetBrightLock)
            {
                if (_brightConfigInfos != null && _brightConfigInfos.Any())
                {
                    _isDataOK = true;
                }
            }
        }

        /// <summary>
        /// Builds one screen's entry. SenderSN is the SN part before the first '-', split into four
        /// dash-separated groups when it has 16 characters; e.g. ABCDEFGHIJKLMNOP-2 becomes
        /// ABCD-EFGH-IJKL-MNOP. The folder is the tool config folder plus SenderSN plus Screen and
        /// the index plus one, so index 0 uses Screen1. The folder is created if missing, its
        /// adjust file is parsed, and the entry replaces one with the same SN or is appended. IO
        /// errors reach the caller.
        /// </summary>
        private void SetBrightConfigInfo(string screenSn, string commPort, int screenIndex)
        {
            lock (_objAddBrightLock)
            {
                BrightConfigInfo info = new BrightConfigInfo();
                info.SN = screenSn;
                info.Commport = commPort;
                info.ScreenNumber = screenIndex;
                string interSN = screenSn.Split('-')[0];
                if (interSN.Length == 16)
                {
                    info.SenderSN = string.Format("{0}-{1}-{2}-{3}", interSN.Substring(0, 4), interSN.Substring(4, 4), interSN.Substring(8, 4), interSN.Substring(12, 4));
                }
                else
                {
                    info.SenderSN = interSN;
                }
                info.Path = string.Format("{0}{1}\\Screen{2}", ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER, info.SenderSN, info.ScreenNumber + 1);

                if (!Directory.Exists(info.Path))
                {
                    Directory.CreateDirectory(info.Path);
                }
                
                string readType = OpenAdjustType(info.Path);
                SetBrightAdjustType(info, readType);
                
                info.SchedualPath = Path.Combine(info.Path, SCHEDUALFILENAME);
                info.AutoPath =   Path.Combine(info.Path, AUTOBRIGHTFILENAME);
                info.ClrTempPath = Path.Combine(info.Path, CORTEMPFILENAME);
                info.LowBrightTablePath = Path.Combine(info.Path, LOWBRIGHTTABLEFILENAME);
                info.ScreenConfigPath = Path.Combine(info.Path, SCREENCONFIGSYSDATA);

                int index = _brightConfigInfos.FindIndex(a => a.SN == info.SN);
                if (index >= 0)
                {
                    _brightConfigInfos[index] = info;
                }
                else
                {
                    _brightConfigInfos.Add(info);
                }
            }

        }

        /// <summary>
        /// Type 1 gives the schedule file, 2 the auto file, 4 the color temperature file and 5 the
        /// low-brightness table. Any other type, or an unknown screen, gives an empty string.
        /// </summary>
        public string GetConfigPath(string commport, int screenIndex, int adjustType)
        {
            BrightConfigInfo info = _brightConfigInfos.Find(a => a.Commport == commport && a.ScreenNumber == screenIndex);
            if (info == null)
            {
                return string.Empty;
            }
            else if (adjustType == 1)
            {
                return info.SchedualPath;
            }
            else if (adjustType == 2)
            {
                return info.AutoPath;
            }
            else if (adjustType == 4)
            {
                return info.ClrTempPath;
            }
            else if (adjustType == 5)
            {
                return info.LowBrightTablePath;
            }
            return string.Empty;
        }
        /// <summary>
        /// Parses the adjust file text. Three fields OldMode|OldAdjustType|AdjustType are validated
        /// against OldMode: when it is false, OldAdjustType must be 0, 1, 2 or 4 and AdjustType
        /// must be 0 or 3; when it is true, the two sets swap. Numbers outside the set, or that do
        /// not parse, become 0; e.g. True|3|1 is kept, but False|3|1 gives 0 and 0. Any other field
        /// count is read as the older single number.
        /// </summary>
        private void SetBrightAdjustType(BrightConfigInfo bright,string readType)
        {
            string[] types = readType.Split('|');
                        int res;
                        if (types.Length == 3)//新的加了是否开关状态，如果不存在开关状态就为true
                        {
                            bool tempOldMode = false;
                            // If the first field is not a boolean, OldMode keeps the false of the
                            // new entry.
                            if (bool.TryParse(types[0], out tempOldMode))
                            {
                                bright.OldMode = tempOldMode;
                            }
                            if (int.TryParse(types[1], out res))
                            {
                                if (!bright.OldMode)
                                {
                                    if (res == 0 || res == 1 || res == 2 || res == 4)
                                    {
                                        bright.OldAdjustType = res;
                                    }
                                    else
                                    {
                                        bright.OldAdjustType = 0;
                                    }
                                }
                                else
                                {
                                    if(res == 0 ||res == 3)
                                    {
                                        bright.OldAdjustType = res;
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
                            if (int.TryParse(types[2], out res))
                            {
                                if (bright.OldMode)
                                {
                                    if (res == 0 || res == 1 || res == 2 || res == 4)
                                    {
                                        bright.AdjustType = res;
                                    }
                                    else
                                    {
                                        bright.AdjustType = 0;
                                    }
                                }
                                else
                                {
                                    if (res == 0 || res == 3)
                                    {
                                        bright.AdjustType = res;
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
                        else//原来的亮度调节文件
                        {
                            // Older single value: 0 or 3 means OldMode false with that type, and
                            // 1, 2 or 4 means OldMode true with that type. Other numbers, e.g. 7,
                            // give OldMode true and type 0. Text that is not a number, such as a
                            // two-field string, resets everything to 0.
                            if (int.TryParse(readType, out res))
                            {
                                if (res == 0 || res == 3)//上一次调节模式为智能调节或者手动调节
                                {
                                    bright.OldMode = false;
                                    bright.OldAdjustType = 0;
                                    bright.AdjustType = res;
                                }
                                else
                                {
                                    bright.OldMode = true;
                                    bright.OldAdjustType = 0;
                                    if (res == 0 || res == 1 || res == 2 || res == 4)//上一次调节模式为其他三种调节方式且或上次调节模式有效
                                    {
                                        bright.AdjustType = res;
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
        /// Prefers AdjustTypeNew.txt over the older AdjustType.txt. When neither exists, the path
        /// stays empty, File.Open throws and the error is logged, so a missing file reads as 0, as
        /// does an empty one.
        /// </summary>
        private string OpenAdjustType(string path)
        {
            try
            {
                string _temPath = string.Empty;
                if (File.Exists(path + "\\AdjustTypeNew.txt"))
                {
                    _temPath = path + "\\AdjustTypeNew.txt";
                }
                else if (File.Exists(path + "\\AdjustType.txt"))
                {
                    _temPath = path + "\\AdjustType.txt";
                }
                using (File.Open(_temPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    string readedData = File.ReadAllText(_temPath);
                    if (string.IsNullOrEmpty(readedData))
                    {
                        return "0";
                    }
                    return readedData;
                }
            }
            catch(Exception exp)
            {
                SaveFileLog("OpenAdjustTypeError:" + exp.ToString());
                return "0";
            }
        }

        /// <summary>
        /// Writes the text with the system default encoding to AdjustTypeNew.txt, truncating any
        /// earlier content and creating the folder when needed. OpenAdjustType prefers this name,
        /// so the older AdjustType.txt is no longer read once this has written. Errors are logged
        /// and give false, which the callers ignore.
        /// </summary>
        private bool SaveAdjustType(string path, string type)
        {
            //保存亮度配置信息
            FileStream fs = null;
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                fs = new FileStream(path + "\\AdjustTypeNew.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                byte[] bt = System.Text.Encoding.Default.GetBytes(type);
                if (bt != null)
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Write(bt, 0, bt.Length);
                }
                return true;
            }
            catch(Exception exp)
            {
                SaveFileLog("SaveAdjustTypeError:"+exp.ToString());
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
        /// Pending OpenMonitorFunc request. Msg is set to an empty string there and never filled,
        /// so callbacks receive an empty message.
        /// </summary>
        class CallbackInfo
        {
            public OpenMonitorHandler Callback { set; get; }
            public int Code { set; get; }
            public bool Result { set; get; }
            public string Msg { set; get; }
            public string OriginalMsg { set; get; }
        }

        /// <summary>
        /// Handles ScreenAcquisitionConfigSend. Empty text, or text that fails to deserialize,
        /// raises nothing; otherwise OnSendAcquisitionConfig gets the parsed config.
        /// </summary>
        class SendAcquisitionConfigToLCTCommand : ICommandHandle
        {
            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.ScreenAcquisitionConfigSend; }
            }

            public void Execute(Command cmd, object extendParam)
            {
                if (!string.IsNullOrEmpty(cmd.CommandText))
                {
                    LedAcquisitionConfig configInfo = Monitor.GetDeJsonSerialization<LedAcquisitionConfig>(cmd.CommandText);
                    if (configInfo != null)
                    {
                        Monitor.NotifySendAcquisitionConfigEvent(new SendAcquisitionConfigEventArgs() { ConfigInfo = configInfo });
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for SendHWConfigInfoCode, raising OnSendHWConfig with a
        /// LedMonitoringConfig.
        /// </summary>
        class SendHWConfigToLCTCommand : ICommandHandle
        {
            public MonitorClient Monitor { get; set; }

            public CommandCode CommandCode
            {
                get { return CommandCode.SendHWConfigInfoCode; }
            }

            public void Execute(Command cmd, object extendParam)
            {
                if (!string.IsNullOrEmpty(cmd.CommandText))
                {
                    LedMonitoringConfig configInfo = Monitor.GetDeJsonSerialization<LedMonitoringConfig>(cmd.CommandText);
                    if (configInfo != null)
                    {
                        Monitor.NotifySendHWConfigEvent(new SendHWConfigEventArgs() { ConfigInfo = configInfo });
                    }
                }
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Stops and disposes the timers and both clients, then clears the singleton so
        /// Instance() builds a new one. Nothing happens if the timer is already null.
        /// </summary>
        public void Dispose()
        {
            if (_clientConnTimer != null)
            {
                _clientConnTimer.Change(Timeout.Infinite, Timeout.Infinite);
                _clientConnTimer.Dispose();
                if (_dataClient != null)
                {
                    _dataClient.Dispose();
                }
                (_dataClientNew as IDisposable)?.Dispose();
                _monitorAliveTimer.Dispose();
                _timeOutThread.Dispose();
                _timer.Dispose();
                // Only the static reference is cleared; code still holding this object keeps a
                // disposed client.
                _instance = null;
            }
        }

        #endregion

        /// <summary>
        /// Per-screen brightness state. Its identity is SN, lookups use Commport and ScreenNumber,
        /// and the type fields round-trip through the screen folder's adjust file.
        /// </summary>
        class BrightConfigInfo
        {
            public string Commport { set; get; }//Com0
            public int ScreenNumber { set; get; }//屏体索引 0
            /// <summary>
            /// SN part before the first dash, regrouped by SetBrightConfigInfo; it names the
            /// screen's config folder.
            /// </summary>
            public string SenderSN { set; get; }
            public string SN { set; get; }//屏体SN
            public string Path { set; get; }//屏体配置文件路径--Path，具体内容作废
            /// <summary>
            /// Selects which value set SetBrightAdjustType accepts for AdjustType and
            /// OldAdjustType. It is flipped by AdjustChanged and stored as the file's first field.
            /// </summary>
            public bool OldMode { set; get; }//真实亮度调节模式 自己管理
            /// <summary>
            /// SetBrightAdjustType keeps 0, 1, 2 or 4 here when OldMode is true, and 0 or 3 when it
            /// is false. Stored as the file's third field.
            /// </summary>
            public int AdjustType { set; get; }//亮度调节模式（0：无亮度调节；1：定时调节；2：自动调节）--使用Path文件
            /// <summary>
            /// Holds the other set (0 or 3 when OldMode is true; 0, 1, 2 or 4 when it is false), so
            /// AdjustChanged can swap the two. Stored as the file's second field.
            /// </summary>
            public int OldAdjustType { set; get; }//亮度调节模式（0：无亮度调节；1：定时调节；2：自动调节）--自己管理，在定时调节和自动调节间切换定时/自动调节模式

            public string AutoPath { set; get; }//自动亮度调节配置文件路径
            public string SchedualPath { set; get; }//定时亮度调节配置文件路径
            public string HWPath { set; get; }//硬件信息配置文件路径
            public string SmartPath { set; get; }//智能调节亮度配置文件路径，目前用于关闭监控时，记录屏体原来亮度和最终调节亮度的比率
            public string ClrTempPath { set; get; }//色温调节文件路径
            public string LowBrightTablePath { set; get; }//低灰和亮度表调节文件路径
            public string ScreenConfigPath { set; get; }//屏参文件路径
        }

    }

    
}
