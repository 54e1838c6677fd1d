/*
 * Reads status details for each sender card of every port whose equipment is a system controller
 * with senders, and reports them through begin and complete events. The details are DVI presence,
 * refresh rate, version, controller model, redundancy state, input source, PCB version and port
 * links. RefreshSenderDviInfo collects the ports and sender counts and sends the first request.
 * Each reply returns through ReadSenderDviCompleteRequest, which goes through the base handler's
 * OnCmd, picks the next request and so walks the senders as a chain of callbacks rather than a
 * loop. For each sender the order is DVI, refresh rate when DVI is OK, version on the success
 * paths, controller model, then redundancy, with a second over-32 read for senders with more than
 * 16 ports; ReadNextSenderDvi then moves on. Results build up in per-port dictionaries that are
 * cleared at each run's start, and the flag _curIsCanReadDviInfo is checked by DetectIsContinue
 * before each step to end or restart the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Lct.Framework.Common.Other;
using Nova.Monitoring.Common;
using Nova.Xml.Serialization;
using System.Threading.Tasks;

using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// Allows one run at a time: _isReadDviInfo marks a run as active from RefreshSenderDviData
    /// until NotifyRefreshComplete clears it, and requests that arrive in between only set a flag.
    /// Requests go out through the proxy's SendRequestReadData; the code treats a true result as a
    /// pending reply and returns at once, which is why most methods here stop right after a
    /// successful send.
    /// </summary>
    public class ReadSenderDviInfo : BaseCmdHandler
    {
        #region 添加异步线程
        /// <summary>
        /// Wraps the package-complete callback's sender and arguments so they can be handed to the
        /// base handler's OnCmd; Execute then calls the one-argument ReadSenderDviCompleteRequest
        /// overload with them.
        /// </summary>
        internal class RequestParamCmd : ICmd
        {
            private readonly RequestParam _param;
            private readonly ReadSenderDviInfo _readSenderDviInfo;
            internal RequestParamCmd(RequestParam param, ReadSenderDviInfo readSenderDviInfo)
            {
                this._param = param;
                _readSenderDviInfo = readSenderDviInfo;
            }
            public void Execute()
            {
                _readSenderDviInfo.ReadSenderDviCompleteRequest(_param);
            }
        }
        /// <summary>
        /// Carries the original callback sender and completion arguments from the two-argument
        /// callback to the one-argument handler, which casts its state back to this type.
        /// </summary>
        public class RequestParam
        {
            public CompletePackageRequestEventArgs EventArgs { get; set; }
            public Object Sender { get; set; }
        }
        #endregion
        #region private type

        /// <summary>
        /// Pending action for the active run. Refresh calls, proxy events and Dispose write it, and
        /// DetectIsContinue consumes it and resets it to OK: DisposeInfo and ServerIsExit end the
        /// run as failed, while EquipmentIsChanged and ReReadDvi restart it from the first sender.
        /// </summary>
        private enum IsCanReadDviType
        {
            OK,
            ServerIsExit,
            EquipmentIsChanged,
            DisposeInfo,
            ReReadDvi
        }
        #endregion

        #region private const

        /// <summary>
        /// Request tags. The begin and completion handlers use them to tell which stage a reply
        /// belongs to, and the one-argument completion handler returns at once for any reply
        /// carrying another tag.
        /// </summary>
        private static readonly string READSENDERDVITAG = "ReadSenderDviInfo#ReadIsHasDVI";
        private static readonly string READREDUNDANTSTATE = "ReadSenderRedundantState#ReadRedundantState";
        private static readonly string READREDUNDANTSTATE32 = "ReadSenderRedundantState#ReadRedundantState32";
        private static readonly string READSendreCardVision = "ReadSenderCardVision";
        private static readonly string READSENDERREFRESHTAG = "ReadSenderVRefresh#ReadDVI0FieldRate";        
        /// <summary>
        /// Retry limit shared by every stage. A retry is sent while _curReadDviTimes is below it,
        /// so with 2 a failing stage is tried three times: the first attempt plus retries at
        /// counter values 0 and 1.
        /// </summary>
        private static int MaxReadSenderDviTimes = 2;
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";

        #endregion

        #region private field

        /// <summary>
        /// Guards collecting the senders and sending the first request, both in
        /// RefreshSenderDviData and in the restart path of DetectIsContinue.
        /// </summary>
        private Object _senderChangedLockObj = new Object();
        private readonly string CLASS_NAME = "ReadSenderDviInfo";
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Retry counter for the current stage. There is one counter, not one per stage, and it is
        /// reset to 0 only where the chain moves on: DVI OK before refresh, the model stage before
        /// redundancy, a failed model send, and the next sender.
        /// </summary>
        private int _curReadDviTimes;
        /// <summary>
        /// Only DetectIsContinue resets this flag, so a value set between runs (for example by
        /// Dispose) stays until the next run checks it.
        /// </summary>
        private IsCanReadDviType _curIsCanReadDviInfo;
        /// <summary>
        /// Ports in the equipment table's enumeration order. ReadNextSenderDvi finds the last port
        /// by its position here, so this list sets the order in which senders are read.
        /// </summary>
        private List<string> _readDviCommPortList;
        /// <summary>
        /// Port to sender count, filled together with _readDviCommPortList; the senders of a port
        /// are addressed by indexes 0 to count-1.
        /// </summary>
        private Dictionary<string, int> _senderCntDic;
        /// <summary>
        /// The per-port result lists get one entry appended for each sender read, in read order. In
        /// a retry run an entry's position therefore follows the retried senders, not the sender
        /// index.
        /// </summary>
        private SerializableDictionary<string, List<WorkStatusType>> _senderDviStatusDic;
        private SerializableDictionary<string, List<ValueInfo>> _senderRefreshRateDic;
        /// <summary>
        /// Port, then sender index, then the state of each port, built by GetOnePortState from the
        /// state bits. _redundantStateTypeReal holds the same keys, built by GetRealOnePortState
        /// from the two-bit fields only.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> _redundantStateType;
        private SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> _redundantStateTypeReal;
        /// <summary>
        /// Per port, the first VersionItem of each sender whose version read succeeded. Failed
        /// reads add nothing, so this list can be shorter than the sender count.
        /// </summary>
        private SerializableDictionary<string, List<VersionItem>> _senderVisioninfoDic;
        private SerializableDictionary<string, List<string>> _senderInputSourceDic;		//所有接口相应的SenderInputSourceModel;
        private SerializableDictionary<string, List<List<bool>>> _senderPortLinkDic;       //所有接口相应的发送卡端口连接状态;
        private SerializableDictionary<string, List<int>> _senderPCBVersionDic;         //所有接口相应的接收卡PCB版本;

        /// <summary>
        /// True from the start of a run until NotifyRefreshComplete. While it is set, refresh calls
        /// and proxy events only update _curIsCanReadDviInfo.
        /// </summary>
        private bool _isReadDviInfo = false;
        /// <summary>
        /// Controls whether the next request's begin event is raised. Retries clear it so a retried
        /// stage does not announce its start again; it is set back before the refresh, redundancy
        /// and next-sender requests.
        /// </summary>
        private bool _isNeedNotifyBeginRead;
        /// <summary>
        /// Selects retry mode: only the ports and sender indexes in _retrySenders are read, and
        /// completion goes to CompleteRetryRefreshDviInfoEvent.
        /// </summary>
        private bool _isRetry;
        /// <summary>
        /// Maps each port to the sender indexes to read again in retry mode; the indexes are
        /// compared with the byte loop counters.
        /// </summary>
        private SerializableDictionary<string, List<byte>> _retrySenders;

        /// <summary>
        /// Set by ReadVisionCallBack, or by ReadOneSenderVersion when the server is invalid. The
        /// completion handler blocks on it after starting a version read, so every version read
        /// path has to set it.
        /// </summary>
        private AutoResetEvent _autoResetEvent = new AutoResetEvent(false);

        #endregion

        #region public events

        public event BeginReadOneSenderDviEventHandler BeginReadOneSenderDviEvent;
        public event CompleteReadOneSenderDviEventHandler CompleteReadOneSenderDviEvent;
        public event BeginReadOneSenderRedundantStateEventHandler BeginReadOneSenderRedundantStateEvent;
        public event CompleteReadOneSenderRedundantStateEventHandler CompleteReadOneSenderRedundantStateEvent;
        public event BeginReadOneSenderRefreshRateEventHandler BeginReadOneSenderRefreshReteEvent;
        public event CompleteReadOneSenderRefreshRateEventHandler CompleteReadOneSenderRefreshReteEvent;
        public event EventHandler BeginRefreshDviInfoEvent;
        public event CompleteRefreshSenderDviEventHandler CompleteRefreshDviInfoEvent;
        public event CompleteRefreshSenderDviEventHandler CompleteRetryRefreshDviInfoEvent;
        #endregion

        #region public method

        public ReadSenderDviInfo(ILCTServerBaseProxy serverProxy)
        {
            this._serverProxy = serverProxy;
            // Both proxy events only have an effect while _isReadDviInfo is set; Dispose removes
            // both subscriptions.
            this._serverProxy.NotifyRegisterErrEvent += this.ServerProxy_NotifyRegisterErrEvent;
            this._serverProxy.EquipmentChangeEvent += this.ServerProxy_EquipmentChangeEvent;
            _curIsCanReadDviInfo = IsCanReadDviType.OK;
            this._senderCntDic = new Dictionary<string, int>();
            this._readDviCommPortList = new List<string>();
            this._retrySenders = new SerializableDictionary<string, List<byte>>();
            this._senderDviStatusDic = new SerializableDictionary<string, List<WorkStatusType>>();
            this._senderRefreshRateDic = new SerializableDictionary<string, List<ValueInfo>>();
            this._redundantStateType = new SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>>();
            this._redundantStateTypeReal = new SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>>();
            this._senderVisioninfoDic = new SerializableDictionary<string, List<VersionItem>>();
            this._senderInputSourceDic = new SerializableDictionary<string, List<string>>();
            this._senderPortLinkDic = new SerializableDictionary<string, List<List<bool>>>();
            this._senderPCBVersionDic = new SerializableDictionary<string, List<int>>();
            this._isReadDviInfo = false;
        }

        /// <summary>
        /// Starts a full run over every sender found, or, if a run is already active, makes that
        /// run restart at its next check.
        /// </summary>
        public void RefreshSenderDviInfo()
        {
            _isRetry = false;
            RefreshSenderDviData();
        }
        /// <summary>
        /// Starts a run limited to the given map of ports to sender indexes. The map's entries are
        /// added one by one to _retrySenders, but each index list is stored as the same list object
        /// that was passed in.
        /// </summary>
        public void RefreshSenderDviInfo(SerializableDictionary<string, List<byte>> retrySenders)
        {
            // _isRetry and _retrySenders are written before RefreshSenderDviData checks for an
            // active run. They therefore also apply to a run already in progress, which then
            // restarts with them.
            _isRetry = true;
            _retrySenders.Clear();
            foreach (var item in retrySenders)
            {
                _retrySenders.Add(item.Key, item.Value);             
            }
            RefreshSenderDviData();
        }
         
        /// <summary>
        /// Marks the object as disposed and unsubscribes. An active run sees DisposeInfo at its
        /// next DetectIsContinue and completes as failed.
        /// </summary>
        public void Dispose()
        {
            // The flag is set even when no run is active. A run started later that has a sender to
            // read therefore ends at its first check with a failed completion, and that check
            // resets the flag to OK.
            _curIsCanReadDviInfo = IsCanReadDviType.DisposeInfo;
            //移除事件
            _serverProxy.NotifyRegisterErrEvent -= this.ServerProxy_NotifyRegisterErrEvent;
            _serverProxy.EquipmentChangeEvent -= this.ServerProxy_EquipmentChangeEvent;
        }

        #endregion

        #region private method

        /// <summary>
        /// Starts a run: marks it active, raises the begin event, then, under the sender lock,
        /// collects the ports and sends the first request. BeginReadSenderDviInfo returns true when
        /// a reply is pending or when DetectIsContinue has already ended or restarted the run. Only
        /// when it returns false, meaning nothing is left waiting, is completion reported here.
        /// </summary>
        private void RefreshSenderDviData()
        {
            // A second call during a run does not start a parallel chain. It leaves ReReadDvi for
            // DetectIsContinue, which restarts the active run.
            if (_isReadDviInfo)
            {
                _curIsCanReadDviInfo = IsCanReadDviType.ReReadDvi;
                return;
            }            
            _isReadDviInfo = true;
            NotifyBeginRefresh();
            // The restart path in DetectIsContinue takes this same lock from inside this block, on
            // the same thread; C# locks are reentrant, so that nested lock does not deadlock.
            lock (_senderChangedLockObj)
            {
                //获取需要读DVI的发送卡信息
                GetReadSenderCntInfo();
                if (BeginReadSenderDviInfo())
                {
                    return;
                }
            }                
            //读取结束，通知上层
            NotifyRefreshComplete(true);
        }
        /// <summary>
        /// Rebuilds the port list and sender counts from the proxy's equipment table while holding
        /// the table's lock. With no proxy both stay empty, so the run completes at once with empty
        /// results.
        /// </summary>
        private void GetReadSenderCntInfo()
        {
            _readDviCommPortList.Clear();
            _senderCntDic.Clear();
            if (null == this._serverProxy)
            {
                return;
            }
            lock (_serverProxy.EquimentObject)
            {
                EquipmentInfo machine;
                foreach (var commPortName in this._serverProxy.EquipmentTable.Keys)
                {
                    machine = this._serverProxy.EquipmentTable[commPortName];
                    // Only ports whose equipment is a system controller with at least one sender
                    // are read. For example, a controller with EquipTypeCount 3 adds its port with
                    // senders 0, 1 and 2.
                    if(null!= machine && machine.EquipTypeCount > 0 && CustomTransform.IsSystemController(machine.ModuleID))
                    {
                        this._readDviCommPortList.Add(commPortName);
                        this._senderCntDic.Add(commPortName, machine.EquipTypeCount);
                        WriteLogInfo("添加串口："+commPortName + "需要读DVI的发送卡个数为:"+ machine.EquipTypeCount.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Outside a run the change is ignored, since each run reads the table again in
        /// GetReadSenderCntInfo.
        /// </summary>
        private void ServerProxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            if (_isReadDviInfo)
            {
                _curIsCanReadDviInfo = IsCanReadDviType.EquipmentIsChanged;
            }
        }

        /// <summary>
        /// Sets ServerIsExit only during a run, which then ends as failed at its next check.
        /// </summary>
        private void ServerProxy_NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (_isReadDviInfo)
            {
                _curIsCanReadDviInfo = IsCanReadDviType.ServerIsExit;
            }
        }

        /// <summary>
        /// Clears the previous results, then walks ports and senders until one request is sent, and
        /// returns true at that point so the reply carries the chain on. For each sender where
        /// neither the DVI nor the redundancy request could be sent, it records an error DVI entry,
        /// an invalid refresh rate and unknown redundancy states. It returns false when no request
        /// is left pending.
        /// </summary>
        private bool BeginReadSenderDviInfo()
        {
            //先清除上次数据
            this._senderDviStatusDic.Clear();
            this._senderRefreshRateDic.Clear();
            this._redundantStateType.Clear();
            this._redundantStateTypeReal.Clear();
            this._senderVisioninfoDic.Clear();
            this._senderInputSourceDic.Clear();
            this._senderPortLinkDic.Clear();
            this._senderPCBVersionDic.Clear();
            //开始读DVI
            foreach (var commPort in this._senderCntDic.Keys)
            {
                // Zero or negative counts are skipped; GetReadSenderCntInfo already leaves such
                // ports out.
                if(this._senderCntDic[commPort] <= 0)
                {
                    continue;
                }
                // In retry mode, ports that are not in _retrySenders are skipped, and further
                // down, so are sender indexes that are not in that port's list.
                if (_isRetry && !_retrySenders.ContainsKey(commPort))
                {
                    continue;
                }
                for (byte i = 0; i < this._senderCntDic[commPort]; i++)
                {
                    if (_isRetry && !_retrySenders[commPort].Contains(i))
                    {
                        continue;
                    }                    
                    // A false result here has already ended or restarted the read, so this loop
                    // stops.
                    if (!DetectIsContinue())
                    {
                        return true;
                    }
                    // The first request for a new sender announces its start, undoing any
                    // suppression left over from a retry.
                    _isNeedNotifyBeginRead = true;
                    if (this.ReadOneSenderDvi(commPort, i))
                    {
                        return true;
                    }
                    WriteLogInfo("调用接口读串口：" + commPort + "需要读DVI的发送卡个数为:" + i.ToString() + "的DVI信息失败，添加失败状态");
                    AddDVIStatusInfo(commPort, WorkStatusType.Error);
                    AddErrorRefreshRateInfo(commPort, false);
                    // When the DVI request cannot be sent, the sender goes straight to the
                    // redundancy stage, and that stage's reply then leads on to the next sender.
                    if (this.ReadOneSenderRedundantState(commPort, i))
                    {
                        return true;
                    }
                    WriteLogInfo("调用接口读串口：" + commPort + "需要读冗余的发送卡个数为:" + i.ToString() + "的冗余信息失败，添加失败状态");
                    // A null buffer records every port as unknown.
                    byte[] data = null;
                    AddRedundantStateStatusInfo(commPort, i, data);
                }
            }
            return false;
        }
        /// <summary>
        /// Port count of the sender at this index, taken from the module ID of the matching
        /// EquipmentInfoList entry. It decides whether the over-32 redundancy read is needed and
        /// how many unknown entries a failed read records.
        /// </summary>
        private int GetSenderPortCount(string comport, int index)
        {
            if (_serverProxy.EquipmentTable != null)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(comport))
                {
                    List<EquipmentInfo> _enclist = _serverProxy.EquipmentTable[comport].EquipmentInfoList;
                    if (_enclist != null)
                    {
                        if (_enclist.Count > index)
                        {
                            return CustomTransform.GetPortNumber(_enclist[index].ModuleID);
                        }
                    }
                }
            }
            // When there is no table, port or entry, the count defaults to 16 (0x10), which keeps
            // the sender on the single redundancy read because only counts above 16 trigger the
            // over-32 read.
            return 0x10;
        }
        /// <summary>
        /// Resumes the walk after the sender that just finished and sends the next request the same
        /// way BeginReadSenderDviInfo does. True means a request is pending or DetectIsContinue has
        /// ended or restarted the run; false means no sender remains and the caller reports
        /// completion.
        /// </summary>
        private bool ReadNextSenderDvi(string lastCommPort, byte lastSender)
        {
            //读取下一个发送卡的DVI信息，如果已读到最后一个发送卡，则返回false，表示已读取完毕
            int lastIndex = _readDviCommPortList.IndexOf(lastCommPort);
            if(lastIndex < 0 || lastIndex >= _readDviCommPortList.Count)
            {
                WriteLogInfo("不存在需要读DVI信息的发送卡，返回");
                return false;
            }
            string curCommPort = "";
            // Example: ports COM1 with 3 senders and COM2 with 2, last read COM1 sender 2.
            // curSender becomes 3, so COM1's loop ends at once, and COM2 then starts from sender
            // 0.
            byte curSender = (byte)(lastSender + 1);
            for (int i = lastIndex; i < _readDviCommPortList.Count; i++)
            {
                curCommPort = _readDviCommPortList[i];
                if (_isRetry && !_retrySenders.ContainsKey(curCommPort))
                {
                    continue;
                }
                // _senderCntDic and _readDviCommPortList are filled together, so this only skips a
                // port when their sizes differ.
                if(_senderCntDic.Count <= i)
                {
                    //没有需要读取的发送卡
                    continue;
                }
                //如果当前发送卡不是上一个读取的串口，则从0开始，否则从上一个发送卡的下一个发送卡开始
                curSender = i == lastIndex ? curSender : (byte)0;
                for (byte j = curSender; j < this._senderCntDic[curCommPort]; j++)
                {
                    if (_isRetry && !_retrySenders[curCommPort].Contains(j))
                    {
                        continue;
                    }
                    //还没有读取完，读下一个
                    if (!DetectIsContinue())
                    {
                        return true;
                    }
                    _isNeedNotifyBeginRead = true;
                    if (this.ReadOneSenderDvi(curCommPort, j))
                    {
                        return true;
                    }
                    WriteLogInfo("调用接口读串口：" + curCommPort + "需要读DVI的发送卡个数为:" + j.ToString() + "的DVI信息失败，添加失败状态");
                    AddDVIStatusInfo(curCommPort, WorkStatusType.Error);
                    AddErrorRefreshRateInfo(curCommPort, false);
                    if (this.ReadOneSenderRedundantState(curCommPort, j))
                    {
                        return true;
                    }
                    WriteLogInfo("调用接口读串口：" + curCommPort + "需要读冗余的发送卡个数为:" + j.ToString() + "的冗余信息失败，添加失败状态");
                    byte[] data = null;
                    AddRedundantStateStatusInfo(curCommPort, j, data);
                }
            }
            WriteLogInfo("不存在需要读DVI信息的发送卡，返回");
            return false;
        }

        /// <summary>
        /// Checks, under the table lock, that the proxy is registered and that the port still holds
        /// a sender at this index. Every stage calls it before sending, so a stage for a sender
        /// that has left the table reports a failed send instead of addressing it.
        /// </summary>
        private bool DetectServerIsValid(string commPortName, byte senderIndex)
        {
            if (null == this._serverProxy)
            {
                return false;
            }
            lock (_serverProxy.EquimentObject)
            {
                if(!this._serverProxy.IsRegisted 
                    || this._serverProxy.EquipmentTable == null
                    || this._serverProxy.EquipmentTable.Count <= 0 
                   || !this._serverProxy.EquipmentTable.ContainsKey(commPortName)
                   || this._serverProxy.EquipmentTable[commPortName].EquipTypeCount <= senderIndex)
                {
                    return false;
                }
            }      
            return true;
        }
        /// <summary>
        /// Reads the input source, PCB version and port links synchronously, each appending one
        /// entry for this sender, then sends the DVI presence request whose reply drives the chain.
        /// DVI retries resend only the presence request, so these three lists still get one entry
        /// per call here.
        /// </summary>
        private bool ReadOneSenderDvi(string commPort, byte senderIndex)
        {
            if(!DetectServerIsValid(commPort, senderIndex))
            {
                WriteLogInfo("服务无效，退出读发送卡DVI");
                return false;
            }
            WriteLogInfo("准备开始读串口：" + commPort + "，发送卡：" + senderIndex.ToString() + "的DVI信息");
            ReadInputSourceInfo(commPort, senderIndex);
            ReadPCBVersion(commPort, senderIndex);
            ReadSenderLinked(commPort, senderIndex);
            // The DVI request uses the shared begin and completion callbacks; its tag routes the
            // reply inside ReadSenderDviCompleteRequest.
            PackageRequestReadData pack = TGProtocolParser.ReadIsHasDVI(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READSENDERDVITAG, this.ReadSenderDviBeginRequest, this.ReadSenderDviCompleteRequest);
            return this._serverProxy.SendRequestReadData(pack);
        }
        /// <summary>
        /// Reads the active source using a Task only as a signal. The task is created unstarted and
        /// started from the reply callback, so task.Wait(), which has no timeout, returns only once
        /// the callback has run.
        /// </summary>
        private void ReadInputSource(string commPort, byte senderIndex)
        {
            SourceSelectMode source = SourceSelectMode.SOURCE_11;
            Task task = new Task(() => { });
            PackageRequestReadData tick = TGProtocolParser.Sender_ReadActiveSourceType(commPort, senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                {
                    TGProtocolParser.Sender_ParseActiveSourceType((PackageRequestReadData)e.Request, out source);
                    task.Start();
                });
            _serverProxy.SendRequestReadData(tick);
            task.Wait();
            if (!_senderInputSourceDic.ContainsKey(commPort))
            {
                _senderInputSourceDic.Add(commPort, new List<string>());
            }
            _senderInputSourceDic[commPort].Add(source.ToString());
        }
        /// <summary>
        /// Collects the link flags of every port of this sender into one flat list, waiting up to
        /// 30 s for the callback when the accessor accepted the request. An empty list is still
        /// stored when nothing arrives.
        /// </summary>
        private void ReadSenderLinked(string commPort, byte senderIndex)
        {
            SenderPortLinkStatusAccessor pAccessor = new SenderPortLinkStatusAccessor(_serverProxy);
            AutoResetEvent locker = new AutoResetEvent(false);
            List<bool> linkstate = new List<bool>();
            var isOk = pAccessor.GetSenderPortLinkStateByComSenderIndex(commPort, senderIndex, state =>
                {
                    if (state != null && state.Count > 0)
                    {
                        foreach (SenderPortStatus item in state)
                        {
                            foreach (var linklist in item.LinkList)
                            {
                                linkstate.Add(linklist);
                            }
                        }
                    }
                    locker.Set();
                });
            if (isOk)
            {
                locker.WaitOne(30000);
            }
            if (!_senderPortLinkDic.ContainsKey(commPort))
            {
                _senderPortLinkDic.Add(commPort, new List<List<bool>>());
            }
            _senderPortLinkDic[commPort].Add(linkstate);
        }

        /// <summary>
        /// Reads the DVI selection with a 1000 ms request timeout and waits up to 3000 ms for the
        /// reply. The default DVI_0 is stored when the reply is not fully OK or the wait times out,
        /// so every call appends exactly one entry.
        /// </summary>
        private void ReadInputSourceInfo(string commPort, byte senderIndex)
        {
            string FuncTag = "Sender_ReadCurrentSourceType";

            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);

            DviSelectMode source = DviSelectMode.DVI_0;
            PackageRequestReadData tick = TGProtocolParser.ReadDviSelect(commPort, senderIndex, 1000, FuncTag,
                                                                     null,
                                                                     (sender, e) =>
                                                                     {
                                                                         PackageRequestReadData recvTick = (PackageRequestReadData)e.Request;
                                                                         if (recvTick.PackResult == PackageResults.ok &&
                                                                             recvTick.CommResult == CommResults.OK &&
                                                                             recvTick.AckCode == (uint)AckResults.ok)
                                                                         {
                                                                             TGProtocolParser.ParseDviSelect((PackageRequestReadData)e.Request, out source);
                                                                         }
                                                                         locker.Set();
                                                                     });


            // When the send is refused, the event is set here so that the wait below returns at
            // once instead of running until its timeout.
            if (!this._serverProxy.SendRequestReadData(tick))
            {
                locker.Set();
            }

            locker.WaitOne(3000);
            if(!_senderInputSourceDic.ContainsKey(commPort))
            {
                _senderInputSourceDic.Add(commPort, new List<string>());
            }
            _senderInputSourceDic[commPort].Add(source.ToString());
        }
        /// <summary>
        /// Reads the source by building a raw read request and parsing its data with
        /// PraseInputSourceType. Like ReadInputSource, it blocks with no timeout on an unstarted
        /// Task that the callback starts, and it stores SOURCE_11 when the reply is not OK.
        /// </summary>
        private void ReadInputSourceMoreInfo(string commPort, byte senderIndex)
        {
            const uint ProductType = 0x02000022;
            // The constant is split into two 16-bit codes: 0x02000022 >> 16 gives packCode 0x0200,
            // and 0x02000022 & 0xFFFF gives addrCode 0x0022.
            ushort packCode = (ushort)(ProductType >> 16);
            ushort addrCode = (ushort)(ProductType & 0xFFFF);
            SourceSelectMode source = SourceSelectMode.SOURCE_11;
            Task task = new Task(() => { });
            const int _activeSourceTypeTimeOut = 43;
            PackageRequestReadData tick = new PackageRequestReadData(commPort, 0xFE, senderIndex,0,0,0,packCode,addrCode,0,1000,"", _activeSourceTypeTimeOut,
                                                                     null,
                                                                     (sender, e) =>
                                                                     {
                                                                         PackageRequestReadData recvTick = (PackageRequestReadData)e.Request;
                                                                         if (recvTick.PackResult == PackageResults.ok &&
                                                                             recvTick.CommResult == CommResults.OK &&
                                                                             recvTick.AckCode == (uint)AckResults.ok)
                                                                         {
                                                                             byte[] data = recvTick.Data;
                                                                             PraseInputSourceType(data, out source);
                                                                         }
                                                                         task.Start();
                                                                     });
            _serverProxy.SendRequestReadData(tick);
            task.Wait();
            if (!_senderInputSourceDic.ContainsKey(commPort))
            {
                _senderInputSourceDic.Add(commPort, new List<string>());
            }         
            _senderInputSourceDic[commPort].Add(source.ToString());
        }
        /// <summary>
        /// Maps reply data to a source. When the first byte is not 0x5A, the lowest set bit of byte
        /// 43 picks the mode; otherwise byte 1 is matched against a table of codes. Any exception,
        /// for example null data or data shorter than 44 bytes, is logged and gives SOURCE_11.
        /// </summary>
        private void PraseInputSourceType(byte[] data, out SourceSelectMode source)
        {
            try
            {
                source = SourceSelectMode.SOURCE_11;
                if (data[0] != 0x5A)
                {
                    byte temp = data[43];
                    List<SourceSelectMode> souceList = new List<SourceSelectMode>();
                    // The else-if chain tests bits from the lowest up and stops at the first one
                    // that is set, so at most one mode is added. For example, 0x06 has bit 0 clear
                    // and bit 1 set and gives EXSOURCE_A2. With no bit set, source stays
                    // SOURCE_11.
                    if ((temp & 0x01) == 0x01)//A1
                    {
                        souceList.Add(SourceSelectMode.EXSOURCE_A1);
                    }
                    else if ((temp & 0x02) >> 1 == 1)//A2
                    {
                        souceList.Add(SourceSelectMode.EXSOURCE_A2);
                    }
                    else if ((temp & 0x04) >> 2 == 1)//A3
                    {
                        souceList.Add(SourceSelectMode.SOURCE_11);
                    }
                    else if ((temp & 0x08) >> 3 == 1)//A4
                    {
                        souceList.Add(SourceSelectMode.EXSOURCE_A4);
                    }
                    else if ((temp & 0x10) >> 4 == 1)//A5
                    {
                        souceList.Add(SourceSelectMode.EXSOURCE_A5);
                    }
                    else if ((temp & 0x20) >> 5 == 1)//A6
                    {
                        souceList.Add(SourceSelectMode.EXSOURCE_A6);
                    }
                    else if ((temp & 0x40) >> 6 == 1)//A7
                    {
                        souceList.Add(SourceSelectMode.SOURCE_31);
                    }
                    else if ((temp & 0x80) >> 7 == 1)//A8
                    {
                        souceList.Add(SourceSelectMode.SOURCE_14);
                    }
                    if(souceList.Count >0)
                    {
                        source = souceList.First();
                    }
                }
                else
                {
                    // Codes not listed fall back to SOURCE_11; note that 0x01 and 0x5f both give
                    // SOURCE_31.
                    switch (data[1])
                    {
                        case 0x58:
                            source = SourceSelectMode.SOURCE_11;
                            break;
                        case 0x61:
                            source = SourceSelectMode.EXSOURCE_A3;
                            break;
                        case 0x05:
                            source = SourceSelectMode.EXSOURCE_A5;
                            break;
                        case 0x01:
                            source = SourceSelectMode.SOURCE_31;
                            break;
                        case 0x5f:
                            source = SourceSelectMode.SOURCE_31;
                            break;
                        case 0x5A:
                            source = SourceSelectMode.SOURCE_14;
                            break;
                        case 0x3F:
                            source = SourceSelectMode.EXSOURCE_A8;
                            break;
                        default:
                            source = SourceSelectMode.SOURCE_11;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                source = SourceSelectMode.SOURCE_11;
            }
        }
        /// <summary>
        /// Reads the extended device type and stores the value derived by
        /// Sender_ParseDeviceExtendType. 0 is stored when the reply is not OK, when the send is
        /// refused, or when the wait of three command timeouts runs out.
        /// </summary>
        private void ReadPCBVersion(string commPort, byte senderIndex)
        {
            int version = 0;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestReadData req = TGProtocolParser.ReadDeviceExtendType(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
            {
                Sender_ParseDeviceExtendType((PackageRequestReadData)e.Request, out version);
                locker.Set();
            });

            if (!this._serverProxy.SendRequestReadData(req))
            {
                locker.Set();
            }

            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 3);
            if (!_senderPCBVersionDic.ContainsKey(commPort))
            {
                _senderPCBVersionDic.Add(commPort, new List<int>());
            }
            _senderPCBVersionDic[commPort].Add(version);


        }

        /// <summary>
        /// Sends the refresh-rate request, which is only made for a sender whose DVI status is OK.
        /// Returns false when the server check or the send fails, and the caller then records an
        /// invalid rate.
        /// </summary>
        private bool ReadOneSenderRefreshRate(string commPort, byte senderIndex)
        {
            if (!DetectServerIsValid(commPort, senderIndex))
            {
                WriteLogInfo("服务无效，退出读发送卡刷新率");
                return false;
            }
            WriteLogInfo("准备开始读串口：" + commPort + "，发送卡：" + senderIndex.ToString() + "的刷新率信息");
            PackageRequestReadData pack = TGProtocolParser.ReadDVI0FieldRate(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READSENDERREFRESHTAG, this.ReadSenderDviBeginRequest, this.ReadSenderDviCompleteRequest);
            return this._serverProxy.SendRequestReadData(pack);
        }
        
        /// <summary>
        /// Starts the version read for one sender. The result arrives in ReadVisionCallBack, which
        /// sets _autoResetEvent, the event the completion handler waits on.
        /// </summary>
        private void ReadOneSenderVersion(string commPort, byte senderIndex, ILCTServerBaseProxy serverProxy)
        {
            //先判断sendProxy的有效性
            if(!DetectServerIsValid(commPort, senderIndex))
            {
                WriteLogInfo("服务无效，退出读发送卡版本信息");
                // Sets the event here so the waiting completion handler is released even though no
                // version read starts.
                _autoResetEvent.Set();
                return;
            }
            WriteLogInfo("准备开始读串口：" + commPort + "，发送卡：" + senderIndex.ToString() + "的版本信息");
            HWVersionInfoRead readVis = new HWVersionInfoRead(serverProxy);
            readVis.ReadVersionResEvent += new HWVersionInfoRead.ReadInfoEventHandler(ReadVisionCallBack);
            readVis.GetSenderBySenderIndex(commPort, senderIndex);
        }
        /// <summary>
        /// Stores only the first VersionItem under the callback's port. It sets the event on
        /// failure as well, so the waiting handler always continues.
        /// </summary>
        private void ReadVisionCallBack(SenderInfo senderInfo, VersionCont version)
        {
            if (version != null && version.VersionList != null && version.VersionList.Count > 0)
            {
                if (!_senderVisioninfoDic.ContainsKey(senderInfo.PortName))
                {
                    _senderVisioninfoDic.Add(senderInfo.PortName, new List<VersionItem>());
                }
                // Entries are appended, so a sender's position in this list equals its sender
                // index only when no earlier version read on the same port failed.
                _senderVisioninfoDic[senderInfo.PortName].Add(version.VersionList[0]);
            }
            else
            {
                WriteLogInfo("此发送卡的版本信息读取失败");
            }
            _autoResetEvent.Set();

        }
        /// <summary>
        /// Sends the first redundancy read. Its reply is handled under READREDUNDANTSTATE, which
        /// may be followed by the over-32 read. False means nothing was sent, and the caller then
        /// records unknown states.
        /// </summary>
        private bool ReadOneSenderRedundantState(string commPort, byte senderIndex)
        {
            if (!DetectServerIsValid(commPort, senderIndex))
            {
                WriteLogInfo("服务无效，退出读发送卡刷新率");
                return false;
            }
            WriteLogInfo("准备开始读串口：" + commPort + "，发送卡：" + senderIndex.ToString() + "的刷新率信息");
            PackageRequestReadData pack = TGProtocolParser.ReadSender_RedundantStateSpaceAllData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READREDUNDANTSTATE, ReadSenderDviBeginRequest, ReadSenderDviCompleteRequest);
            return this._serverProxy.SendRequestReadData(pack);
        }
        /// <summary>
        /// Second redundancy read, for senders with more than 16 ports. Its reply fills port keys
        /// 16 to 31 through AddRedundant32StateStatusInfo.
        /// </summary>
        private bool ReadOneSenderOver32RedundantState(string commPort, byte senderIndex)
        {
            if (!DetectServerIsValid(commPort, senderIndex))
            {
                WriteLogInfo("服务无效，退出读发送卡刷新率");
                return false;
            }
            WriteLogInfo("准备开始读串口：" + commPort + "，发送卡：" + senderIndex.ToString() + "的刷新率信息");
            PackageRequestReadData pack = TGProtocolParser.ReadSender_RedundantStateOver32SpaceAllData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READREDUNDANTSTATE32, ReadSenderDviBeginRequest, ReadSenderDviCompleteRequest);
            return this._serverProxy.SendRequestReadData(pack);
        }
        /// <summary>
        /// Raises the begin event that matches the tag, but only while _isNeedNotifyBeginRead is
        /// set, so retries stay silent. Over-32 redundancy requests and controller-model requests
        /// raise no begin event.
        /// </summary>
        private void ReadSenderDviBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (e.Request.Tag == READSENDERDVITAG)
            {
                WriteLogInfo("开始读读串口：" + e.Request.PortName + "，发送卡：" + e.Request.DesAddr.ToString() + "的DVI信息");
                if (_isNeedNotifyBeginRead)
                {
                    if (this.BeginReadOneSenderDviEvent != null)
                    {
                        this.BeginReadOneSenderDviEvent.Invoke(sender, e);
                    }
                }
            }
            else if (e.Request.Tag == READSENDERREFRESHTAG)
            {
                WriteLogInfo("开始读读串口：" + e.Request.PortName + "，发送卡：" + e.Request.DesAddr.ToString() + "的刷新率");
                if (_isNeedNotifyBeginRead)
                {
                    if (this.BeginReadOneSenderRefreshReteEvent != null)
                    {
                        this.BeginReadOneSenderRefreshReteEvent.Invoke(sender, e);
                    }
                }
            }
            else if (e.Request.Tag == READREDUNDANTSTATE)
            {
                WriteLogInfo("开始读读串口：" + e.Request.PortName + "，发送卡：" + e.Request.DesAddr.ToString() + "的刷新率");
                if (_isNeedNotifyBeginRead)
                {
                    if (this.BeginReadOneSenderRedundantStateEvent != null)
                    {
                        this.BeginReadOneSenderRedundantStateEvent.Invoke(sender, e);
                    }
                }
            }
        }
        /// <summary>
        /// Completion callback for the chained stage requests. It wraps the reply in a
        /// RequestParamCmd and hands it to the base handler's OnCmd instead of processing it here.
        /// </summary>
        private void ReadSenderDviCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            OnCmd(new RequestParamCmd(new RequestParam()
            {
                Sender = sender,
                EventArgs = e
            }, this));
        } 

        /// <summary>
        /// Handles one reply and sends the next request of the chain. It parses the reply by tag,
        /// stops if DetectIsContinue ends or restarts the run, retries failed stages, and records
        /// the results. It then sends the next stage for the same sender, or moves to the next
        /// sender via ReadNextSenderDvi and reports completion when none remains. Each branch
        /// returns right after a successful send and otherwise falls through to the next step.
        /// </summary>
        private void ReadSenderDviCompleteRequest(object state)
        {
            RequestParam param = state as RequestParam;
            CompletePackageRequestEventArgs e = param.EventArgs;
            #region Tag读取版本信息
            if (e.Request.Tag != READSENDERDVITAG && e.Request.Tag != READSENDERREFRESHTAG
                && e.Request.Tag != READREDUNDANTSTATE && e.Request.Tag != READSendreCardVision && e.Request.Tag != READREDUNDANTSTATE32)
            {
                return;
            }
            #endregion
            bool isSuccess = false;
            WorkStatusType status = WorkStatusType.Error;
            // If a redundancy read fails, null replaces this all-zero buffer. Null makes the add
            // methods record every port as unknown instead of parsing zeros. Both redundancy
            // branches set null.
            byte[] _redundantState = new byte[256];
            // A reply counts only when the pack, communication and acknowledgement results are all
            // OK. Otherwise isSuccess stays false and the stage below may retry.
            if (e.Request.PackResult == PackageResults.ok && 
                e.Request.CommResult == CommResults.OK && 
                e.Request.AckCode == (uint)AckResults.ok)
            {
                PackageRequestReadData recvTick = (PackageRequestReadData)e.Request;
                if (e.Request.Tag == READSENDERDVITAG)
                {
                    if (this.ParseDVIPackData(recvTick, out status))
                    {
                        isSuccess = true;
                        WriteLogInfo("读到的是否连接DVI解析成功");
                    }
                    else
                    {
                        WriteLogInfo("读到的是否连接DVI解析错误");
                    }
                }
                else if (e.Request.Tag == READSENDERREFRESHTAG)
                {
                    if (this.ParseRefreshRatePackData(recvTick))
                    {
                        isSuccess = true;
                        WriteLogInfo("读到的DVI刷新率解析成功");
                    }
                    else
                    {
                        WriteLogInfo("读到的DVI刷新率解析错误");
                    }
                }
                else if(e.Request.Tag == READREDUNDANTSTATE)
                {
                    if(this.ParseRedundantStatePackData(recvTick, out _redundantState))
                    {
                        isSuccess = true;
                        WriteLogInfo("读到的是否连接冗余解析成功");
                    }
                    else
                    {
                        WriteLogInfo("读到的是否连接冗余解析错误");
                    }
                }
                else if(e.Request.Tag == READREDUNDANTSTATE32)
                {
                    if(this.ParseRedundant32StatePackData(recvTick, out _redundantState))
                    {
                        isSuccess = true;
                        WriteLogInfo("读到的是否连接冗余解析成功");
                    }
                    else
                    {
                        WriteLogInfo("读到的是否连接冗余解析错误");
                    }
                }
            }
            else
            {
                if(e.Request.Tag == READREDUNDANTSTATE || e.Request.Tag == READREDUNDANTSTATE32)
                {
                    _redundantState = null;
                }
                WriteLogInfo("读发送卡的DVI信息失败XXXXXXXXX:" +
                    "Tag为：" +  e.Request.Tag 
                    +" -- PackResult:" + e.Request.PackResult.ToString()
                    + " -- CommResult:" + e.Request.CommResult.ToString()
                    + " -- AckCode:" + ((AckResults)e.Request.AckCode).ToString());
            }

            // Checked after parsing, so that a pending stop or restart takes effect before any
            // result of the old run is recorded.
            if (!DetectIsContinue())
            {
                return;
            }
            #region IsHasDVI
            if (e.Request.Tag == READSENDERDVITAG) //DVI状态
            {
                if (!isSuccess)
                {
                    // Example: the first failure, with the counter at 0, resends and sets it to 1;
                    // the second sets it to 2; the third failure finds 2, which is not below 2,
                    // and records Error with an invalid rate.
                    if (_curReadDviTimes < MaxReadSenderDviTimes)
                    {
                        _isNeedNotifyBeginRead = false;
                        _curReadDviTimes++;
                        WriteLogInfo("第" + this._curReadDviTimes.ToString() + "次从正常地址重复读发送卡DVI信号");
                        if (DetectServerIsValid(e.Request.PortName, e.Request.DesAddr)
                            && this._serverProxy.SendRequestReadData(TGProtocolParser.ReadIsHasDVI(e.Request.PortName, e.Request.DesAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READSENDERDVITAG, this.ReadSenderDviBeginRequest, this.ReadSenderDviCompleteRequest)))
                        {
                            return;
                        }
                    }                    
                    // After the retries, or when a retry could not be sent, the sender is marked
                    // Error with an invalid refresh rate. The code below then moves to the
                    // controller-model read without reading the version.
                    AddDVIStatusInfo(e.Request.PortName, WorkStatusType.Error);
                    AddErrorRefreshRateInfo(e.Request.PortName, false);
                    NotifyCompleteReadOneDVI(param.Sender, e);
                }
                else
                {
                    AddDVIStatusInfo(e.Request.PortName, status);
                    NotifyCompleteReadOneDVI(param.Sender, e);
                    // Only OK goes on to the refresh-rate read. Normal, and also a refresh request
                    // that could not be sent, record an invalid rate and read the version here
                    // instead.
                    if (status == WorkStatusType.OK)
                    {
                        _isNeedNotifyBeginRead = true;
                        _curReadDviTimes = 0;
                        if (this.ReadOneSenderRefreshRate(e.Request.PortName, e.Request.DesAddr))
                        {
                            return;
                        }
                    }
                    AddErrorRefreshRateInfo(e.Request.PortName, false);
                    ReadOneSenderVersion(e.Request.PortName, e.Request.DesAddr, this._serverProxy);
                    // Blocks until ReadVisionCallBack or the invalid-server path sets the event,
                    // so the version is stored before the controller-model request goes out below.
                    _autoResetEvent.WaitOne();
                }
                #endregion
            }
            else if (e.Request.Tag == READSENDERREFRESHTAG)  
            {
                if (!isSuccess)
                {
                    // Retries use the same shared counter, which was reset to 0 when DVI came back
                    // OK.
                    if (_curReadDviTimes < MaxReadSenderDviTimes)
                    {
                        _isNeedNotifyBeginRead = false;
                        _curReadDviTimes++;
                        WriteLogInfo("第" + this._curReadDviTimes.ToString() + "次从正常地址重复读发送卡的刷新率信息");
                        if (this.ReadOneSenderRefreshRate(e.Request.PortName, e.Request.DesAddr))
                        {
                            return;
                        }
                    }                    
                    // A refresh rate that still fails after its retries is recorded as invalid,
                    // and the version read is skipped.
                    AddErrorRefreshRateInfo(e.Request.PortName, false);
                    NotifyCompleteReadOneRefreshRate(param.Sender, e);
                }
                else
                {
                    NotifyCompleteReadOneRefreshRate(param.Sender, e);
                    ReadOneSenderVersion(e.Request.PortName, e.Request.DesAddr, this._serverProxy);
                    _autoResetEvent.WaitOne();
                }
                #region 读取版本信息
            }
            else if (e.Request.Tag == READSendreCardVision)
            {
                // The model reply goes to the version item at DesAddr when the port's list is long
                // enough, and otherwise to the first item. For example, with items only for
                // senders 0 and 2, the model of sender 2 finds Count 2, which is not above 2, and
                // goes to item 0. Nothing is written when the list is empty.
                if (!_senderVisioninfoDic.ContainsKey(e.Request.PortName))
                {
                    _senderVisioninfoDic.Add(e.Request.PortName, new List<VersionItem>());
                }
                if (_senderVisioninfoDic[e.Request.PortName] != null && _senderVisioninfoDic[e.Request.PortName].Count > 0)
                {
                    int model;
                    TGProtocolParser.ParseControllerModelId((PackageRequestReadData)e.Request, out model);
                    if (_senderVisioninfoDic[e.Request.PortName].Count > e.Request.DesAddr)
                    {
                        _senderVisioninfoDic[e.Request.PortName][e.Request.DesAddr].ScardModuleId = model.ToString();
                    }
                    else
                    {
                        _senderVisioninfoDic[e.Request.PortName][0].ScardModuleId = model.ToString();
                    }
                }

                // The redundancy stage starts with a fresh counter and announces its start. If its
                // request cannot be sent, unknown states are recorded and the code below moves to
                // the next sender.
                _isNeedNotifyBeginRead = true;
                _curReadDviTimes = 0;
                if (this.ReadOneSenderRedundantState(e.Request.PortName, e.Request.DesAddr))
                {
                    return;
                }
                else
                {
                    AddRedundantStateStatusInfo(e.Request.PortName, e.Request.DesAddr, null);
                }
            }
            #endregion
            else if (e.Request.Tag == READREDUNDANTSTATE) 
            {
                // Here retry and record share one condition. After the last failed retry, or when
                // a resend fails, the state is recorded from whatever _redundantState holds.
                if (!isSuccess && _curReadDviTimes < MaxReadSenderDviTimes)
                {
                    _isNeedNotifyBeginRead = false;
                    _curReadDviTimes++;
                    WriteLogInfo("第" + this._curReadDviTimes.ToString() + "次从正常地址重复读发送卡冗余状态");
                    if (this.ReadOneSenderRedundantState(e.Request.PortName, e.Request.DesAddr))
                    {
                        return;
                    }
                }
                AddRedundantStateStatusInfo(e.Request.PortName, e.Request.DesAddr, _redundantState);
                // Senders with more than 16 ports need the over-32 read, and its completion event
                // then comes from that stage. If that send fails, the code below goes to the next
                // sender without raising the completion event for this one.
                if (GetSenderPortCount(e.Request.PortName, e.Request.DesAddr) > 16)
                {
                    if (this.ReadOneSenderOver32RedundantState(e.Request.PortName, e.Request.DesAddr))
                    {
                        return;
                    }
                }
                else
                {
                    NotifyCompleteReadOneRedundantState(param.Sender, e);
                }
            }
            else if (e.Request.Tag == READREDUNDANTSTATE32)
            {
                if (!isSuccess)
                {
                    if (_curReadDviTimes < MaxReadSenderDviTimes)
                    {
                        _isNeedNotifyBeginRead = false;
                        _curReadDviTimes++;
                        WriteLogInfo("第" + this._curReadDviTimes.ToString() + "次从正常地址重复读发送卡冗余状态");
                        if (this.ReadOneSenderOver32RedundantState(e.Request.PortName, e.Request.DesAddr))
                        {
                            return;
                        }
                    }
                }
                // The over-32 data is recorded whether or not the read succeeded, merging into the
                // entry that the first redundancy read created.
                AddRedundant32StateStatusInfo(e.Request.PortName, e.Request.DesAddr, _redundantState);
                NotifyCompleteReadOneRedundantState(param.Sender, e);
            }
            #region 读取控制器
            // After the DVI or refresh stage, the controller model is read next. Its reply comes
            // back through the same handler with tag READSendreCardVision. Only the redundancy
            // stages, and a model stage whose redundancy request failed, move on to the next sender.
            if (e.Request.Tag != READREDUNDANTSTATE && e.Request.Tag != READREDUNDANTSTATE32 && e.Request.Tag != READSendreCardVision)
            {
                PackageRequestReadData req = TGProtocolParser.ReadControllerModelId(e.Request.PortName, e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READSendreCardVision,
                                    null,
                                    ReadSenderDviCompleteRequest);

                // If the model request cannot be sent, the chain skips to redundancy. If that send
                // also fails, it records unknown states and goes directly to the next sender,
                // reporting completion when none remains.
                if (!this._serverProxy.SendRequestReadData(req))
                {
                    _isNeedNotifyBeginRead = true;
                    _curReadDviTimes = 0;
                    if (!this.ReadOneSenderRedundantState(e.Request.PortName, e.Request.DesAddr))
                    {
                        AddRedundantStateStatusInfo(e.Request.PortName, e.Request.DesAddr, null);
                        if (!this.ReadNextSenderDvi(e.Request.PortName, e.Request.DesAddr))
                        {
                            NotifyRefreshComplete(true);
                        }
                    }
                }
            }
                #endregion
            else
            {
                // Reached after the redundancy stages, and after a model stage whose redundancy
                // send failed; the counter and the begin flag are reset for the next sender.
                _isNeedNotifyBeginRead = true;
                _curReadDviTimes = 0;
                if (!this.ReadNextSenderDvi(e.Request.PortName, e.Request.DesAddr))
                {
                    //读取结束，通知上层
                    WriteLogInfo("不存在需要读DVI信息、刷新率和冗余状态的发送卡，通知完成事件");
                    NotifyRefreshComplete(true);
                }
            }
        }
        
        /// <summary>
        /// Maps a parsed DVI-presence reply to a status: present gives OK and absent gives Normal.
        /// A parse failure returns false and leaves Error.
        /// </summary>
        private bool ParseDVIPackData(PackageRequestReadData pack, out WorkStatusType status)
        {
            status = WorkStatusType.Error;
            bool isHasDVI = false;
            if (TGProtocolParser.ParseIsHasDVI(pack, out isHasDVI))
            {
                if(isHasDVI)
                {
                    status = WorkStatusType.OK;
                }
                else
                {
                    status = WorkStatusType.Normal;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Thin wrappers that pass on the parser's result and buffer for the first redundancy reply
        /// and the over-32 redundancy reply.
        /// </summary>
        private bool ParseRedundantStatePackData(PackageRequestReadData pack, out byte[] status)
        {
            status = null;
            if(TGProtocolParser.ParseSender_RedundantStateSpaceAllData(pack, out status))
            {
                return true;
            }
            return false;
        }
        private bool ParseRedundant32StatePackData(PackageRequestReadData pack, out byte[] status)
        {
            status = null;
            if(TGProtocolParser.ParseSender_RedundantStateOver32SpaceAllData(pack, out status))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Stores one valid rate for each parsed reply. A value of 0 or below stores 0 instead of
        /// dividing.
        /// </summary>
        private bool ParseRefreshRatePackData(PackageRequestReadData pack)
        {
            int value = 0;
            if (TGProtocolParser.ParseDVI0FieldRate(pack, out value))
            {
                if(!this._senderRefreshRateDic.ContainsKey(pack.PortName))
                {
                    this._senderRefreshRateDic.Add(pack.PortName, new List<ValueInfo>());
                }
                ValueInfo info = new ValueInfo();
                info.IsValid = true;
                if(value <= 0)
                {
                    info.Value = 0.0f;
                }
                else
                {
                    // The division is done in integers before the float conversion, then truncated
                    // again; for example, a value of 16667 gives 1000000 / 16667 = 59.
                    float temp = (1000 * 1000) / value;
                    info.Value = (int)temp;
                }
                this._senderRefreshRateDic[pack.PortName].Add(info);                
                return true;
            }
            return false;
        }
        /// <summary>
        /// Appends one status for each sender read, creating the port's list the first time it is
        /// used.
        /// </summary>
        private void AddDVIStatusInfo(string commPort, WorkStatusType status)
        {
            if(!this._senderDviStatusDic.ContainsKey(commPort))
            {
                this._senderDviStatusDic.Add(commPort, new List<WorkStatusType>());
            }
            this._senderDviStatusDic[commPort].Add(status);
        }

        /// <summary>
        /// Records the over-32 redundancy result for ports 16 to 31 and merges it, key by key, into
        /// this sender's entry, overwriting keys that are already present. Exceptions, for example
        /// from a buffer too short to hold index 524, are logged, and nothing further is merged.
        /// </summary>
        private void AddRedundant32StateStatusInfo(string commPort, byte senderIndex, byte[] data)
        {
            try
            {
                SenderRedundantStateInfo stateInfo = new SenderRedundantStateInfo();
                SenderRedundantStateInfo realStateInfo = new SenderRedundantStateInfo();
                SerializableDictionary<int, SenderRedundantStateInfo> _senderDicInfo = new SerializableDictionary<int, SenderRedundantStateInfo>();
                SerializableDictionary<int, SenderRedundantStateInfo> _realSenderDicInfo = new SerializableDictionary<int, SenderRedundantStateInfo>();
                stateInfo.CommPort = commPort;
                stateInfo.SenderIndex = senderIndex;
                realStateInfo.CommPort = commPort;
                realStateInfo.SenderIndex = senderIndex;
                if (data != null)
                {
                    GetRedundant32StateData(data, stateInfo);
                    GetRealRedundant32StateData(data, realStateInfo);
                }
                else
                {
                    // With no data, every port from 0 up to the port count is set to Unknown, so
                    // the merge below also overwrites the first 16 ports' states; for example, a
                    // 32-port sender gets keys 0 to 31 set to Unknown.
                    int portCount = GetSenderPortCount(commPort, senderIndex);
                    for (int portIndex = 0; portIndex < portCount; portIndex++)
                    {
                        stateInfo.RedundantStateTypeList.Add(portIndex, RedundantStateType.Unknown);
                    }
                    for (int portIndex = 0; portIndex < portCount; portIndex++)
                    {
                        realStateInfo.RedundantStateTypeList.Add(portIndex, RedundantStateType.Unknown);
                    }
                }
                _senderDicInfo.Add(senderIndex, stateInfo);
                _realSenderDicInfo.Add(senderIndex, realStateInfo);
                // A new port or sender index takes the new entry as it is. An existing entry,
                // normally one created by the first redundancy read, is updated key by key.
                if (!_redundantStateType.ContainsKey(commPort))
                {
                    _redundantStateType.Add(commPort, _senderDicInfo);
                }
                else if (!_redundantStateType[commPort].ContainsKey(senderIndex))
                {
                    _redundantStateType[commPort].Add(senderIndex, stateInfo);
                }
                else
                {
                    _redundantStateType[commPort][senderIndex].CommPort = stateInfo.CommPort;
                    _redundantStateType[commPort][senderIndex].SenderIndex = stateInfo.SenderIndex;
                    foreach (var item in stateInfo.RedundantStateTypeList)
                    {
                        if (_redundantStateType[commPort][senderIndex].RedundantStateTypeList.ContainsKey(item.Key))
                        {
                            _redundantStateType[commPort][senderIndex].RedundantStateTypeList[item.Key] = item.Value;
                        }
                        else
                        {
                            _redundantStateType[commPort][senderIndex].RedundantStateTypeList.Add(item.Key, item.Value);
                        }
                    }
                }
                if (!_redundantStateTypeReal.ContainsKey(commPort))
                {
                    _redundantStateTypeReal.Add(commPort, _realSenderDicInfo);
                }
                else if (!_redundantStateTypeReal[commPort].ContainsKey(senderIndex))
                {
                    _redundantStateTypeReal[commPort].Add(senderIndex, realStateInfo);
                }
                else
                {
                    _redundantStateTypeReal[commPort][senderIndex].CommPort = realStateInfo.CommPort;
                    _redundantStateTypeReal[commPort][senderIndex].SenderIndex = realStateInfo.SenderIndex;
                    foreach (var item in realStateInfo.RedundantStateTypeList)
                    {
                        if (_redundantStateTypeReal[commPort][senderIndex].RedundantStateTypeList.ContainsKey(item.Key))
                        {
                            _redundantStateTypeReal[commPort][senderIndex].RedundantStateTypeList[item.Key] = item.Value;
                        }
                        else
                        {
                            _redundantStateTypeReal[commPort][senderIndex].RedundantStateTypeList.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }
        /// <summary>
        /// Records the first redundancy read for a sender. It parses the state bytes into the two
        /// state maps, or, when data is null, marks as many ports Unknown as GetSenderPortCount
        /// reports, then stores or merges both maps under port and sender index.
        /// </summary>
        private void AddRedundantStateStatusInfo(string commPort, byte senderIndex, byte[] data)
        {
            SenderRedundantStateInfo stateInfo = new SenderRedundantStateInfo();
            SenderRedundantStateInfo realStateInfo = new SenderRedundantStateInfo();
            SerializableDictionary<int, SenderRedundantStateInfo> _senderDicInfo = new SerializableDictionary<int, SenderRedundantStateInfo>();
            SerializableDictionary<int, SenderRedundantStateInfo> _realSenderDicInfo = new SerializableDictionary<int, SenderRedundantStateInfo>();
            stateInfo.CommPort = commPort;
            stateInfo.SenderIndex = senderIndex;
            realStateInfo.CommPort = commPort;
            realStateInfo.SenderIndex = senderIndex;
            if (data != null)
            {
                GetRedundantStateData(data, stateInfo);
                GetRealRedundantStateData(data, realStateInfo);
            }
            else
            {
                int portCount = GetSenderPortCount(commPort, senderIndex);
                for (int portIndex = 0; portIndex < portCount; portIndex++)
                {
                    stateInfo.RedundantStateTypeList.Add(portIndex, RedundantStateType.Unknown);
                }
                for (int portIndex = 0; portIndex < portCount; portIndex++)
                {
                    realStateInfo.RedundantStateTypeList.Add(portIndex, RedundantStateType.Unknown);
                }
            }
            _senderDicInfo.Add(senderIndex, stateInfo);
            _realSenderDicInfo.Add(senderIndex, realStateInfo);
            if (!_redundantStateType.ContainsKey(commPort))
            {
                _redundantStateType.Add(commPort, _senderDicInfo);
            }
            else if (!_redundantStateType[commPort].ContainsKey(senderIndex))
            {
                _redundantStateType[commPort].Add(senderIndex, stateInfo);
            }
            else
            {
                _redundantStateType[commPort][senderIndex].CommPort = stateInfo.CommPort;
                _redundantStateType[commPort][senderIndex].SenderIndex = stateInfo.SenderIndex;
                // The merge indexes from 0 to Count-1, which matches the keys built above, because
                // both the parsers and the unknown loop number the ports contiguously from 0.
                for (int index = 0; index < stateInfo.RedundantStateTypeList.Count; index++)
                {
                    _redundantStateType[commPort][senderIndex].RedundantStateTypeList[index] = stateInfo.RedundantStateTypeList[index];
                }
            }

            if (!_redundantStateTypeReal.ContainsKey(commPort))
            {
                _redundantStateTypeReal.Add(commPort, _realSenderDicInfo);
            }
            else if (!_redundantStateTypeReal[commPort].ContainsKey(senderIndex))
            {
                _redundantStateTypeReal[commPort].Add(senderIndex, realStateInfo);
            }
            else
            {
                _redundantStateTypeReal[commPort][senderIndex].CommPort = realStateInfo.CommPort;
                _redundantStateTypeReal[commPort][senderIndex].SenderIndex = realStateInfo.SenderIndex;
                for (int index = 0; index < realStateInfo.RedundantStateTypeList.Count; index++)
                {
                    _redundantStateTypeReal[commPort][senderIndex].RedundantStateTypeList[index] = realStateInfo.RedundantStateTypeList[index];
                }
            }
        }
        /// <summary>
        /// Builds the real states for ports 16 to 31 from the two-bit fields alone: port 16+i takes
        /// its field from byte 512 + 4*(i/4).
        /// </summary>
        private static void GetRealRedundant32StateData(byte[] data, SenderRedundantStateInfo stateInfo)
        {
            int redundantStateDataIndex = 64;
            int senderLostStateDataIndex = 1024 / 2;
            int senderMixedStateDataIndex = 0;
            byte senderLostOneState = data[senderLostStateDataIndex];
            byte senderMixedState = data[senderMixedStateDataIndex];
            for (int i = 0; i < 16; i++)
            {
                int senderLostIndex = i / 4;
                senderLostOneState = data[senderLostIndex * 4 + senderLostStateDataIndex];
                senderMixedState = data[senderLostIndex * 4 + senderMixedStateDataIndex];
                int selectData = i + 16;
                GetRealOnePortState(data[i + redundantStateDataIndex], selectData, stateInfo, senderLostOneState);
            }
        }
        /// <summary>
        /// Builds the full states for ports 16 to 31. For port 16+i, the port byte is data[64+i],
        /// the two-bit field byte is data[512 + 4*(i/4)] and the bit byte is data[4*(i/4)]; for i =
        /// 5 that means bytes 69, 516 and 4, under key 21.
        /// </summary>
        private static void GetRedundant32StateData(byte[] data, SenderRedundantStateInfo stateInfo)
        {
            int redundantStateDataIndex = 64;
            int senderLostStateDataIndex = 512;
            int senderMixedStateDataIndex = 0;
            byte senderLostOneState = data[senderLostStateDataIndex];
            byte senderMixedState = data[senderMixedStateDataIndex];
            for (int i = 0; i < 16; i++)
            {
                int senderLostIndex = i / 4;
                senderLostOneState = data[senderLostIndex * 4 + senderLostStateDataIndex];
                senderMixedState = data[senderLostIndex * 4 + senderMixedStateDataIndex];
                int selectData = i + 16;
                GetOnePortState(data[i + redundantStateDataIndex], selectData, stateInfo, senderLostOneState, senderMixedState);
            }

        }
        /// <summary>
        /// Builds the real states for the first read. Each 8-byte block k yields ports 4k to 4k+3
        /// from its first four bytes, all judged by byte 8k+6; the tempValue check skips the odd
        /// 4-byte halves.
        /// </summary>
        private static void GetRealRedundantStateData(byte[] data, SenderRedundantStateInfo stateInfo)
        {
            int redundantStateSpace = 4;

            byte stateData1 = data[6];
            byte stateData2 = data[7];

            for (int index = 0; index < data.Length; index++)
            {
                int tempValue = index / redundantStateSpace;
                if (tempValue % 2 == 0)
                {
                    stateData1 = data[tempValue * redundantStateSpace + redundantStateSpace + 2];
                    stateData2 = data[tempValue * redundantStateSpace + redundantStateSpace + 3];
                    int portIndex = index / (redundantStateSpace * 2) * redundantStateSpace + index % (redundantStateSpace * 2);
                    GetRealOnePortState(data[index], portIndex, stateInfo, stateData1);
                }
            }
        }

        /// <summary>
        /// Builds the full states for the first read, using the same layout as the real variant: in
        /// block k, bytes 8k to 8k+3 are the port bytes, byte 8k+6 holds the two-bit fields and
        /// byte 8k+7 holds one bit per port.
        /// </summary>
        private static void GetRedundantStateData(byte[] data, SenderRedundantStateInfo stateInfo)
        {
            int redundantStateSpace = 4;

            byte stateData1 = data[6];
            byte stateData2 = data[7];

            for(int index = 0;index < data.Length;index++)
            {
                int tempValue = index / redundantStateSpace;
                if(tempValue % 2 == 0)
                {
                    stateData1 = data[tempValue * redundantStateSpace + redundantStateSpace + 2];
                    stateData2 = data[tempValue * redundantStateSpace + redundantStateSpace + 3];
                    // Example: index 9 falls in block 1 (tempValue 2), reads bytes 14 and 15, and
                    // gives portIndex 9/8*4 + 9%8 = 5.
                    int portIndex = index / (redundantStateSpace * 2) * redundantStateSpace + index % (redundantStateSpace * 2);
                    GetOnePortState(data[index], portIndex, stateInfo, stateData1, stateData2);
                }
            }
        }
        /// <summary>
        /// Real state of one port: Error when its two-bit field in redundanData equals binary 10,
        /// otherwise OK; the port byte is not used. An existing key is never replaced, so the first
        /// result for a port wins.
        /// </summary>
        private static void GetRealOnePortState(byte data, int selectIndex, SenderRedundantStateInfo stateInfo, byte redundanData)
        {
            // Reduces the port index modulo 4 to pick its field; for example, port 21 gives 1 and
            // so uses the field at bits 2-3.
            int tempIndex = selectIndex;
            if (selectIndex > 3)
            {
                tempIndex = selectIndex - 4;
                while (tempIndex > 3)
                {
                    tempIndex = tempIndex - 4;
                }
            }
            int senderLostOneVar = tempIndex * 2;
            if ((redundanData & (0x03 << senderLostOneVar)) == (0x02 << senderLostOneVar))
            {
                if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                {
                    stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.Error);
                }
            }
            else
            {
                if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                {
                    stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.OK);
                }
            }
        }
        /// <summary>
        /// Full state of one port, from three inputs: its port byte, its two-bit field in
        /// redundanData, and its bit in stateData (bit tempIndex). As in the real variant, an
        /// existing key is kept.
        /// </summary>
        private static void GetOnePortState(byte data, int selectIndex, SenderRedundantStateInfo stateInfo, byte redundanData, byte stateData)
        {
            int tempIndex = selectIndex;
            if (selectIndex > 3)
            {
                tempIndex = selectIndex - 4;
                while (tempIndex > 3)
                {
                    tempIndex = tempIndex - 4;
                }
            }
            int senderLostOneVar = tempIndex * 2;
            // When bit 7 of the port byte is set, a clear state bit gives Error, a field equal to
            // binary 10 gives Unknown, and anything else gives OK.
            if ((data & 0x80) == 0x80)
            {
                if ((stateData & (0x01 << tempIndex)) == 0)
                {
                    if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                    {
                        stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.Error);
                    }
                }
                else
                {
                    if ((redundanData & (0x03 << senderLostOneVar)) == (0x02 << senderLostOneVar))
                    {
                        if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                        {
                            stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.Unknown);
                        }
                    }
                    else
                    {
                        if ((stateData & (0x01 << tempIndex)) != 0)
                        {
                            if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                            {
                                stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.OK);
                            }
                        }
                    }
                }
            }
            else
            {
                // When bit 7 is clear, the field is ignored and the state bit alone decides
                // between Error and OK; for example, port 6 uses bit 2 of stateData.
                if ((stateData & (0x01 << tempIndex)) == 0)
                {
                    if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                    {
                        stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.Error);
                    }
                }
                else
                {
                    if (!stateInfo.RedundantStateTypeList.ContainsKey(selectIndex))
                    {
                        stateInfo.RedundantStateTypeList.Add(selectIndex, RedundantStateType.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a placeholder rate for a sender whose DVI or refresh read did not succeed. Every
        /// caller passes false, so the entry is marked invalid and keeps its default value.
        /// </summary>
        private void AddErrorRefreshRateInfo(string commPort, bool isValid)
        {
            ValueInfo info = new ValueInfo();
            info.IsValid = isValid;
            if (!this._senderRefreshRateDic.ContainsKey(commPort))
            {
                this._senderRefreshRateDic.Add(commPort, new List<ValueInfo>());
            }
            this._senderRefreshRateDic[commPort].Add(info);
        }

        /// <summary>
        /// Applies the pending action flag and resets it; only a return of true lets the caller go
        /// on. On false, the run has already been completed or restarted here, so callers simply
        /// return.
        /// </summary>
        private bool DetectIsContinue()
        {
            if (this._curIsCanReadDviInfo == IsCanReadDviType.DisposeInfo)
            {
                this._curIsCanReadDviInfo = IsCanReadDviType.OK;
                WriteLogInfo("IsCanReadDviType.DisposeInfo");
                NotifyRefreshComplete(false);
                return false;
            }
            if (this._curIsCanReadDviInfo == IsCanReadDviType.ServerIsExit)
            {
                this._curIsCanReadDviInfo = IsCanReadDviType.OK;
                WriteLogInfo("IsCanReadDviType.ServerIsExit");
                NotifyRefreshComplete(false);
                return false;
            }
            else if (this._curIsCanReadDviInfo == IsCanReadDviType.EquipmentIsChanged
                || this._curIsCanReadDviInfo == IsCanReadDviType.ReReadDvi)
            {
                // Restart: the ports are collected again and the walk begins from the first sender
                // with all results cleared. Completion is reported only if no request could be
                // sent.
                this._curIsCanReadDviInfo = IsCanReadDviType.OK;
                WriteLogInfo("IsCanReadDviType.EquipmentIsChanged");
                bool isSuccess = true;
                lock (_senderChangedLockObj)
                {
                    //获取需要读DVI的发送卡信息
                    GetReadSenderCntInfo();
                    if (!BeginReadSenderDviInfo())
                    {
                        isSuccess = false;
                    }
                }                

                if (!isSuccess)
                {
                    NotifyRefreshComplete(true);
                }
                return false;
            }
            else if (this._curIsCanReadDviInfo == IsCanReadDviType.OK)
            {
                // Nothing is pending, so the caller continues and the flag stays at OK.
                WriteLogInfo("IsCanReadDviType.OK");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Finishes a run. It applies SetH9DviInfo, then raises the retry or normal completion
        /// event, with all the result dictionaries on success or only the failure flag otherwise.
        /// </summary>
        private void NotifyRefreshComplete(bool isSuccess)
        {
            SetH9DviInfo();
            if(_isRetry)
            {
                if (this.CompleteRetryRefreshDviInfoEvent != null)
                {
                    if (isSuccess)
                    {
                        CompleteRefreshSenderDviEventArgs compDeArgs = new CompleteRefreshSenderDviEventArgs(
                        true, _retrySenders
                        , this._senderDviStatusDic, this._senderRefreshRateDic, this._redundantStateType, this._redundantStateTypeReal, this._senderVisioninfoDic, this._senderInputSourceDic,
                        _senderPCBVersionDic, _senderPortLinkDic);
                        this.CompleteRetryRefreshDviInfoEvent.Invoke(null, compDeArgs);
                    }
                    else
                    {
                        this.CompleteRetryRefreshDviInfoEvent.Invoke(null, new CompleteRefreshSenderDviEventArgs(false, _retrySenders));
                    }
                }
            }
            else
            {
                if (this.CompleteRefreshDviInfoEvent != null)
                {
                    if (isSuccess)
                    {
                        CompleteRefreshSenderDviEventArgs compDeArgs = new CompleteRefreshSenderDviEventArgs(
                        true, null
                        , this._senderDviStatusDic, this._senderRefreshRateDic, this._redundantStateType, this._redundantStateTypeReal, this._senderVisioninfoDic, this._senderInputSourceDic,
                        _senderPCBVersionDic, _senderPortLinkDic);
                        this.CompleteRefreshDviInfoEvent.Invoke(null, compDeArgs);
                    }
                    else
                    {
                        this.CompleteRefreshDviInfoEvent.Invoke(null, new CompleteRefreshSenderDviEventArgs(false));
                    }
                }
            }
            // Cleared only after the events, so a refresh requested from inside a completion
            // handler still sees the run as active and only sets ReReadDvi.
            this._isReadDviInfo = false;
        }

        /// <summary>
        /// For system controllers of the four listed card types, overwrites every stored DVI status
        /// with OK and every stored refresh rate with a valid 60. Any exception is ignored, and the
        /// results that were already changed stay as they are.
        /// </summary>
        private void SetH9DviInfo()
        {
            try
            {
                if (_senderDviStatusDic != null && _serverProxy != null && _serverProxy.EquipmentTable != null)
                {
                    lock (_serverProxy.EquimentObject)
                    {
                        string[] items = new string[this._serverProxy.EquipmentTable.Keys.Count];
                        this._serverProxy.EquipmentTable.Keys.CopyTo(items, 0);
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[items[i]].ModuleID))
                            {
                                NSCardType type = CustomTransform.ModelIdToNSCarType(this._serverProxy.EquipmentTable[items[i]].ModuleID);
                                if (type == NSCardType.NS6471_M ||
                                type == NSCardType.NS6667_M ||
                                type == NSCardType.NS6471_S ||
                                type == NSCardType.NS6667_S)
                                {
                                    if (_senderDviStatusDic.ContainsKey(items[i]))
                                    {
                                        WorkStatusType tempStatus = WorkStatusType.OK;
                                        for (int j = 0; j < _senderDviStatusDic[items[i]].Count; j++)
                                        {
                                            _senderDviStatusDic[items[i]][j] = tempStatus;
                                        }
                                    }
                                    if (_senderRefreshRateDic.ContainsKey(items[i]))
                                    {
                                        ValueInfo tempInfo = new ValueInfo();
                                        tempInfo.IsValid = true;
                                        tempInfo.Value = 60.0f;
                                        for (int j = 0; j < _senderRefreshRateDic[items[i]].Count; j++)
                                        {
                                            _senderRefreshRateDic[items[i]][j] = tempInfo;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Raised with a null sender and null arguments before the first request of a run.
        /// </summary>
        private void NotifyBeginRefresh()
        {
            if (this.BeginRefreshDviInfoEvent != null)
            {
                this.BeginRefreshDviInfoEvent(null, null);
            }
        }
        /// <summary>
        /// This and the next two methods raise the per-sender completion events with the original
        /// callback sender and the reply arguments.
        /// </summary>
        private void NotifyCompleteReadOneDVI(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.CompleteReadOneSenderDviEvent != null)
            {
                this.CompleteReadOneSenderDviEvent(sender, e);
            }
        }
        private void NotifyCompleteReadOneRedundantState(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.CompleteReadOneSenderRedundantStateEvent != null)
            {
                this.CompleteReadOneSenderRedundantStateEvent(sender, e);
            }
        }
        private void NotifyCompleteReadOneRefreshRate(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.CompleteReadOneSenderRefreshReteEvent != null)
            {
                this.CompleteReadOneSenderRefreshReteEvent(sender, e);
            }
        }

        private void WriteLogInfo(string info)
        {
            SystemLogCtrl.Info(info);
        }
        /// <summary>
        /// Derives the PCB version from the reply value: 0, 3 and 255 give 1, and any other value v
        /// gives v - 3, so 5 gives 2. A reply with a failed communication or acknowledgement result
        /// gives 0 and false; PackResult is not checked here.
        /// </summary>
        private bool Sender_ParseDeviceExtendType(PackageRequestReadData pack, out int version)
        {
            version = 0;
            if (pack.CommResult != CommResults.OK || pack.AckCode != (int)AckResults.ok)
            {
                return false;
            }
            int data = 0;
            ParseData(pack, out data);
            switch (data)
            {
                case 0:
                case 3:
                case 255:
                    version = 1;
                    break;
                default:
                    version = data - 3;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Assembles the reply bytes in little-endian order, lowest address first; for example,
        /// bytes 0x34 and 0x12 give 0x1234.
        /// </summary>
        private void ParseData(PackageRequestReadData pack, out int data)
        {
            data = 0;
            int moveNum = 0;
            for (int index = 0; index < pack.DataLength; index++)
            {
                data = data + (pack.Data[index] << moveNum);//按低地址开始保存
                moveNum = moveNum + 8;
            }
        }
        #endregion
    }
}
