/*
 * Queues monitoring control actions for LED displays (lower brightness, restore brightness, switch
 * power ports off or on) and runs them one at a time on a background thread. Callers add items
 * through BeginCtrl or its wrappers, which pulse _waitCtrlObj. CtrlThread handles the head of
 * _curAllCtrlList, raises begin and complete events, and then removes that head. Hardware requests
 * go out through _serverProxy and finish asynchronously: the worker blocks in Monitor.Wait on a
 * per-operation lock object, and the completion callbacks pulse it, passing the outcome through
 * shared flags such as _isSendDataSucceed. InitCtrlInfo must run before work is queued, and
 * DisposeCtrlInfo stops the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.FuncCard.Files;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Signature for BeginCtrlOneDisplayEvent, which is raised with a null sender just before each
    /// queued item is handled.
    /// </summary>
    public delegate void BeginCtrlEventHandler(object sender, BeginCtrlEventArgs args);
    /// <summary>
    /// Signature for CompleteCtrlOneDisplayEvent, raised with a null sender after an item finishes;
    /// the args carry the success flag and the result record built for that item.
    /// </summary>
    public delegate void CompleteCtrlInfoEventHandler(object sender, CompleteCtrlInfoEventArgs args);

    /// <summary>
    /// Signature for BeginReadBrightCtrlEvent, raised before a brightness decrease reads back the
    /// current display brightness.
    /// </summary>
    public delegate void BeginReadDisplayBrightEventHandler(object sender, BeginReadDisplayBrightCtrlEventArgs args);
    /// <summary>
    /// Signature for CompleteReadBrightCtrlEvent; its args carry the read-back brightness converted
    /// from 0–255 to a 0–100 value.
    /// </summary>
    public delegate void CompleteReadDisplayBrightEventHandler(object sender, CompleteReadDisplayBrightEventArgs args);

    /// <summary>
    /// Signature for SetPowerPageIsManualEvent, raised for each power entry just before its
    /// function card is switched to manual power control.
    /// </summary>
    public delegate void SetPowerModeIsManualEventHandler(object sender, SetPowerModeIsManualEventArgs args);

    /// <summary>
    /// 显示屏监控控制类
    /// </summary>
    public class MonitorCtrlOperate
    {
        #region 字段

        /// <summary>
        /// Separator used by GetRedundancyAddStr: sender 2 and port 5 become the key "2-5-".
        /// </summary>
        private static readonly char SCANBORDADDR_SEPERATE = '-';

        /// <summary>
        /// Static, so each constructor call overwrites it for every instance; the constructor sets
        /// it to the process friendly name followed by "--MonitorCtrlOperate".
        /// </summary>
        private static string DebugConstValue = "";
		private static string ClassName = "MonitorCtrlOperate";
        /// <summary>
        /// Every request tag below is ClassName + '#' + a command name. GetClassNameFromTag splits
        /// on this character so that the shared completion callbacks can ignore replies that carry
        /// another class's prefix.
        /// </summary>
        private static char SendInfoTagSeperate = '#';

        /// <summary>
        /// The completion callbacks compare these full tags to tell which step of a request chain
        /// has just completed.
        /// </summary>
        private static string SetPowerCtrlModeTag = ClassName + SendInfoTagSeperate + "FuncCard_SetPowerCtrlMode";
        private static string ReadPowerCtrlModeTag = ClassName + SendInfoTagSeperate + "FuncCard_ReadPowerCtrlMode";
        private static string SetPowerStatusTag = ClassName + SendInfoTagSeperate + "FuncCard_SetPowerPortCtrl";
        private static string ReadPowerStatusTag = ClassName + SendInfoTagSeperate + "FuncCard_ReadAllPowerPortCtrl";
        private static string ReadPowerStartDelayTag = ClassName + SendInfoTagSeperate + "FuncCard_ReadDelayTime";

        private static string ReadScreenBrightTag = ClassName + SendInfoTagSeperate + "ReadGlobalBrightness";
        private static string SetScreenBrightTag = ClassName + SendInfoTagSeperate + "SetGlobalBrightness";
        /// <summary>
        /// Passed to the MsgBrightAdjustClient constructor in InitCtrlInfo.
        /// </summary>
        private static uint MsgTimeout = 5000;


        /// <summary>
        /// Every hardware read and write request built in this class is sent through this proxy.
        /// </summary>
        private LCTServerMessageProxy _serverProxy = null;

        /// <summary>
        /// Indexed by display index throughout this class; assigning it through the property also
        /// rebuilds _brightToolObjTagInfoList.
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayList = null;
        /// <summary>
        /// Keyed by comm port string, with a list of redundancy pairs for each port; assigning it
        /// through the property rebuilds _redundancyInfoDicDic.
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _curSenderRedundancyDic = null;
        /// <summary>
        /// Maps each comm port to a dictionary keyed by "masterSender-masterPort-", holding cloned
        /// SenderRedundancyInfo. SendGlobalBrightness looks up every sender/port here to repeat the
        /// brightness write on the slave side. Only comm ports with a non-empty list get an entry.
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic = null;

        /// <summary>
        /// Pending control items. BeginCtrl appends to the end. CtrlThread works on element 0 and
        /// removes it only after the complete event, so an item stays at the head while it is being
        /// handled.
        /// </summary>
        private List<OneCtrlInfo> _curAllCtrlList = null;
        /// <summary>
        /// Reader created by BeginReadDisplayBright for one brightness read; its two events are
        /// attached there and detached in ReadSBParameter_CompleteParamtersEvent.
        /// </summary>
        private ReadScanBoardParameters _readSBParameter = null;

        /// <summary>
        /// Position i belongs to display i. Each entry names the object (a comm port or the
        /// combined-display name, plus an index) that PauseSchedualAndAutoAdjust sends to the
        /// brightness adjust tool.
        /// </summary>
        private List<BrightAdjustObjTagInfo> _brightToolObjTagInfoList = new List<BrightAdjustObjTagInfo>();
        private MsgBrightAdjustClient _msgClient = null;

        /// <summary>
        /// Written by the brightness-read event handlers and read by CtrlThread after it wakes on
        /// _readScreenBrightObj.
        /// </summary>
        private bool _isReadBrightSucceed = false;
        /// <summary>
        /// Outcome flag shared between CtrlThread and the completion callbacks. CtrlThread sets it
        /// to true before each item and each power entry; a failed send, or a failed reply in the
        /// power chain, sets it to false before the waiting thread is pulsed.
        /// </summary>
        private bool _isSendDataSucceed = false;

        /// <summary>
        /// Each of these fields holds the most recent config of its kind, cast from the head item's
        /// ICtrlInfo in CtrlThread.
        /// </summary>
        private RestoreBrightConfigInfo _restoreBright = null;
        private CloseCoolingConfigInfo _closeCoolingDevice = null;
        private CtrlPowerOnConfigInfo _ctrlPowerOn = null;
        private CtrlPowerOffConfigInfo _ctrlPowerOff = null;
        private DecreaseBrightConfigInfo _decreaseBright = null;

        /// <summary>
        /// Display index of the item being handled; the Invoke helpers put it into every event they
        /// raise.
        /// </summary>
        private int _curCtrlDisplayIndex = 0;
        /// <summary>
        /// Brightness read back from the display on the 0–255 scale written by
        /// ParseGlobalBrightness. Both the decrease target and the percentage reported in
        /// CompleteReadBrightCtrlEvent are computed from it.
        /// </summary>
        private int _curDisplayLastBright = 0;

        /// <summary>
        /// Clone of the power entry in progress. The callbacks use it to send the next request of
        /// the chain (read mode, then set status), so it must be assigned before the first request
        /// of the entry is sent.
        /// </summary>
        private CtrlPowerAddrInfo _curCtrlPowerAddr = null;
        /// <summary>
        /// Target state (Start or Stop) for the power entry in progress; ReadDataCompleteRequest
        /// passes it to SetPowerStatus.
        /// </summary>
        private PowerOperateType _curPowerCtrlStatus = PowerOperateType.Stop;
        /// <summary>
        /// Holds one result per non-null power entry handled by CtrlSelectPower. CtrlThread clears
        /// it before each power item, and the Get*Res methods copy it into the result record.
        /// </summary>
        private List<OnePowerCtrlRes> _powerCtrlResList = new List<OnePowerCtrlRes>();

        /// <summary>
        /// When true, CtrlThread drops every pending item at the top of its next loop pass and then
        /// resets the flag.
        /// </summary>
        private bool _isPhysicalInfoChanged = false;

        private Thread _monitorCtrlThread = null;
        /// <summary>
        /// Loop condition of CtrlThread; InitCtrlInfo sets it and DisposeCtrlInfo clears it.
        /// </summary>
        private bool _isCtrlThreadStart = false;

        /// <summary>
        /// Monitor for one power entry. CtrlSelectPower waits on it, and the callbacks pulse it
        /// when the set-mode, read-mode, set-status chain ends, whether it succeeded or failed.
        /// </summary>
        private object _setOnePowerStatusObj = new object();
        /// <summary>
        /// Monitor for one sender-port brightness write: SendGlobalBrightness waits on it and
        /// WriteDataCompleteRequest pulses it on either result.
        /// </summary>
        private object _sendOnePortBrightObj = new object();
        /// <summary>
        /// Monitor for the brightness read-back: CtrlThread waits on it, and the two
        /// ReadScanBoardParameters event handlers pulse it.
        /// </summary>
        private object _readScreenBrightObj = new object();
        /// <summary>
        /// Monitor that the worker waits on while the queue is empty; BeginCtrl pulses it after
        /// adding an item.
        /// </summary>
        private object _waitCtrlObj = new object();
        /// <summary>
        /// Guards the structure of _redundancyInfoDicDic while GetSenderRedundancyInfoDic clears
        /// and refills it.
        /// </summary>
        private object _redundancyInfoObj=new object();
        #endregion

        #region 公有事件
        public event BeginCtrlEventHandler BeginCtrlOneDisplayEvent;
        public event CompleteCtrlInfoEventHandler CompleteCtrlOneDisplayEvent;
        public event BeginReadDisplayBrightEventHandler BeginReadBrightCtrlEvent;
        public event CompleteReadDisplayBrightEventHandler CompleteReadBrightCtrlEvent;

        public event SetPowerModeIsManualEventHandler SetPowerPageIsManualEvent;
        #endregion

        #region 公共属性
        /// <summary>
        /// 显示屏物理列表
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalDisplayList
        {
            get { return _physicalDisplayList; }
            set
            {
                _physicalDisplayList = value;
                // Assigning a list immediately rebuilds the adjust-tool tag table, so the new
                // layout's display indexes line up with the pause messages.
                GetAllDisplayTagToBrightTool();
            }
        }

        /// <summary>
        /// 发送卡当前冗余集合的字典
        /// </summary>
        public Dictionary<string,List<SenderRedundancyInfo>> CurSenderRedundancyDic
        {
            get { return _curSenderRedundancyDic; }
            set
            {
                _curSenderRedundancyDic = value;
                // Rebuilding here keeps _redundancyInfoDicDic in step with the new dictionary;
                // both SendGlobalBrightness and BeginReadDisplayBright read that table.
                GetSenderRedundancyInfoDic();
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Only stores the proxy and prepares an empty queue; no worker thread or message client
        /// exists until InitCtrlInfo runs.
        /// </summary>
        public MonitorCtrlOperate(LCTServerMessageProxy serverProxy)
        {
            _serverProxy = serverProxy;
            _curAllCtrlList = new List<OneCtrlInfo>();
            _isPhysicalInfoChanged = false;

            DebugConstValue = AppDomain.CurrentDomain.FriendlyName + "--" + ClassName;
        }
        #endregion

        #region 公有函数
       
        /// <summary>
        /// 初始化控制信息
        /// </summary>
        public void InitCtrlInfo()
        {
            // Creates and initializes the message client that RegistToAdjustTool and
            // PauseSchedualAndAutoAdjust use on the worker thread, so this method must run before
            // brightness items are queued. Each call creates a new client.
            _msgClient = new MsgBrightAdjustClient(MsgTimeout);
            _msgClient.Initalize();

            // The flag is set before the thread starts, so the while condition in CtrlThread is
            // already true on its first check.
            _isCtrlThreadStart = true;
             // A thread that is still running is kept; only a missing or stopped thread is
             // replaced.
             if (_monitorCtrlThread == null || _monitorCtrlThread.ThreadState == ThreadState.Stopped)
            {
                _monitorCtrlThread = new Thread(CtrlThread);
                _monitorCtrlThread.Start();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 反初始化控制信息
        /// </summary>
        public void DisposeCtrlInfo()
        {
            // Unregisters and terminates the message client first, then stops the worker; either
            // part is skipped when it is already absent.
            if (_msgClient != null)
            {
                _msgClient.Unregist();
                _msgClient.Terminate();
                _msgClient = null;
            }

                // Clearing the flag ends CtrlThread only when the thread next tests its loop
                // condition.
                _isCtrlThreadStart = false;
            if (_monitorCtrlThread != null && _monitorCtrlThread.ThreadState != ThreadState.Stopped)
            {
                // If the worker is blocked in Monitor.Wait on an empty queue or on a reply,
                // clearing the flag does not wake it. In that case Join returns false after 1000
                // ms and Abort ends the thread.
                bool ret = _monitorCtrlThread.Join(1000);
                if (!ret)
                {
                    _monitorCtrlThread.Abort();
                }
                _monitorCtrlThread = null;
            }
           
        }

        ///// <summary>
        ///// 开始恢复显示屏亮度值
        ///// </summary>
        ///// <param name="displayIndex">显示屏索引</param>
        ///// <param name="displayName">显示屏名称</param>
        ///// <param name="ctrlReason">控制原因</param>
        ///// <param name="restoreTempThreshold">控制门限</param>
        ///// <param name="brightValue">亮度值</param>
        ///// <returns></returns>
        public bool RestoreDisplayBright(int displayIndex, string displayName, ControlReasonType ctrlReason, int restoreTempThreshold,byte brightValue)
        {
            // brightValue is a percentage: CtrlThread sends RestoreBright * 255 / 100, so 60 goes
            // out as 153. The return value only reports queuing, which BeginCtrl always reports as
            // true.
            RestoreBrightConfigInfo restoreInfo = new RestoreBrightConfigInfo(); ;
            restoreInfo.CtrlMonitorReason = ctrlReason;
            restoreInfo.RestoreBright = brightValue;
            restoreInfo.DisplayIndex = displayIndex;
            restoreInfo.CtrlThreshold = restoreTempThreshold;
            return BeginCtrl(displayIndex,displayName, restoreInfo);
        }

        ///// <summary>
        ///// 关闭显示屏散热设备
        ///// </summary>
        ///// <param name="displayIndex">显示屏索引</param>
        ///// <param name="displayName">显示屏名称</param>
        ///// <param name="ctrlReason">控制原因</param>
        ///// <param name="restoreTempThreshold">控制门限</param>
        ///// <param name="ctrlPowerList">电源列表</param>
        ///// <returns></returns>
        public bool CloseCoolingDevice(int displayIndex, string displayName, ControlReasonType ctrlReason, int restoreTempThreshold, List<CtrlPowerAddrInfo> ctrlPowerList)
        {
            // Queued as a PowerOff item. CtrlThread casts a PowerOff item to
            // CloseCoolingConfigInfo only when its reason is TemperatureDecrease, so ctrlReason
            // decides which cast is made there. The power list is stored by reference, not copied.
            CloseCoolingConfigInfo closeInfo = new CloseCoolingConfigInfo(); ;
            closeInfo.CtrlMonitorReason = ctrlReason;
            closeInfo.CtrlPowerList = ctrlPowerList;
            closeInfo.DisplayIndex = displayIndex;
            closeInfo.CtrlThreshold = restoreTempThreshold;
            return BeginCtrl(displayIndex, displayName, closeInfo);
        }

        ///// <summary>
        ///// 开始控制信息
        ///// </summary>
        ///// <param name="displayIndex">显示屏索引</param>
        ///// <param name="displayName">显示屏名称</param>
        ///// <param name="ctrlInfo">控制信息</param>
        ///// <returns></returns>
        public bool BeginCtrl(int displayIndex, string displayName,IMonitorCtrlInfo ctrlInfo)
        {
            // The queued item takes its index and name from the arguments, not from
            // ctrlInfo.DisplayIndex, and CtrlThread uses these values for events and sends.
            // Returning true means only that the item was queued; the outcome arrives later
            // through CompleteCtrlOneDisplayEvent.
            OneCtrlInfo oneInfo = new OneCtrlInfo();

            oneInfo.DisplayIndex = displayIndex;
            oneInfo.DisplayName = displayName;
            oneInfo.ICtrlInfo = ctrlInfo;

            _curAllCtrlList.Add(oneInfo);

            // The pulse wakes the worker if it sleeps on an empty queue. If the worker is busy,
            // the pulse has no effect, and the loop picks up the new item after removing the
            // current head.
            lock (_waitCtrlObj)
            {
                System.Threading.Monitor.Pulse(_waitCtrlObj);
            }
            return true;
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 放入条件自动调节工具模板的信息
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <returns></returns>
        private bool PauseSchedualAndAutoAdjust(int displayIndex)
        {
             // Returns false without sending when the adjust-tool process is not running or when
             // displayIndex has no entry in _brightToolObjTagInfoList. Otherwise it returns
             // whether the pause message succeeded. CtrlThread ignores the result, so the
             // brightness write goes ahead after a failed pause.
             bool isLaunched = DetectAdjustToolIsStarted();
             if (!isLaunched)
             {
                 OutputDebugInfo("调节软件未启动,未暂停定时和自动调节");
                 return false;
             }
            bool isExist = (_brightToolObjTagInfoList != null && displayIndex < _brightToolObjTagInfoList.Count && displayIndex >= 0);
            if (!isExist)
            {
                OutputDebugInfo("未找到第"+displayIndex.ToString()+ "个屏,未暂停定时和自动调节");
                return false;
            }
            MessageBaseInfo sendMsgInfo = new MessageBaseInfo();
            // The tool identifies a plain display by comm port plus object index, and a combined
            // display by the combined-display name plus its running index.
            sendMsgInfo.PortNameOrSupperDisplayStr = _brightToolObjTagInfoList[displayIndex].CommPortOrSupperDisplay;
            sendMsgInfo.Index = _brightToolObjTagInfoList[displayIndex].Index;
            // Any result other than MessageResult.Succeed counts as failure.
            MessageResult ret = _msgClient.PauseSchedualAndAutoAdjust(sendMsgInfo);
            OutputDebugInfo("发送暂停定时调节和自动调节的通知结果为："+ret.ToString());
            if (ret == MessageResult.Succeed)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true when at least one process has the name in
        /// ConstValue.BRIGHT_ADJUST_TOOL_PROC_NAME; the check uses the process name only.
        /// </summary>
        private bool DetectAdjustToolIsStarted()
        {
            System.Diagnostics.Process[] instances = System.Diagnostics.Process.GetProcessesByName(ConstValue.BRIGHT_ADJUST_TOOL_PROC_NAME);

            if (instances.Length > 0)
            {
                OutputDebugInfo("检测到定时调节软件已启动");
                return true;
            }
            else
            {
                OutputDebugInfo("检测到定时调节软件未启动");
                return false;
            }
        }

        /// <summary>
        /// Registers _msgClient with the window named by ConstValue.BRIGHT_ADJUST_TOOL_FORM_NAME,
        /// and returns false without trying when the process is absent. CtrlThread calls it before
        /// every pause request.
        /// </summary>
        private bool RegistToAdjustTool()
        { 
             bool isLaunched = DetectAdjustToolIsStarted();
             if (!isLaunched)
             {
                 return false;
             }

            MessageResult ret = _msgClient.Regist(ConstValue.BRIGHT_ADJUST_TOOL_FORM_NAME);
            OutputDebugInfo("向定时调节软件注册的结果为：" + ret.ToString());
            if (ret == MessageResult.Succeed)
            {
                return true;
            }
            else
            {

                return false;
            }
        }
        /// <summary>
        /// 获得所有显示屏的对象Tag信息
        /// </summary>
        private void GetAllDisplayTagToBrightTool()
        {
            // Rebuilds the tag list in display order. A display without combine info (or with
            // ScreenCount <= 0) contributes one comm port and that port's first configured index.
            // Each combined display gets the shared combined-display name and a counter of
            // combined displays. Example: plain, combined, combined gives (port, idx), (name, 0),
            // (name, 1).
            int commPortObjTag = 0;
            int supperDisplayIndex = 0;

            // A fresh list is assigned before the null check, so a null display list leaves the
            // tag table empty rather than holding old entries.
            _brightToolObjTagInfoList = new List<BrightAdjustObjTagInfo>();

            if (_physicalDisplayList == null)
            {
                return;
            }

            for (int i = 0; i < _physicalDisplayList.Count; i++)
            {
                if (_physicalDisplayList[i].ScreenCombineInfo == null || _physicalDisplayList[i].ScreenCombineInfo.ScreenCount<=0)
                {
                    foreach (string commPort in _physicalDisplayList[i].LedInfoDic.Keys)
                    {
                        // Only the first key enumerated from LedInfoDic is used, because the loop
                        // breaks after one pass; the object index is the first element stored for
                        // that port in CurConfigLedInfoIndexDic.
                        commPortObjTag = _physicalDisplayList[i].CurConfigLedInfoIndexDic[commPort][0];
                        BrightAdjustObjTagInfo objInfo = new BrightAdjustObjTagInfo();
                        objInfo.Index = commPortObjTag;
                        objInfo.CommPortOrSupperDisplay = commPort;
                        _brightToolObjTagInfoList.Add(objInfo);
                        break;
                    }

                }
                else
                {
                    BrightAdjustObjTagInfo objInfo = new BrightAdjustObjTagInfo();
                    objInfo.Index = supperDisplayIndex;
                    // supperDisplayIndex counts only combined displays: the second combined
                    // display gets 1 however many plain displays come before it.
                    objInfo.CommPortOrSupperDisplay = StaticValueInfo.SupperDisplayName;
                    _brightToolObjTagInfoList.Add(objInfo);
                    supperDisplayIndex++;
                }
               
            }
        }

        /// <summary>
        /// 控制电源状态
        /// </summary>
        /// <param name="powerAddrList"></param>
        /// <param name="operateType"></param>
        /// <returns></returns>
        private bool CtrlSelectPower(List<CtrlPowerAddrInfo> powerAddrList, PowerOperateType operateType)
        {
            // Handles each power entry in order and blocks on each one until the callback chain
            // finishes. The chain is: SetPowerCtrlMode(Manual) ack, then a 100 ms pause and
            // ReadPowerCtrlMode, then SetPowerStatus if the read mode is Manual, whose ack pulses
            // the wait. Returns false only for a null or empty list; per-entry outcomes go into
            // _powerCtrlResList.
            if (powerAddrList == null || powerAddrList.Count <= 0)
            {
                OutputDebugInfo("控制电源时发现电源列表为空，直接返回False");
                return false;
            }

            OutputDebugInfo("准备控制电源状态为:"+operateType.ToString());

            // Stored for ReadDataCompleteRequest, which passes it to SetPowerStatus later in the
            // chain.
            _curPowerCtrlStatus = operateType;
            OnePowerCtrlRes ctrlRes=null;

            for (int i = 0; i < powerAddrList.Count; i++)
            {
                // Skipped entries produce no OnePowerCtrlRes, so the result list can be shorter
                // than the input list.
                if (powerAddrList[i] == null || powerAddrList[i].FCAddrInfo==null)
                {
                    OutputDebugInfo("控制电源时发现索引为:"+i.ToString()+"的电源地址为空，继续寻找下一个电源信息");
                    continue;
                }

                // Reset for each entry, so a failure on one port does not carry over to the next.
                _isSendDataSucceed = true;
                // Subscribers are told that the card is going to manual mode before the mode
                // request is sent.
                InvokeSetPowerPageIsManual(powerAddrList[i].FCAddrInfo);
                // The callbacks send the follow-up read and set requests using this clone.
                _curCtrlPowerAddr = (CtrlPowerAddrInfo)powerAddrList[i].Clone();

                PackageRequestWriteData request = null;
                // A card wired directly to the comm port is addressed by comm port and card
                // address (narrowed to byte); otherwise the sender and port addresses are included
                // as well.
                if (_curCtrlPowerAddr.FCAddrInfo.FCIsConnectCommPort)
                {
                    request = TGProtocolParser.FuncCard_SetPowerCtrlMode(_curCtrlPowerAddr.FCAddrInfo.CommPort,
                                                                         (byte)_curCtrlPowerAddr.FCAddrInfo.FuncCardAddr,

                                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SetPowerCtrlModeTag, false,
                                                                         PowerCtrlMode.Mannual, null,
                                                                         WriteDataCompleteRequest
                        );
                }
                else
                {
                    request = TGProtocolParser.FuncCard_SetPowerCtrlMode(_curCtrlPowerAddr.FCAddrInfo.CommPort,
                                                                       _curCtrlPowerAddr.FCAddrInfo.SenderAddr,
                                                                      _curCtrlPowerAddr.FCAddrInfo.PortAddr,
                                                                         _curCtrlPowerAddr.FCAddrInfo.FuncCardAddr,

                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SetPowerCtrlModeTag, false,
                                                                       PowerCtrlMode.Mannual, null,
                                                                       WriteDataCompleteRequest
                      );
                }

                bool ret = _serverProxy.SendRequestWriteData(request);
                if (ret)
                {
                    // Wait has no timeout: the thread resumes only when a callback pulses
                    // _setOnePowerStatusObj at the end of the chain, on success or on failure.
                    lock (_setOnePowerStatusObj)
                    {
                        OutputDebugInfo("发送控制一个电源状态为:" + operateType.ToString() + "成功，进入Wait!");
                        System.Threading.Monitor.Wait(_setOnePowerStatusObj);
                    }
                }
                else
                {
                    OutputDebugInfo("发送控制一个电源状态为:" + operateType.ToString() + "失败!");
                    _isSendDataSucceed = false;
                }

                // The result records a further clone of the address and the flag as the callbacks
                // left it during the wait.
                ctrlRes = new OnePowerCtrlRes();
                ctrlRes.CurCtrlPowerAddr = (CtrlPowerAddrInfo)_curCtrlPowerAddr.Clone();
                if (_isSendDataSucceed)
                {
                    ctrlRes.CtrlResult = SendCtrlInfoResult.Succeed;
                }
                else
                {
                    ctrlRes.CtrlResult = SendCtrlInfoResult.Failed;
                }
                _powerCtrlResList.Add(ctrlRes);
            }

            return true;
        }

        /// <summary>
        /// 设置电源状态
        /// </summary>
        /// <param name="powerAddr"></param>
        /// <param name="operateType"></param>
        /// <returns></returns>
        private bool SetPowerStatus(CtrlPowerAddrInfo powerAddr,PowerOperateType operateType)
        {
            // Last step of the power chain, called from ReadDataCompleteRequest once the card
            // reports manual mode. The return value only says whether the proxy accepted the
            // request. The device reply reaches WriteDataCompleteRequest under SetPowerStatusTag,
            // which sets the flag and pulses the waiting CtrlSelectPower.
            if (powerAddr==null)
            {
                OutputDebugInfo("设置电源状态为:" + operateType.ToString() +"时，发现电源地址为空!");
                return false;
            }

            PackageRequestWriteData request = null;

            // Uses the same direct-versus-routed addressing as CtrlSelectPower; PowerIndex selects
            // the output on the card.
            if (powerAddr.FCAddrInfo.FCIsConnectCommPort)
            {
                request = TGProtocolParser.FuncCard_SetPowerPortCtrl(powerAddr.FCAddrInfo.CommPort, (byte )powerAddr.FCAddrInfo.FuncCardAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SetPowerStatusTag, false,
                    powerAddr.PowerIndex, operateType, null,
                    WriteDataCompleteRequest
                    );
            }
            else
            {
                request = TGProtocolParser.FuncCard_SetPowerPortCtrl(powerAddr.FCAddrInfo.CommPort, powerAddr.FCAddrInfo.SenderAddr,
              powerAddr.FCAddrInfo.PortAddr, powerAddr.FCAddrInfo.FuncCardAddr,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SetPowerStatusTag, false,
                   powerAddr.PowerIndex, operateType, null,
                  WriteDataCompleteRequest
                  );
            }

            return _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 读电源控制模式
        /// </summary>
        /// <param name="powerAddr"></param>
        /// <returns></returns>
        private bool ReadPowerCtrlMode(CtrlPowerAddrInfo powerAddr)
        {
            // Read-back step sent by WriteDataCompleteRequest after the set-mode ack. Its reply
            // goes to ReadDataCompleteRequest, which checks that the mode is Manual before sending
            // SetPowerStatus. powerAddr and its FCAddrInfo must be non-null here.
            PackageRequestReadData request = null;

            if (powerAddr.FCAddrInfo.FCIsConnectCommPort)
            {
                request = TGProtocolParser.FuncCard_ReadPowerCtrlMode(powerAddr.FCAddrInfo.CommPort, (byte)powerAddr.FCAddrInfo.FuncCardAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerCtrlModeTag,
                    null,
                    ReadDataCompleteRequest
                    );
            }
            else
            {
                request = TGProtocolParser.FuncCard_ReadPowerCtrlMode(powerAddr.FCAddrInfo.CommPort, powerAddr.FCAddrInfo.SenderAddr,
              powerAddr.FCAddrInfo.PortAddr, powerAddr.FCAddrInfo.FuncCardAddr,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerCtrlModeTag,
                    null,
                  ReadDataCompleteRequest
                  );
            }

            return _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读电源启动延时
        /// </summary>
        /// <param name="powerAddr"></param>
        /// <returns></returns>
        private bool ReadPowerStartDelay(CtrlPowerAddrInfo powerAddr)
        {
            // Sends a delay-time read with the same direct-versus-routed addressing; the reply is
            // routed to ReadDataCompleteRequest under ReadPowerStartDelayTag.
            PackageRequestReadData request = null;

            if (powerAddr.FCAddrInfo.FCIsConnectCommPort)
            {
                request = TGProtocolParser.FuncCard_ReadDelayTime(powerAddr.FCAddrInfo.CommPort, (byte)powerAddr.FCAddrInfo.FuncCardAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerStartDelayTag,
                      null,
                    ReadDataCompleteRequest
                    );
            }
            else
            {
                request = TGProtocolParser.FuncCard_ReadDelayTime(powerAddr.FCAddrInfo.CommPort, powerAddr.FCAddrInfo.SenderAddr,
              powerAddr.FCAddrInfo.PortAddr, powerAddr.FCAddrInfo.FuncCardAddr,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerStartDelayTag,
                    null,
                  ReadDataCompleteRequest
                  );
            }

            return _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读电源状态
        /// </summary>
        /// <param name="powerAddr"></param>
        /// <returns></returns>
        private bool ReadPowerStatus(CtrlPowerAddrInfo powerAddr)
        {
            // Reads the state of all power ports on the card; the reply is routed to
            // ReadDataCompleteRequest under ReadPowerStatusTag.
            PackageRequestReadData request = null;

            if (powerAddr.FCAddrInfo.FCIsConnectCommPort)
            {
                request = TGProtocolParser.FuncCard_ReadAllPowerPortCtrl(powerAddr.FCAddrInfo.CommPort, (byte)powerAddr.FCAddrInfo.FuncCardAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerStatusTag,
                    null,
                    ReadDataCompleteRequest
                    );
            }
            else
            {
                request = TGProtocolParser.FuncCard_ReadAllPowerPortCtrl(powerAddr.FCAddrInfo.CommPort, powerAddr.FCAddrInfo.SenderAddr,
              powerAddr.FCAddrInfo.PortAddr, powerAddr.FCAddrInfo.FuncCardAddr,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadPowerStatusTag,
                    null,
                  ReadDataCompleteRequest
                  );
            }

            return _serverProxy.SendRequestReadData(request);

        }

        /// <summary>
        /// 发送设置显示屏Global亮度的命令
        /// </summary>
        /// <param name="displayIndex">显示屏索引</param>
        /// <param name="sendBright">发送的亮度值，以0---255代替0---100%，以方便计算</param>
        /// <returns></returns>
        private bool SendGlobalBrightness(int displayIndex, byte sendBright)
        {   
                
            // Writes one brightness value, on the 0–255 scale, to every sender/port pair of the
            // display, one request at a time. Each accepted send blocks on _sendOnePortBrightObj
            // until WriteDataCompleteRequest pulses it. Send failures are reported through
            // _isSendDataSucceed, which the caller reads afterwards.
            OutputDebugInfo("进入设置索引为:" + displayIndex.ToString()+"的显示屏Global亮度的函数");
            if (_physicalDisplayList == null || displayIndex < 0 || displayIndex >= _physicalDisplayList.Count)
            {
                OutputDebugInfo("设置亮度时发现显示屏索引超出显示屏的个数");
                return false;
            }

            OutputDebugInfo("准备开始发送显示屏亮度，亮度值为:" + sendBright.ToString());
                
            PhysicalDisplayInfo displayInfo = _physicalDisplayList[displayIndex];
            List<ScreenPortAddrInfo > portAddrList = null;
            PackageRequestWriteData request=null ;
            foreach (string commPortStr in displayInfo.LedInfoDic.Keys)
            {
                if (displayInfo.LedInfoDic[commPortStr] == null)
                    continue;
                for (int j = 0; j < displayInfo.LedInfoDic[commPortStr].Count; j++)
                {
                    if (displayInfo.LedInfoDic[commPortStr][j] == null)
                        continue;
                    // GetScreenPortAddrInfo fills portAddrList as an out argument. A null or empty list means
                    // this entry is skipped.
                    displayInfo.LedInfoDic[commPortStr][j].GetScreenPortAddrInfo(out portAddrList);
                    if (portAddrList == null || portAddrList.Count == 0)
                    {
                        continue;
                    }

                    for (int k = 0; k < portAddrList.Count; k++)
                    {
                     
                         // Each request is addressed to SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                         // rather than to a single scan board.
                         request = TGProtocolParser.SetGlobalBrightness(
                                 commPortStr,
                                     portAddrList[k].SenderIndex,
                                     portAddrList[k].PortIndex,
                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                     SetScreenBrightTag,
                                     false,
                                     sendBright,
                                     null,
                                     WriteDataCompleteRequest
                                     );
                         bool ret = _serverProxy.SendRequestWriteData(request);
                         if (ret)
                         {
                             lock (_sendOnePortBrightObj)
                             {
                                 OutputDebugInfo("调用发送接口发送网口的亮度成功,进入Wait");
                                 System.Threading.Monitor.Wait(_sendOnePortBrightObj); 
                             }

                         }
                         else
                         {
                             OutputDebugInfo("调用发送接口发送网口的亮度失败");
                             _isSendDataSucceed = false;
                         }

                         // For a redundant pair, the same value is also written to the slave
                         // sender and port, found under the master's key: sender 0, port 1 looks
                         // up "0-1-". This relies on _redundancyInfoDicDic having been built
                         // through the CurSenderRedundancyDic setter.
                         if (_redundancyInfoDicDic.ContainsKey(commPortStr))
                         {
                             string commPortAddrStr = GetRedundancyAddStr(portAddrList[k].SenderIndex, portAddrList[k].PortIndex);
                             if (_redundancyInfoDicDic[commPortStr].ContainsKey(commPortAddrStr))
                             {
                                     request = TGProtocolParser.SetGlobalBrightness(commPortStr,
                                                          _redundancyInfoDicDic[commPortStr][commPortAddrStr].SlaveSenderIndex,
                                                          _redundancyInfoDicDic[commPortStr][commPortAddrStr].SlavePortIndex,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                     SetScreenBrightTag,
                                                     false,
                                                     sendBright,
                                                         null,
                                                         WriteDataCompleteRequest
                                                     );
                                 ret = _serverProxy.SendRequestWriteData(request);
                                 if (ret)
                                 {
                                     lock (_sendOnePortBrightObj)
                                     {
                                         OutputDebugInfo("调用发送接口发送网口的冗余口亮度成功,进入Wait");
                                         System.Threading.Monitor.Wait(_sendOnePortBrightObj);
                                     }
                                 }
                                 else
                                 {
                                     OutputDebugInfo("调用发送接口发送网口的冗余口亮度失败");
                                     _isSendDataSucceed = false;
                                 }
                             }
                         }

                         // A failed send stops the k loop for this LED entry only; the j and
                         // comm-port loops continue.
                         if (!_isSendDataSucceed)
                        {
                            OutputDebugInfo("发送一个网口的亮度信息失败");
                            break;
                        }

                    }
                }

            }
            // Returns true whenever the index was valid, even if some writes failed; callers check
            // _isSendDataSucceed.
            return true;
        }
        /// <summary>
        /// 开始回读显示屏Global亮度
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <returns></returns>
        private bool BeginReadDisplayBright(int displayIndex)
        {

            // Reads brightness from one scan board only: the first non-null LED entry under the
            // first comm port that has one. The method returns as soon as the read is started. The
            // value arrives later through ReadSBParameter_CompleteParamtersEvent, which pulses
            // _readScreenBrightObj for CtrlThread.
            OutputDebugInfo("进入开始回读索引为:" + displayIndex.ToString() + "的显示屏Global亮度的函数");
            if (_physicalDisplayList == null || displayIndex < 0 || displayIndex >= _physicalDisplayList.Count)
            {
                OutputDebugInfo("回读亮度时发现显示屏索引超出显示屏的个数");
                return false;
            }
            PhysicalDisplayInfo displayInfo = _physicalDisplayList[displayIndex];
            List<SenderRedundancyInfo> redundancyList = null;
            bool isFindRead = false;
            foreach (string commPortStr in displayInfo.LedInfoDic.Keys)
            {
                if (displayInfo.LedInfoDic[commPortStr] == null)
                    continue;
                for (int j = 0; j < displayInfo.LedInfoDic[commPortStr].Count; j++)
                {
                    if (displayInfo.LedInfoDic[commPortStr][j] == null)
                        continue;
                    // The list comes from _curSenderRedundancyDic, but only when the comm port has
                    // an entry in _redundancyInfoDicDic, which holds only ports with a non-empty
                    // list; otherwise redundancyList stays null.
                    if (_redundancyInfoDicDic.ContainsKey(commPortStr))
                    {
                        redundancyList = _curSenderRedundancyDic[commPortStr];
                    }
                    _readSBParameter = new ReadScanBoardParameters(_serverProxy, commPortStr, displayInfo.LedInfoDic[commPortStr][j], redundancyList);
                    // The begin event leads to ReadSBParameter_BeginReadParamtersEvent, which
                    // sends the actual read; the complete event delivers the reply to
                    // ReadSBParameter_CompleteParamtersEvent.
                    _readSBParameter.BeginReadScanBoardParamtersEvent += new BeginReadSBParametersEventHandler(ReadSBParameter_BeginReadParamtersEvent);
                    _readSBParameter.CompleteScanBoardParamtersEvent += new CompleteReadSBParametersEventHandler(ReadSBParameter_CompleteParamtersEvent);
                    isFindRead = true;
                    break;
                }
                if (isFindRead)
                    break;
            }

            if (!isFindRead)
            {
                OutputDebugInfo("未找到合理的可以读显示屏亮度的显示屏信息");
                return false;
            }
            OutputDebugInfo("找到合理的可以读显示屏亮度的显示屏信息");
            // Only ReadScanBoardParametersResult.OK counts as started; on any other result
            // CtrlThread does not wait.
            if (_readSBParameter.BeginReadScanBoardParamters() != ReadScanBoardParametersResult.OK)
            {
                OutputDebugInfo("调用接口开始读显示屏亮度失败,直接返回false");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 读显示屏亮度
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBoardIndex"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        private bool ReadScreenBright(string commPort,byte senderIndex,byte portIndex,
            ushort scanBoardIndex, CompletePackageRequestEventHandler callBack)
        {
            // The completion callback comes from the ReadScanBoardParameters event args, so the
            // reply goes back to that reader rather than to ReadDataCompleteRequest.
            PackageRequestReadData request = null;

            request = TGProtocolParser.ReadGlobalBrightness(commPort, senderIndex,
                portIndex, scanBoardIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScreenBrightTag, null,
                callBack
                );

            return _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Runs when the reader has finished. It detaches both handlers, parses the brightness into
        /// _curDisplayLastBright, records the outcome in _isReadBrightSucceed, and then pulses
        /// CtrlThread. The new delegate instances used for detaching match the attached ones,
        /// because delegate equality compares target and method.
        /// </summary>
        private void ReadSBParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgs e)
        {
            OutputDebugInfo("进入读显示屏亮度完成的事件");
            _readSBParameter.BeginReadScanBoardParamtersEvent -= new BeginReadSBParametersEventHandler(ReadSBParameter_BeginReadParamtersEvent);
            _readSBParameter.CompleteScanBoardParamtersEvent -= new CompleteReadSBParametersEventHandler(ReadSBParameter_CompleteParamtersEvent);
            if (e.IsReadSuccess)
            {

                OutputDebugInfo("进入读显示屏亮度完成的事件,读显示屏亮度成功");
                PackageRequestReadData readRequest = (PackageRequestReadData)e.Request;
                // ParseGlobalBrightness writes straight into _curDisplayLastBright; a failed parse
                // sets the flag to false, and CtrlThread then skips the decrease.
                if (TGProtocolParser.ParseGlobalBrightness(readRequest, out _curDisplayLastBright))
                {
                    OutputDebugInfo("进入读显示屏亮度完成的事件,解析显示屏亮度成功，结果为："+ _curDisplayLastBright.ToString());
                    _isReadBrightSucceed = true;
                }
                else
                {
                    OutputDebugInfo("进入读显示屏亮度完成的事件,解析显示屏亮度失败");
                    _isReadBrightSucceed = false;
                }
               
            }
            else
            {
                OutputDebugInfo("进入读显示屏亮度完成的事件,读显示屏亮度失败");
                _isReadBrightSucceed = false;
            }
            // The pulse comes last, so CtrlThread reads both fields only after they are set.
            lock (_readScreenBrightObj)
            {
                OutputDebugInfo("进入读显示屏亮度完成的事件,Pulse等待回读亮度完成的锁");
                System.Threading.Monitor.Pulse(_readScreenBrightObj);

            }
        }

        /// <summary>
        /// Called by the reader to send the actual brightness read for the scan board it chose.
        /// Only a failed send is handled here: the flag is set to false and CtrlThread is pulsed,
        /// so it does not wait for a reply to a request that was never sent.
        /// </summary>
        private void ReadSBParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgs e)
        {
            OutputDebugInfo("进入读显示屏亮度开始的事件");
            if (!ReadScreenBright(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent))
            {
                OutputDebugInfo("进入读显示屏亮度开始的事件，调用读显示屏亮度的接口失败");
                _isReadBrightSucceed = false;
                lock (_readScreenBrightObj)
                {
                    OutputDebugInfo("进入读显示屏亮度开始的事件，调用读显示屏亮度的接口失败,Pulse等待回读亮度完成的锁");
                    System.Threading.Monitor.Pulse(_readScreenBrightObj);
                }
            }
        }

        /// <summary>
        /// Reports the start of a brightness read with the current display index and the decrease
        /// item's threshold.
        /// </summary>
        private void InvokeBeginInitBrihtCtrl(int ctrlThreshold)
        {
            OutputDebugInfo("通知开始初始化亮度参数（回读亮度）的事件");
            if (BeginReadBrightCtrlEvent != null)
            {
                BeginReadBrightCtrlEvent(null, new BeginReadDisplayBrightCtrlEventArgs(_curCtrlDisplayIndex, ctrlThreshold, DateTime.Now));
            }
        }

        private void InvokeCompleteInitBrightCtrl(bool isSucceed,int ctrlThreshold)
        {
            OutputDebugInfo("通知完成初始化亮度参数（回读亮度）的事件");
            if (CompleteReadBrightCtrlEvent != null)
            {
               // Converts 0–255 to a percentage with truncation: 200 * 100 / 255 = 78.43, reported
               // as 78.
               byte showBright=(byte)(_curDisplayLastBright *100f/ 255);
               CompleteReadBrightCtrlEvent(null, new CompleteReadDisplayBrightEventArgs(_curCtrlDisplayIndex,showBright , ctrlThreshold, isSucceed, DateTime.Now));
            }
        }

        private void InvokeBeginCtrlOneDisplay(ControlOperateType ctrlType)
        {
            OutputDebugInfo("通知开始发送一个控制信息的事件");
            if (BeginCtrlOneDisplayEvent != null)
            {
                BeginCtrlOneDisplayEvent(null, new BeginCtrlEventArgs(_curCtrlDisplayIndex, DateTime.Now, ctrlType));
            }
        }

        /// <summary>
        /// The result record passed in is the one built by whichever CtrlThread branch handled this
        /// item.
        /// </summary>
        private void InvokeCompleteCtrlOneDisplay(ControlOperateType ctrlType,bool isCtrlSucceed, IMonitorCtrlRes ctrlResultInfo)
        {
            OutputDebugInfo("通知完成发送一个控制信息的事件");
            if (CompleteCtrlOneDisplayEvent != null)
            {
                CompleteCtrlOneDisplayEvent(null, new CompleteCtrlInfoEventArgs(_curCtrlDisplayIndex,
                    DateTime.Now, isCtrlSucceed, ctrlType, ctrlResultInfo));
            }
        }

        /// <summary>
        /// Copies the four address fields into a FuncCardAddrInfo; the copy is made only when there
        /// is a subscriber.
        /// </summary>
        private void InvokeSetPowerPageIsManual(CtrlFCAddr ctrlFCAddr)
        {
            OutputDebugInfo("通知设置一个多功能卡电源控制模式为手动的事件");
            if (SetPowerPageIsManualEvent != null)
            {
                FuncCardAddrInfo addrInfo=new FuncCardAddrInfo ();
                addrInfo.PortAddr = ctrlFCAddr.PortAddr;
                addrInfo.SenderAddr = ctrlFCAddr.SenderAddr;
                addrInfo.FuncCardAddr = ctrlFCAddr.FuncCardAddr;
                addrInfo.IsDirectConnectPort = ctrlFCAddr.FCIsConnectCommPort;

                SetPowerPageIsManualEvent(null, new SetPowerModeIsManualEventArgs(addrInfo ));
            }
        }
        /// <summary>
        /// 获取降低显示屏亮度时的控制返回
        /// </summary>
        /// <param name="decreaseBrightInfo"></param>
        /// <param name="ctrlTime"></param>
        /// <param name="displayName"></param>
        /// <param name="isSendSucceed"></param>
        /// <returns></returns>
        private IMonitorCtrlRes GetDecreaseBrightRes(DecreaseBrightConfigInfo decreaseBrightInfo,DateTime ctrlTime,
             string displayName, bool isSendSucceed)
        {
            // Builds the log record for a decrease item; the record carries the configured
            // decrease percentage, not the brightness value that was written.
            OutputDebugInfo("获取降低显示屏亮度的控制日志");
            CtrlDecreaseBrightRes decreaseBrightRes = new CtrlDecreaseBrightRes();
            decreaseBrightRes.CtrlTime = ctrlTime;
            decreaseBrightRes.DisplayName = displayName;
            decreaseBrightRes.CtrlMonitorReason = decreaseBrightInfo.CtrlMonitorReason;
            decreaseBrightRes.CtrlResult = isSendSucceed ? SendCtrlInfoResult.Succeed : SendCtrlInfoResult.Failed;
            decreaseBrightRes.CtrlThreshold = decreaseBrightInfo.CtrlThreshold;
            decreaseBrightRes.DecreaseBright = decreaseBrightInfo.DecreaseBright;
            return decreaseBrightRes;
        }
        /// <summary>
        /// 获取恢复显示屏亮度时的控制返回
        /// </summary>
        /// <param name="restoreBright"></param>
        /// <param name="ctrlTime"></param>
        /// <param name="displayName"></param>
        /// <param name="isSendSucceed"></param>
        /// <returns></returns>
        private IMonitorCtrlRes GetRestoreeBrightRes(RestoreBrightConfigInfo restoreBrightInfo, DateTime ctrlTime,
             string displayName, bool isSendSucceed)
        {
            // Builds the record for a restore item; RestoreBrightValue is the configured
            // percentage, before CtrlThread scales it to 0–255.
            OutputDebugInfo("获取恢复显示屏亮度的控制日志");
            CtrlRestoreBrightRes restoreBrightRes = new CtrlRestoreBrightRes();
            restoreBrightRes.CtrlTime = ctrlTime;
            restoreBrightRes.DisplayName = displayName;
            restoreBrightRes.CtrlMonitorReason = restoreBrightInfo.CtrlMonitorReason;
            restoreBrightRes.CtrlResult = isSendSucceed ? SendCtrlInfoResult.Succeed : SendCtrlInfoResult.Failed;
            restoreBrightRes.CtrlThreshold = restoreBrightInfo.CtrlThreshold;
            restoreBrightRes.RestoreBrightValue = restoreBrightInfo.RestoreBright;
            return restoreBrightRes;
        }
        /// <summary>
        /// 获取显示屏断电时的控制返回
        /// </summary>
        /// <param name="powerOffInfo"></param>
        /// <param name="ctrlTime"></param>
        /// <param name="displayName"></param>
        /// <param name="powerCtrlResList"></param>
        /// <returns></returns>
        private IMonitorCtrlRes GetPowerOffRes( CtrlPowerOffConfigInfo powerOffInfo,DateTime ctrlTime,
             string displayName,List<OnePowerCtrlRes> powerCtrlResList)
        {
            // Copies each result through Clone into a new list, because _powerCtrlResList is
            // cleared and refilled for the next power item and the record must keep this item's
            // entries. A null list stays null.
            OutputDebugInfo("获取显示屏断电的控制日志");
            CtrlPowerOffRes powerOffRes = new CtrlPowerOffRes();
            powerOffRes.CtrlTime = ctrlTime;
            powerOffRes.DisplayName = displayName;
            powerOffRes.CtrlMonitorReason = powerOffInfo.CtrlMonitorReason;
            powerOffRes.CtrlThreshold = powerOffInfo.CtrlThreshold;
            powerOffRes.IsSendNotifyEmail = powerOffInfo.IsSendNotifyEmail;
            if (powerCtrlResList == null)
            {
                powerOffRes.PowerCtrlResList=null;
            }
            else
            {
                powerOffRes.PowerCtrlResList = new List<OnePowerCtrlRes>();
                for (int i = 0; i < powerCtrlResList.Count; i++)
                {
                    powerOffRes.PowerCtrlResList.Add((OnePowerCtrlRes)powerCtrlResList[i].Clone());
                }
            }
            return powerOffRes;
        }

        /// <summary>
        /// Same as the CtrlPowerOffConfigInfo overload, but for a cooling shut-off;
        /// IsSendNotifyEmail is not set, because CloseCoolingConfigInfo has no such value.
        /// </summary>
        private IMonitorCtrlRes GetPowerOffRes( CloseCoolingConfigInfo closeCooling, DateTime ctrlTime,
           string displayName, List<OnePowerCtrlRes> powerCtrlResList)
        {
            OutputDebugInfo("获取关闭散热设备的控制日志");
            CtrlPowerOffRes powerOffRes = new CtrlPowerOffRes();
            powerOffRes.CtrlTime = ctrlTime;
            powerOffRes.DisplayName = displayName;
            powerOffRes.CtrlMonitorReason = closeCooling.CtrlMonitorReason;
            powerOffRes.CtrlThreshold = closeCooling.CtrlThreshold;
            if (powerCtrlResList == null)
            {
                powerOffRes.PowerCtrlResList = null;
            }
            else
            {
                powerOffRes.PowerCtrlResList = new List<OnePowerCtrlRes>();

                for (int i = 0; i < powerCtrlResList.Count; i++)
                {
                    powerOffRes.PowerCtrlResList.Add((OnePowerCtrlRes)powerCtrlResList[i].Clone());
                }
            }
            return powerOffRes;
        }
        /// <summary>
        /// 获取显示屏上电时的控制返回
        /// </summary>
        /// <param name="powerOnInfo"></param>
        /// <param name="ctrlTime"></param>
        /// <param name="displayName"></param>
        /// <param name="powerCtrlResList"></param>
        /// <returns></returns>
        private IMonitorCtrlRes GetPowerOnRes( CtrlPowerOnConfigInfo powerOnInfo, DateTime ctrlTime,
            string displayName, List<OnePowerCtrlRes> powerCtrlResList)
        {
            // Builds the record for a power-on item, with its own cloned copies of the per-port
            // results.
            OutputDebugInfo("获取打开散热设备的控制日志");
            CtrlPowerOnRes powerOnRes = new CtrlPowerOnRes();
            powerOnRes.CtrlTime = ctrlTime;
            powerOnRes.DisplayName = displayName;
            powerOnRes.CtrlMonitorReason = powerOnInfo.CtrlMonitorReason;
            powerOnRes.CtrlThreshold = powerOnInfo.CtrlThreshold;
            if (powerCtrlResList == null)
            {
                powerOnRes.PowerCtrlResList = null;
            }
            else
            {
                powerOnRes.PowerCtrlResList=new List<OnePowerCtrlRes>();
                for (int i = 0; i < powerCtrlResList.Count; i++)
                {
                    powerOnRes.PowerCtrlResList.Add((OnePowerCtrlRes)powerCtrlResList[i].Clone());
                }
            }
            return powerOnRes;
        }

        /// <summary>
        /// 控制线程
        /// </summary>
        private void CtrlThread()
        {
            // Worker loop. It takes the head of _curAllCtrlList, runs the branch for its
            // OperateType, raises the complete event, and then removes the head. Every hardware
            // step blocks until a callback pulses the matching monitor, so items run strictly one
            // after another. Casts follow OperateType; a PowerOff item becomes
            // CloseCoolingConfigInfo or CtrlPowerOffConfigInfo depending on its reason.
            ControlOperateType ctrlType;
            IMonitorCtrlRes ctrlRes=null;

            while (_isCtrlThreadStart)
            {
                // A layout change drops every pending item before the next one is taken.
                if (_isPhysicalInfoChanged)
                {
                    OutputDebugInfo("CtrlThread-控制线程中，检测到显示屏屏体信息变更，开始清空原来存储控制信息列表");
                    _isPhysicalInfoChanged = false;
                    _curAllCtrlList.Clear();
                }

                if (_curAllCtrlList==null|| _curAllCtrlList.Count <= 0)
                {
                    OutputDebugInfo("CtrlThread-控制线程中，控制信息列表为空，暂停控制线程");
                    // A timeout of -1 means no timeout; the thread sleeps until BeginCtrl pulses
                    // after adding an item.
                    lock (_waitCtrlObj)
                    {
                        System.Threading.Monitor.Wait(_waitCtrlObj, -1);
                    }
                }

                // Each item starts as successful, and every failing step below clears the flag.
                _isSendDataSucceed = true;
                ctrlType = _curAllCtrlList[0].ICtrlInfo.OperateType;
                _curCtrlDisplayIndex = _curAllCtrlList[0].DisplayIndex;

                InvokeBeginCtrlOneDisplay(ctrlType);

                if (ctrlType == ControlOperateType.DecreaseBright)
                {
                    OutputDebugInfo("CtrlThread-控制线程中，索引为0的控制信息为降低显示屏亮度");
                    _decreaseBright = (DecreaseBrightConfigInfo)_curAllCtrlList[0].ICtrlInfo;

                    InvokeBeginInitBrihtCtrl(_decreaseBright.CtrlThreshold);
                 
                        // The read is asynchronous: when it has started, the thread waits on
                        // _readScreenBrightObj until one of the reader's event handlers pulses it.
                        _isSendDataSucceed = BeginReadDisplayBright(_curAllCtrlList[0].DisplayIndex);
                         OutputDebugInfo("CtrlThread-控制线程中，调用回读显示屏亮度的接口是否成功的结果为:" + _isSendDataSucceed);
                        if (_isSendDataSucceed)
                        {
                            lock (_readScreenBrightObj)
                            {
                                OutputDebugInfo("CtrlThread-控制线程中，wait起来等待回读显示屏亮度完成");
                                System.Threading.Monitor.Wait(_readScreenBrightObj);
                            }
                        }
                        OutputDebugInfo("CtrlThread-控制线程中，回读显示屏亮度的接口是否成功的结果为:" + _isSendDataSucceed);
                        InvokeCompleteInitBrightCtrl(_isReadBrightSucceed, _decreaseBright.CtrlThreshold);

                        if (_isReadBrightSucceed)
                        {
                            OutputDebugInfo("CtrlThread-控制线程中，回读显示屏亮度成功,准备暂停定时调节和自动亮度调节");
                            // The registration and pause results are not checked; the write below
                            // runs either way.
                            RegistToAdjustTool();
                            PauseSchedualAndAutoAdjust(_curCtrlDisplayIndex);
                          
                            // Lowers the read-back brightness by DecreaseBright percent, computed
                            // in float and truncated to byte: 200 with 30 gives 200 - 60 = 140.
                            byte sendBrightNum = (byte)(_curDisplayLastBright-(_curDisplayLastBright * _decreaseBright.DecreaseBright / 100f));
                           
                            if (!SendGlobalBrightness(_curCtrlDisplayIndex, sendBrightNum))
                            {
                                OutputDebugInfo("CtrlThread-控制线程中，调用发送显示屏亮度的接口失败");
                                _isSendDataSucceed = false;
                            }
                        }

                        // The record's success value is _isSendDataSucceed as left by the read
                        // start and the brightness writes.
                        ctrlRes = GetDecreaseBrightRes(_decreaseBright, DateTime.Now, _curAllCtrlList[0].DisplayName, _isSendDataSucceed);
                   
                }
                else if (ctrlType == ControlOperateType.PowerOff)
                {
                    // Results from the previous power item are discarded before this item fills
                    // the list.
                    _powerCtrlResList.Clear();
                    // Both power-off kinds report OperateType PowerOff; the TemperatureDecrease
                    // reason is what marks a cooling shut-off.
                    if (_curAllCtrlList[0].ICtrlInfo.CtrlMonitorReason == ControlReasonType.TemperatureDecrease)
                    {
                        _closeCoolingDevice = (CloseCoolingConfigInfo)_curAllCtrlList[0].ICtrlInfo;
                        // CtrlSelectPower resets the flag for each entry, so afterwards the flag
                        // holds the outcome of the last non-null entry; the full per-port outcome
                        // is in _powerCtrlResList.
                        if (!CtrlSelectPower(_closeCoolingDevice.CtrlPowerList, PowerOperateType.Stop))
                        {
                            OutputDebugInfo("CtrlThread-控制线程中，调用控制电源关闭的接口失败");
                            _isSendDataSucceed = false;
                        }

                      ctrlRes =  GetPowerOffRes(_closeCoolingDevice, DateTime.Now, _curAllCtrlList[0].DisplayName, _powerCtrlResList);
                    }
                    else
                    {

                        _ctrlPowerOff = (CtrlPowerOffConfigInfo)_curAllCtrlList[0].ICtrlInfo;
                        if (!CtrlSelectPower(_ctrlPowerOff.CtrlPowerList, PowerOperateType.Stop))
                        {
                            OutputDebugInfo("CtrlThread-控制线程中，调用控制电源关闭的接口失败");
                            _isSendDataSucceed = false;
                        }

                      ctrlRes =   GetPowerOffRes(_ctrlPowerOff, DateTime.Now, _curAllCtrlList[0].DisplayName, _powerCtrlResList);

                    
                    }

                }
                else if (ctrlType == ControlOperateType.PowerOn)
                {
                    _powerCtrlResList.Clear();
                    _ctrlPowerOn = (CtrlPowerOnConfigInfo)_curAllCtrlList[0].ICtrlInfo;
                    if (!CtrlSelectPower(_ctrlPowerOn.CtrlPowerList, PowerOperateType.Start))
                    {
                        OutputDebugInfo("CtrlThread-控制线程中，调用控制电源开启的接口失败");
                        _isSendDataSucceed = false;
                    }

                    ctrlRes = GetPowerOnRes(_ctrlPowerOn, DateTime.Now, _curAllCtrlList[0].DisplayName, _powerCtrlResList);

               }
                else if (ctrlType == ControlOperateType.RestoreBright)
                {
                    _restoreBright = (RestoreBrightConfigInfo)_curAllCtrlList[0].ICtrlInfo;
                    // A restore also registers with the adjust tool and pauses it first, without
                    // checking the results.
                    RegistToAdjustTool();
                    PauseSchedualAndAutoAdjust(_curCtrlDisplayIndex);
                    // Converts a percentage to 0–255 in integer math: 60 * 255 / 100 = 153, and
                    // 100 gives 255.
                    byte sendBrightNum = (byte)(_restoreBright.RestoreBright* 255 / 100);
                    if(!SendGlobalBrightness(_curCtrlDisplayIndex, sendBrightNum))
                    {
                        OutputDebugInfo("CtrlThread-控制线程中，调用设置显示屏亮度的接口失败");
                        _isSendDataSucceed = false;
                    }

                    ctrlRes = GetRestoreeBrightRes(_restoreBright, DateTime.Now, _curAllCtrlList[0].DisplayName, _isSendDataSucceed);
                    
                }

                // Raised for every handled item, with the flag and the record from the branch that
                // ran.
                InvokeCompleteCtrlOneDisplay(ctrlType,_isSendDataSucceed, ctrlRes);

                // The head is removed only now, after completion, so BeginCtrl appends behind the
                // item in progress; if the queue was cleared in the meantime, nothing is removed.
                if (_curAllCtrlList!=null&& _curAllCtrlList.Count>0)
                {
                    OutputDebugInfo("CtrlThread-控制线程中，控制第一项完成后，控制列表不为空，开始移除第一个控制项");
                    _curAllCtrlList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// 获得发送卡冗余信息Dic
        /// </summary>
        private void GetSenderRedundancyInfoDic()
        {
            // Rebuilds _redundancyInfoDicDic from _curSenderRedundancyDic. Ports with a null or
            // empty list are left out, and each entry is cloned under its master sender/port key:
            // master sender 1, port 3 on "COM5" is stored at ["COM5"]["1-3-"]. Two entries with
            // the same master pair on one port make Dictionary.Add throw ArgumentException.
            string commPortSenderPortAddr;
            lock (_redundancyInfoObj)
            {
                // The dictionary object is reused and cleared rather than replaced, so references
                // to it stay valid.
                if (_redundancyInfoDicDic == null)
                {
                    _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                }
                else
                {
                    _redundancyInfoDicDic.Clear();
                }
            }
            if (_curSenderRedundancyDic!=null&&_curSenderRedundancyDic.Count>0)
            {
                commPortSenderPortAddr = "";
                foreach (string commPortInfo in _curSenderRedundancyDic.Keys)
                {
                    if (_curSenderRedundancyDic[commPortInfo]==null|| _curSenderRedundancyDic[commPortInfo].Count <= 0)
                    {
                        continue;
                    }
                    lock (_redundancyInfoObj)
                    {
                        _redundancyInfoDicDic.Add(commPortInfo, new Dictionary<string, SenderRedundancyInfo>());

                    }
                    for (int i = 0; i < _curSenderRedundancyDic[commPortInfo].Count; i++)
                    {
                        commPortSenderPortAddr = GetRedundancyAddStr(_curSenderRedundancyDic[commPortInfo][i].MasterSenderIndex, _curSenderRedundancyDic[commPortInfo][i].MasterPortIndex);
                        lock (_redundancyInfoObj)
                        {
                            _redundancyInfoDicDic[commPortInfo].Add(commPortSenderPortAddr, (SenderRedundancyInfo)_curSenderRedundancyDic[commPortInfo][i].Clone());
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Builds the key for redundancy lookups: (2, 5) gives "2-5-", with a trailing separator.
        /// Both the builder and the lookup in SendGlobalBrightness use this helper, so their keys
        /// match.
        /// </summary>
        private string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            return sendIndex.ToString() + SCANBORDADDR_SEPERATE + portIndex.ToString() + SCANBORDADDR_SEPERATE;
        }
        #region 回调函数
        /// <summary>
        /// Shared completion handler for every write this class sends. It ignores replies whose tag
        /// prefix is not ClassName. A reply counts as successful only when packing, communication
        /// and an ack code of 0x00 all succeed; the handler then sends the next step or pulses the
        /// waiting thread.
        /// </summary>
        private void WriteDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (GetClassNameFromTag(e.Request.Tag) != ClassName)
                return;
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0x00)
            {
                // Mode set accepted: after 100 ms the mode is read back. The waiting thread is
                // pulsed here only if that read cannot be sent; otherwise ReadDataCompleteRequest
                // continues the chain.
                if (e.Request.Tag == SetPowerCtrlModeTag)
                {
                    Thread.Sleep(100);
                    _isSendDataSucceed = ReadPowerCtrlMode(_curCtrlPowerAddr);
                    if (!_isSendDataSucceed)
                    {
                        lock (_setOnePowerStatusObj)
                        {
                            OutputTraceInfo("设置电源控制模式为手动后，调用回读控制模式的接口失败，Pulse控制一路电源的锁");
                            System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                        }
                    }
                }
                else if (e.Request.Tag == SetPowerStatusTag)
                {
                    _isSendDataSucceed = true;
                    lock (_setOnePowerStatusObj)
                    {
                        OutputTraceInfo(_curPowerCtrlStatus.ToString() + " 某一路电源的状态成功，Pulse控制一路电源的锁");
                        System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                    }
                }
                else if (e.Request.Tag == SetScreenBrightTag)
                {
                    // Pulses the waiting SendGlobalBrightness. This branch and its failure
                    // counterpart below leave _isSendDataSucceed unchanged, so only a failed
                    // SendRequestWriteData call marks a brightness write as failed.
                    lock (_sendOnePortBrightObj)
                    {
                        OutputTraceInfo("发送一个网口的亮度信息成功，Pulse发送一个网口亮度的锁");
                        System.Threading.Monitor.Pulse(_sendOnePortBrightObj);
                    }
                }
            }
            else
            {
                // A failed reply in the power chain sets the flag to false and pulses, so
                // CtrlSelectPower records a failure and moves on to the next entry.
                if (e.Request.Tag == SetPowerCtrlModeTag)
                {
                    _isSendDataSucceed = false;
                    lock (_setOnePowerStatusObj)
                    {
                        OutputTraceInfo("设置电源控制模式失败，Pulse控制一路电源的锁");
                        System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                    }
                }
                else if (e.Request.Tag == SetPowerStatusTag)
                {
                    _isSendDataSucceed = false;
                    lock (_setOnePowerStatusObj)
                    {
                        OutputTraceInfo(_curPowerCtrlStatus.ToString() + " 某一路电源的状态失败，Pulse控制一路电源的锁");
                        System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                    }
                }
                else if (e.Request.Tag == SetScreenBrightTag)
                {
                    lock (_sendOnePortBrightObj)
                    {
                        OutputTraceInfo("发送一个网口的亮度信息失败，Pulse发送一个网口亮度的锁");
                        System.Threading.Monitor.Pulse(_sendOnePortBrightObj);
                    }
                }
            }


        }
        /// <summary>
        /// Shared completion handler for reads sent by ReadPowerCtrlMode, ReadPowerStartDelay and
        /// ReadPowerStatus, filtered by the same class-name prefix.
        /// </summary>
        private void ReadDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData res;
            PowerCtrlMode pwrCtrlMode;
            if (GetClassNameFromTag(e.Request.Tag) != ClassName)
                return;
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0x00)
            {
                // Read-back after setting manual mode: only a parsed mode of Mannual lets the
                // chain continue with SetPowerStatus, whose own reply ends the wait. A parse
                // failure, another mode, or a failed send pulses the waiting thread here with the
                // flag false.
                if (e.Request.Tag == ReadPowerCtrlModeTag)
                {
                    res = (PackageRequestReadData)e.Request;
                    pwrCtrlMode = PowerCtrlMode.Mannual;
                    _isSendDataSucceed = TGProtocolParser.FuncCard_ParsePowerCtrlMode(res, out pwrCtrlMode);
                    if (_isSendDataSucceed)
                    {
                        OutputTraceInfo("设置电源控制模式为手动后重读到的控制模式为:"+pwrCtrlMode.ToString());
                        if (pwrCtrlMode==PowerCtrlMode.Mannual)
                        {
                            _isSendDataSucceed=SetPowerStatus(_curCtrlPowerAddr, _curPowerCtrlStatus);
                        }
                        else
                        {
                            _isSendDataSucceed = false;
                        }
                    }

                    if (!_isSendDataSucceed)
                    {
                        lock (_setOnePowerStatusObj)
                        {
                            OutputTraceInfo("解析读到的电源控制模式失败或模式不为手动，Pulse控制一路电源的锁");
                            System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                        }
                    }
                }
                else if (e.Request.Tag == ReadPowerStartDelayTag)
                {
                }
                else if (e.Request.Tag == ReadPowerStatusTag)
                {
                }
            }
            else
            {
                // A failed read-back ends this power entry as failed.
                if (e.Request.Tag == ReadPowerCtrlModeTag)
                {
                    _isSendDataSucceed = false;
                    lock (_setOnePowerStatusObj)
                    {
                        OutputTraceInfo("回读电源控制模式失败，Pulse控制一路电源的锁");
                        System.Threading.Monitor.Pulse(_setOnePowerStatusObj);
                    }
                }
                else if (e.Request.Tag == ReadPowerStartDelayTag)
                {
                }
                else if (e.Request.Tag == ReadPowerStatusTag)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the part before the first '#': "MonitorCtrlOperate#SetGlobalBrightness" gives
        /// "MonitorCtrlOperate". A tag without '#' is returned whole, so it matches ClassName only
        /// if it is exactly equal to it.
        /// </summary>
        private string GetClassNameFromTag(string tag)
        {
            string[] strArray = tag.Split(SendInfoTagSeperate);
            if (strArray.Length >=2)
            {
                return strArray[0];
            }
            return  tag;
        }
        #endregion

        #region 测试信息代码
        private void OutputDebugInfo(string info)
        {
        }
        private void OutputTraceInfo(string info)
        {
        }
        #endregion

        #region 内部类型
        /// <summary>
        /// 恢复显示屏亮度的控制信息
        /// </summary>
        public class RestoreBrightConfigInfo : IMonitorCtrlInfo
        {
            /// <summary>
            /// Defaults used when a caller sets nothing: reason TemperatureDecrease, restore to 50
            /// percent, threshold 60, display 0.
            /// </summary>
            private ControlReasonType _ctrlMonitorReason = ControlReasonType.TemperatureDecrease;
            private byte _restoreBright = 50;
            private int _ctrlThreshold = 60;
            private int _displayIndex = 0;

            public RestoreBrightConfigInfo()
            {
            }

            /// <summary>
            /// 控制操作类型
            /// </summary>
            public ControlOperateType OperateType
            {
                // Fixed to RestoreBright; CtrlThread picks its branch and its cast from this
                // value.
                get { return ControlOperateType.RestoreBright; }
            }

            /// <summary>
            /// 控制原因
            /// </summary>
            public ControlReasonType CtrlMonitorReason
            {
                get { return _ctrlMonitorReason; }
                set { _ctrlMonitorReason = value; }
            }

            /// <summary>
            /// 控制门限
            /// </summary>
            public int CtrlThreshold
            {
                get { return _ctrlThreshold; }
                set { _ctrlThreshold = value; }
            }

            /// <summary>
            /// 显示屏索引
            /// </summary>
            public int DisplayIndex
            {
                get { return _displayIndex; }
                set { _displayIndex = value; }
            }

            /// <summary>
            /// 恢复的亮度值
            /// </summary>
            public byte RestoreBright
            {
                get { return _restoreBright; }
                set { _restoreBright = value; }
            }

            /// <summary>
            /// Copies the four settable values into a new instance through CopyTo.
            /// </summary>
            public object Clone()
            {
                RestoreBrightConfigInfo newInfo = new RestoreBrightConfigInfo();
                CopyTo(newInfo);
                return newInfo;
            }

            public bool CopyTo(object obj)
            {
                // The explicit cast throws InvalidCastException for an object of another type;
                // only a null obj reaches the false return.
                RestoreBrightConfigInfo targetInfo = (RestoreBrightConfigInfo)obj;
                if (targetInfo == null)
                {
                    return false;
                }
                targetInfo.CtrlMonitorReason = CtrlMonitorReason;
                targetInfo.RestoreBright = RestoreBright;
                targetInfo.CtrlThreshold = CtrlThreshold;
                targetInfo.DisplayIndex = DisplayIndex;
                return true;
            }
        }

        /// <summary>
        /// 关闭散热设备的控制信息
        /// </summary>
        public class CloseCoolingConfigInfo : IMonitorCtrlInfo
        {
            /// <summary>
            /// Defaults: reason TemperatureDecrease, an empty power list, threshold 60, display 0.
            /// </summary>
            private ControlReasonType _ctrlMonitorReason = ControlReasonType.TemperatureDecrease;
            private List<CtrlPowerAddrInfo> _ctrlPowerList = new List<CtrlPowerAddrInfo>();
            private int _ctrlThreshold = 60;
            private int _displayIndex = 0;

            public CloseCoolingConfigInfo()
            {
            }

            /// <summary>
            /// 控制操作类型
            /// </summary>
            public ControlOperateType OperateType
            {
                // Reported as PowerOff, so CtrlThread uses CtrlMonitorReason to tell this config
                // apart from CtrlPowerOffConfigInfo.
                get { return ControlOperateType.PowerOff; }
            }

            /// <summary>
            /// 控制原因
            /// </summary>
            public ControlReasonType CtrlMonitorReason
            {
                get { return _ctrlMonitorReason; }
                set { _ctrlMonitorReason = value; }
            }

            /// <summary>
            /// 控制门限
            /// </summary>
            public int CtrlThreshold
            {
                get { return _ctrlThreshold; }
                set { _ctrlThreshold = value; }
            }

            /// <summary>
            /// 显示屏索引
            /// </summary>
            public int DisplayIndex
            {
                get { return _displayIndex; }
                set { _displayIndex = value; }
            }

            /// <summary>
            /// 需要控制的电源列表
            /// </summary>
            public List<CtrlPowerAddrInfo> CtrlPowerList
            {
                get { return _ctrlPowerList; }
                set { _ctrlPowerList = value; }
            }

            public object Clone()
            {
                CloseCoolingConfigInfo newInfo = new CloseCoolingConfigInfo();
                CopyTo(newInfo);
                return newInfo;
            }

            public bool CopyTo(object obj)
            {
                CloseCoolingConfigInfo targetInfo = (CloseCoolingConfigInfo)obj;
                if (targetInfo == null)
                {
                    return false;
                }
                targetInfo.CtrlMonitorReason = CtrlMonitorReason;
                // The list is assigned by reference, so a clone and its source share one
                // CtrlPowerList.
                targetInfo.CtrlPowerList = CtrlPowerList;
                targetInfo.CtrlThreshold = CtrlThreshold;
                targetInfo.DisplayIndex = DisplayIndex;
                return true;
            }
        }

        /// <summary>
        /// 亮度调节工具中的对象标识
        /// </summary>
        private struct BrightAdjustObjTagInfo
        {
            /// <summary>
            /// Either a comm port string or the combined-display name, as chosen in
            /// GetAllDisplayTagToBrightTool.
            /// </summary>
            public string CommPortOrSupperDisplay;
            /// <summary>
            /// Object index sent to the adjust tool together with the name above.
            /// </summary>
            public int Index;
        }

        /// <summary>
        /// 一条控制信息
        /// </summary>
        private struct OneCtrlInfo
        {
            /// <summary>
            /// Set in BeginCtrl from its arguments; CtrlThread uses these values for events and
            /// result records.
            /// </summary>
            public int DisplayIndex;
            public string DisplayName;
            public IMonitorCtrlInfo ICtrlInfo;
        }
        #endregion
    }
}
