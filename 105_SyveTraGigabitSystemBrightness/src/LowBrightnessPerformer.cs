/*
 * Drives a fixed chain of write requests that sets a receiving card into a low-brightness mode:
 * lock parameters, write the parameter block with a computed brightness, send refresh-rate data,
 * send auxiliary then main OE tables in two formats, and unlock. A public send method claims
 * _isSending, stores the target and mode in fields, raises the begin event and sends the lock;
 * each later step is sent from CompleteRequestDealing once the previous tag is acknowledged.
 * EndSequence clears the flag and raises the completion event. With IsRecordNoSend set, packets
 * are captured instead of sent, and GetLowBrightRecordNoSendParams calls every step itself for
 * each mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Brightness
{
    /// <summary>
    /// 设置低灰色校正模式事件定义
    /// </summary>
    /// <param name="sender">事件触发者</param>
    /// <param name="e">事件参数</param>
    public delegate void BeginSetLowBightModeEventHandler(object sender, BeginSetLowBightModeEventArgs e);

    /// <summary>
    /// 完成设置低灰色校正模式事件定义
    /// </summary>
    /// <param name="sender">事件触发者</param>
    /// <param name="e">事件参数</param>
    public delegate void CompleteSetLowBightModeEventHandler(object sender, CompleteSetLowBrightModeEventArgs e);

    /// <summary>
    /// 低灰色校正定义处理类。
    /// </summary>
    public class LowBrightnessPerformer
    {
        #region --------------------事件定义--------------------

        /// <summary>
        /// 开始设置低灰色校正模式请求事件。
        /// </summary>
        public event BeginSetLowBightModeEventHandler BeginSetLowBrightModeEvent;
        /// <summary>
        /// 开始设置低灰色校正模式请求事件触发方法。
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void OnBeginSetLowBrightModeEvent(object sender, BeginSetLowBightModeEventArgs e)
        {
            // Raised synchronously on the caller's thread from the send methods, before the first
            // lock packet goes out; with no handlers nothing happens.
            if (BeginSetLowBrightModeEvent != null)
            {
                BeginSetLowBrightModeEvent(sender, e);
            }
        }

        /// <summary>
        /// 完成设置低灰色校正模式请求事件。
        /// </summary>
        public event CompleteSetLowBightModeEventHandler CompleteSetLowBrightModeEvent;
        /// <summary>
        /// 完成发送低灰色校正模式请求事件触发方法。
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void OnCompleteSetLowBrightModeEvent(object sender, CompleteSetLowBrightModeEventArgs e)
        {
            // Only EndSequence raises this, after _isSending is already cleared, so a handler may
            // start a new sequence.
            if (CompleteSetLowBrightModeEvent != null)
            {
                CompleteSetLowBrightModeEvent(sender, e);
            }
        }

        #endregion

        #region ---------------------构造函数----------------

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="serverProxy">用户连接的服务器的代理对象</param>
        public LowBrightnessPerformer(ILCTServerBaseProxy serverProxy)
        {
            // The proxy is used only for live sends in SendRequestWritePack; the record path never
            // touches it, and ServerProxy can replace it later.
            _serverProxy = serverProxy;
        }

        #endregion


        #region ----------------成员变量--------------
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Sending flag: 0 is idle and 1 is busy. The send methods set it with
        /// Interlocked.Exchange. It is reset when the whole sequence ends (unlock acknowledged or a
        /// step failed) or a completion has no request, not after every packet.
        /// </summary>
        private int _isSending = 0;
        /// <summary>
        /// 用户选择的发送端口
        /// </summary>
        private string _portName = "";
        /// <summary>
        /// 发送卡 地址
        /// </summary>
        private byte _senderAddr;
        /// <summary>
        /// 发送卡 的端口地址
        /// </summary>
        private byte _portAddr;
        /// <summary>
        /// 接收卡 地址
        /// </summary>
        private UInt16 _scanBdAddr;

        /// <summary>
        /// 正添加的低灰色校正类型信息
        /// </summary>
        private OneLowBrightnessInfo _sendLowBrightInfo;

        /// <summary>
        /// 操作完成后，返回的用户标志
        /// </summary>
        private Object _userToken;

        /// <summary>
        /// 是否录制低灰参数
        /// </summary>
        private bool _isRecordNoSend;

        /// <summary>
        /// 录制的参数集合
        /// </summary>
        private List<Common.ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

        /// <summary>
        /// Each request carries one of these tags; RequestComplete compares the tag of a finished
        /// request against them to choose the next step or to end the sequence, so every value must
        /// stay distinct.
        /// </summary>
        private const string LOCK_SCANBD_PARAMS = "LockScanBdProp";
        private const string LOCK_OE_PARAMS = "LockOEParams";
        private const string UNLOCK_SCANBD_OE_PARAMS = "UnlockScanBdOEParams";
        private const string SEND_SCANBD_PARAMS = "SendScanBdParams";
        private const string SEND_OE_TABLE = "SendOETable";
        private const string SEND_ANOTHER_OE_TABLE = "SendAnotherOETable";
        private const string SEND_NEWOE_TABLE = "SendNewOETable";
        private const string SEND_ANOTHER_NEWOE_TABLE = "SendAnotherNewOETable";
        private const string SEND_AUTOREFRESHRATE_ADAPT = "SendAutoRefreshRateAdapt";

        /// <summary>
        /// 归一化的寄存器亮度值
        /// </summary>
        private int _registorBright = 255;
        #endregion


        #region ----------------属性定义-------------
      
        /// <summary>
        /// 用户连接的服务器的代理对象
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Write-only; it replaces the proxy used for later live sends, including the remaining
            // steps of a sequence already running, since each step reads the field when it sends.
            set { _serverProxy = value; }
        }
        /// <summary>
        /// 用户选择的发送端口
        /// </summary>
        public string SelectedPortName
        {
            // Overwritten by each send method and by GetLowBrightRecordNoSendParams, so it holds
            // the port last used, not only a user's choice.
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>
        /// 是否录制低灰参数
        /// </summary>
        public bool IsRecordNoSend
        {
            // When true, SendRequestWritePack stores each packet's address, data and delay in the
            // record list instead of passing it to the server proxy;
            // GetLowBrightRecordNoSendParams relies on this and calls every step in order itself.
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }
        #endregion
        /// <summary>
        /// Copies the modes and sorts them by ascending BrightnessEfficiency, normalizes each by
        /// the largest, and picks the first level whose normalized value reaches the requested
        /// brightness; the register value scales 255 by the request's share of that level. Example:
        /// efficiencies 20, 50, 100 give 0.2, 0.5, 1.0; brightness 0.3 picks 0.5 and registorBright
        /// = (byte)(255 × 0.6) = 153. The return value is the mode's index in the caller's unsorted
        /// list.
        /// </summary>
        public int GetSelModeByBrightness(float brightness, List<OneLowBrightnessInfo> lowBrightnessList,out int registorBright)
        {
            // Empty input returns -1 with the register value left at full 255.
            registorBright = 255;
            if (lowBrightnessList.Count == 0)
            {
                return -1;
            }
            // The copy keeps the caller's list order intact, since its indices are what the caller
            // gets back.
            List<OneLowBrightnessInfo> curLowBrightList = new List<OneLowBrightnessInfo>();
            for (int i = 0; i < lowBrightnessList.Count; i++)
            {
               OneLowBrightnessInfo curLowBright = lowBrightnessList[i];
               curLowBrightList.Add(curLowBright);
            }
            curLowBrightList.Sort(AscSort);//升序排序
            List<float> brightList = new List<float>();
            // After the ascending sort the last entry holds the largest efficiency, so the top
            // level normalizes to exactly 1.
            float MaxBrightEff = curLowBrightList[curLowBrightList.Count-1].BrightnessEfficiency;
            for (int i = 0; i < curLowBrightList.Count; i++)
            {
                //归一化亮度
                float tempBright = curLowBrightList[i].BrightnessEfficiency / MaxBrightEff;
                brightList.Add(tempBright);
            }
            // If no level reaches the requested brightness, index stays 0, the lowest level.
            int index = 0;// 亮度值的接近亮度等级数的索引   0 - 次低灰亮度等级数
            for (int i = 0; i < brightList.Count; i++)
            {
                if (brightList[i] >= brightness)
                {
                    index = i;
                    break;
                }
            }
            // The byte cast truncates the float product toward zero, so a product of 152.9 would
            // give 152.
            registorBright = (byte)(255 * (brightness / brightList[index]));
            // IndexOf maps the chosen object back to its position in the caller's list; if the
            // same object appears more than once, the first position is returned.
            return lowBrightnessList.IndexOf(curLowBrightList[index]);
        }
        /// <summary>
        /// 计算数据源屏1灰1灰度时的接收卡归一化亮度
        /// </summary>
        /// <returns></returns>
        public float CaculateGlobalBrightness(Common.ScanBoardProperty scanBdProp, float fieldRate, List<OneLowBrightnessInfo> lowBrightnessList)
        {
            // Returns the card's brightness as a fraction of the brightest mode: capability
            // efficiency at the given field rate, scaled by the card's Brightness register out of
            // 255, divided by the largest BrightnessEfficiency. Example: efficiency 40, Brightness
            // 255 and a largest efficiency of 80 give 0.5; with no modes the result is 1.
            if (lowBrightnessList.Count == 0)
            {
                return 1;
            }
            // Linear scan for the largest efficiency; this method does not sort the list.
            float maxBrightEff = lowBrightnessList[0].BrightnessEfficiency;
            for (int i = 0; i < lowBrightnessList.Count; i++)
            {
                if (lowBrightnessList[i].BrightnessEfficiency > maxBrightEff)
                {
                    maxBrightEff = lowBrightnessList[i].BrightnessEfficiency;
                }
            }
            // Only FieldRate is set on this fresh sender object before it is handed to the
            // capability calculation.
            SenderProperty senderProp = new SenderProperty();
            senderProp.FieldRate = fieldRate;

            // scanBdProp is passed by ref and its Brightness is read after the call, so the value
            // used is whatever that call leaves in it.
            float brightEfficiency = ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdProp, senderProp).BrightEfficiency * scanBdProp.Brightness/255f / maxBrightEff;
            return brightEfficiency;
        }
        /// <summary>
        /// 从配置文件中提取录制的参数
        /// </summary>
        /// <returns></returns>
        public bool GetLowBrightRecordNoSendParams(List<OneLowBrightnessInfo> lowBrightList, out List<LowBrightRecordNoSendParams> lowBrightRecordNoSendParams)
        {
            // The out list is null only for null or empty input; once allocated, a later early
            // false return leaves the entries already added in it.
            lowBrightRecordNoSendParams = null;
            if (lowBrightList == null || lowBrightList.Count == 0)
            {
                return false;
            }

            lowBrightRecordNoSendParams = new List<LowBrightRecordNoSendParams>();
            List<OneLowBrightnessInfo> brightList = new List<OneLowBrightnessInfo>();
            for (int i = 0; i < lowBrightList.Count; i++)
            {
                brightList.Add(lowBrightList[i]);
            }
            // Modes are recorded from brightest to dimmest, so the first entry supplies the
            // maximum efficiency used for normalizing.
            brightList.Sort(DescSort);
            float maxBrightEff = brightList[0].BrightnessEfficiency;

            for (int j = 0; j < brightList.Count; j++)
            {
                // Recorded packets use a fixed port, zero sender, port and card addresses, and no
                // user token; these are the same fields a live sequence reads between its steps.
                _portName = "COM1";
                _senderAddr = 0;
                _portAddr = 0;
                _scanBdAddr = 0;
                _userToken = null;

                _sendLowBrightInfo = brightList[j];
                // Each mode gets a fresh list, so each record holds only the packets captured for
                // that mode; SendRequestWritePack appends to whatever list this field holds.
                _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

                try
                {
                    // The clone is only a probe: a null result or an exception aborts the whole
                    // extraction with false, and the clone itself is discarded.
                    ScanBoardProperty obj = (ScanBoardProperty)_sendLowBrightInfo.ScanBoardProp.Clone();
                    if (obj == null)
                    {
                        SystemLogCtrl.Info("接收卡对象解析失败");
                        return false; 
                    }
                }
                catch (Exception)
                {
                    SystemLogCtrl.Info("接收卡对象解析失败");
                    return false;
                }

                // Same step order as the acknowledgement chain in RequestComplete, but called
                // directly with results ignored, so the recorded list follows that order: lock,
                // parameter block, refresh rate, auxiliary OE and new OE tables, OE lock, main OE
                // and new OE tables, unlock. The live chain pauses after the lock is acknowledged;
                // here the pause is one second.
                SendLockParameters(true, LockType.Params);
                Thread.Sleep(1000);

                if (_sendLowBrightInfo != null && _sendLowBrightInfo.ScanBoardProp != null)
                {
                    // SendScanBdProp writes _registorBright into the recorded parameter block, so
                    // every recorded mode carries the value left by the last live send, or the
                    // initial 255.
                    SendScanBdProp(null);
                }

                SendAdaptAutoRefreshRate();
                SendOETable(true);
                SendNewOETable(true);
                SendLockParameters(true, LockType.OETable);
                SendOETable(false);
                SendNewOETable(false);
                SendLockParameters(false, LockType.Params);

                LowBrightRecordNoSendParams tempLowBrightRecordNoSendParams = new LowBrightRecordNoSendParams();

                // Normalized against the brightest mode: efficiency 50 with a maximum of 100
                // records 0.5, and the brightest mode records 1.
                tempLowBrightRecordNoSendParams.NormalizedBright = (float)_sendLowBrightInfo.BrightnessEfficiency / maxBrightEff;
                tempLowBrightRecordNoSendParams.ScanBdRDNoSendParamsList = _scanBdRdNoSendParamsList;
                //皆为03命令
                tempLowBrightRecordNoSendParams.InsertGlobalBrightCmdIndex = 3;

                lowBrightRecordNoSendParams.Add(tempLowBrightRecordNoSendParams);
            }

            return true;
        }

        #region -------------------公有方法------------------

        /// <summary>
        /// 发送低灰色校正的命令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">扫描板地址，若是发送内置扫描板，则为扫描板序号</param>
        /// <param name="lowBrightnessList">低灰色校正类型集合</param>
        /// <param name="brightness">归一化亮度</param>
        /// <param name="userToken">设置用户标识</param>
        /// <returns><c>true</c> – 成功启动发送低灰色校正。 
        /// <c>false</c>- 启动不成功，当前有其他发送进行中</returns>
        public bool SendLowBrightnessMode(string portName, byte senderAddr, byte portAddr, UInt16 scanBdAddr, List<OneLowBrightnessInfo> lowBrightnessList, float brightness, Object userToken)
        {

            //如果已经启动发送，则直接返回
            if (Interlocked.Exchange(ref _isSending, 1) != 0)
            {
                return false;
            }
            //寻找最接近的效率
            int selIndex = GetSelModeByBrightness(brightness, lowBrightnessList, out _registorBright);
            // A negative index means the list was empty; the flag claimed above is released here
            // because nothing else clears it on this path.
            if (selIndex < 0)
            {
                Interlocked.Exchange(ref _isSending, 0);
                return false;
            }
            // Every later step of the chain reads these fields, so they must be set before the
            // first lock goes out.
            _portName = portName;
            _senderAddr = senderAddr;
            _portAddr = portAddr;
            _scanBdAddr = scanBdAddr;
            _userToken = userToken;
            _sendLowBrightInfo = lowBrightnessList[selIndex];
            // The begin event fires before the first packet is sent, and its handlers run on this
            // thread.
            OnBeginSetLowBrightModeEvent(this, new BeginSetLowBightModeEventArgs(_userToken));
            // Only the first step is sent here, and the method returns true once the sequence has
            // started, not when it finishes. If that first send is refused, the completion event
            // with false has already been raised by the time true is returned.
            SendLockParameters(true, LockType.Params);

            return true;
        }
        public bool SendStandarBightnessMode(string portName, byte senderAddr, byte portAddr, UInt16 scanBdAddr, OneLowBrightnessInfo lowBrightnessInfo, float brightness, Object userToken)
        {
            //如果已经启动发送，则直接返回
            if (Interlocked.Exchange(ref _isSending, 1) != 0)
            {
                return false;
            }

            // With a one-item list the only level normalizes to 1, so the register value is 255 ×
            // brightness truncated: 0.5 gives 127. The returned index can only be 0 and is
            // ignored.
            GetSelModeByBrightness(brightness, new List<OneLowBrightnessInfo> { lowBrightnessInfo }, out _registorBright);
            _portName = portName;
            _senderAddr = senderAddr;
            _portAddr = portAddr;
            _scanBdAddr = scanBdAddr;
            _userToken = userToken;
            // The given mode is used as is; the register brightness is computed against it alone.
            _sendLowBrightInfo = lowBrightnessInfo;
            OnBeginSetLowBrightModeEvent(this, new BeginSetLowBightModeEventArgs(_userToken));
            // As in SendLowBrightnessMode, only the lock is sent here; later steps follow from
            // acknowledgements.
            SendLockParameters(true, LockType.Params);

            return true;
        }
        #endregion



        /// <summary>
        /// 由小到大
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        private int AscSort(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            // Ascending comparison for List.Sort; it has no null check, so comparing a null entry
            // throws.
            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
            {
                return -1;
            }
                
            else if (first.BrightnessEfficiency == second.BrightnessEfficiency)
            {
                return 0;
            }
            return 1;
        }
        private int DescSort(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            // Null entries compare equal to anything, so comparing them never throws.
            if (first == null || second == null)
            {
                return 0;
            }

            // Descending order: a smaller efficiency sorts after a larger one.
            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
            {
                return 1;
            }
            else if (first.BrightnessEfficiency == second.BrightnessEfficiency)
            {
                return 0;
            }

            return -1;
        }

        #region --------------------------------私有方法----------------------

        /// <summary>
        /// 发送锁定接收卡参数或接收卡Oe表
        /// </summary>
        private void SendLockParameters(bool isLock, LockType lockType)
        {
            // Defaults to unlock. The lockType argument only matters when locking, and unlock
            // always uses the one tag that RequestComplete treats as the final step.
            TestMode mode = TestMode.NONTEST;
            String tag = UNLOCK_SCANBD_OE_PARAMS;
            const int delayMs = 25;
            if (isLock)
            {
                if (lockType == LockType.Params)
                {
                    mode = TestMode.Lock_ScanBoard_Params;
                    tag = LOCK_SCANBD_PARAMS;
                }
                else
                {
                    mode = TestMode.Lock_OE;
                    tag = LOCK_OE_PARAMS;
                }
            }

            // The completion handler is attached to the packet; this is how its acknowledgement
            // reaches RequestComplete with this tag.
            PackageRequestWriteData packageRW = TGProtocolParser.SetSelfTestMode(_portName, _senderAddr, _portAddr, _scanBdAddr,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, mode, null,
             new CompletePackageRequestEventHandler(CompleteRequestDealing));

            SendRequestWritePack(packageRW, delayMs);
        }

        /// <summary>
        /// 发送扫描板参数
        /// </summary>
        private void SendScanBdProp(Common.ScanBoardProperty scanBdProp = null)
        {
            // With no mode or no parameter block, the sequence ends as failed instead of sending.
            if (_sendLowBrightInfo == null || _sendLowBrightInfo.ScanBoardProp == null)
            {
                EndSequence(false);
                return;
            }
            if (scanBdProp == null)
            {
                //判断参数应该哪个接收卡的参数，而且是否为拷贝
                scanBdProp = _sendLowBrightInfo.ScanBoardProp.Clone() as ScanBoardProperty;
            }
            // The register brightness computed by GetSelModeByBrightness replaces the parameter
            // block's own Brightness before serialization.
            scanBdProp.Brightness = _registorBright;

            // Only the first 255 bytes of the serialized block are written, starting at address 0;
            // ToArray must return at least that many bytes or Array.Copy throws.
            byte[] barray = scanBdProp.ToArray();
            const UInt16 beginAddr = 0;
            Int32 length = 255-beginAddr;
            byte[] bufToSend = new byte[length];
            Array.Copy(barray, beginAddr, bufToSend, 0, length);

            PackageRequestWriteData packageRW = new PackageRequestWriteData(_portName, 254,
                _senderAddr, 1, _portAddr, _scanBdAddr, (UInt16)FunctionModuleAddress.NormalParameters,
                beginAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_SCANBD_PARAMS, 
                false, bufToSend, length, null, 
                new CompletePackageRequestEventHandler(CompleteRequestDealing));
            SendRequestWritePack(packageRW, 0);
        }

        /// <summary>
        /// 发送Oe表 第二个参数说明是否发送辅OE表
        /// </summary>
        private void SendOETable(bool isAotherOETable)
        {
            //判断参数应该哪个接收卡的参数，而且是否为拷贝
            Common.ScanBoardProperty scannerProp = _sendLowBrightInfo.ScanBoardProp.Clone() as Common.ScanBoardProperty;
            Common.SenderProperty senderProp = _sendLowBrightInfo.SenderProp;
            ScanBoardCapabilityFactory.GetScanBoardCapability(ref scannerProp, senderProp);		//计算单个扫描板能力			

            // Both branches send from the same temporary file path, which is overwritten on every
            // call. The auxiliary branch sends it as a file package, which the record path reads
            // back from disk.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, ref scannerProp);

            //发送Oe表
            if (!isAotherOETable)
            {
                PackageRequestWriteData packageRW = TGProtocolParser.SetByteOETable(_portName, _senderAddr, _portAddr, _scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, SEND_OE_TABLE, false, ConstValue.TEMP_OE_FILE, 0, null,
                 new CompletePackageRequestEventHandler(CompleteRequestDealing));
                SendRequestWritePack(packageRW, 0);
            }
            else
            {
                PackageRequestWriteFile packageRW = TGProtocolParser.SetOEHighTable(_portName, _senderAddr, _portAddr,
                _scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, SEND_ANOTHER_OE_TABLE, false, ConstValue.TEMP_OE_FILE, 0, null,
                new CompletePackageRequestEventHandler(CompleteRequestDealing));

                SystemLogCtrl.Info("此时OE表发送高字节,起始地址：06000200！！！会覆盖到060003ca低灰斜率系数的值！！！");
                SystemLogCtrl.Info("此时OE表发送高字节,起始地址：06000200！！！会覆盖到060003ca低灰斜率系数的值！！！");
                SystemLogCtrl.Info("此时OE表发送高字节,起始地址：06000200！！！会覆盖到060003ca低灰斜率系数的值！！！");

                SendRequestWritePack(packageRW, 0);
            }
        }

        /// <summary>
        /// 发送新Oe表 第二个参数说明是否发送辅OE表
        /// </summary>
        private void SendNewOETable(bool isAotherOETable)
        {
            //判断参数应该哪个接收卡的参数，而且是否为拷贝
            Common.ScanBoardProperty scannerProp = _sendLowBrightInfo.ScanBoardProp.Clone() as Common.ScanBoardProperty;
            Common.SenderProperty senderProp = _sendLowBrightInfo.SenderProp;
            //计算单个扫描板能力			
            ScanBoardCapabilityFactory.GetScanBoardCapability(ref scannerProp, senderProp);

            // The new-format table is built in memory from the clone, so no temporary file is
            // involved; both branches send the same bytes under different tags.
            byte[] stream = OEFileCreator.GetNewOETableData(scannerProp);

            //发送Oe表
            if (!isAotherOETable)
            {
                PackageRequestWriteData packageRW = TGProtocolParser.SetScanner_NewOETable(_portName, _senderAddr, _portAddr, _scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, SEND_NEWOE_TABLE, false, stream, null,
                 new CompletePackageRequestEventHandler(CompleteRequestDealing));
                SendRequestWritePack(packageRW, 0);
            }
            else
            {
                PackageRequestWriteData packageRW = TGProtocolParser.SetScanner_NewOEHighTable(_portName, _senderAddr, _portAddr,
                _scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, SEND_ANOTHER_NEWOE_TABLE, false, stream, null,
                 new CompletePackageRequestEventHandler(CompleteRequestDealing));
                SendRequestWritePack(packageRW, 0);
            }
        }

        /// <summary>
        /// 发送正常刷新率自适应
        /// </summary>
        private void SendAdaptAutoRefreshRate()
        {
            //暂时不考虑低灰显示模式下的自动刷新率调整
            List<AutoAdjustRefreshRateParameters> autoRefreshRateParams;
            // The refresh-rate parameters are computed from a clone of the mode's parameter block
            // with the false flag, then packed into the byte sequence that is sent; the 25 ms
            // delay is kept only when recording.
            HWAccessorCalculator.SetVariousScanBdRefreshRate(_sendLowBrightInfo.ScanBoardProp.Clone() as ScanBoardProperty, false, out autoRefreshRateParams);


            byte[] autoRefreshRateBytes = HWAccessorCalculator.GetAutoRefreshRateBytesSeq(autoRefreshRateParams);

            PackageRequestWriteData packageRW = TGProtocolParser.SetScanner_AutoRefreshRate(_portName, _senderAddr, _portAddr, _scanBdAddr,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_AUTOREFRESHRATE_ADAPT, false, autoRefreshRateBytes, null,
             new CompletePackageRequestEventHandler(CompleteRequestDealing));
            SendRequestWritePack(packageRW, 25);
        }

        #endregion

        /// <summary>
        /// Ends the running sequence: the busy flag is cleared and the result is reported.
        /// </summary>
        private void EndSequence(bool isSuccessful)
        {
            // The flag is cleared before the completion event is raised, so a handler can start
            // the next sequence at once instead of being refused.
            Interlocked.Exchange(ref _isSending, 0);
            OnCompleteSetLowBrightModeEvent(this, new CompleteSetLowBrightModeEventArgs(isSuccessful, _userToken));
        }

        #region ---------------------回调函数---------------
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion without a request only clears the sending flag; no event is raised.
            // Otherwise the flag is cleared when the whole sequence ends, on success or failure.
            if (e.Request != null)
            {
                String tag = e.Request.Tag;

                // AckCode is cast to AckResults, and the tag set when the packet was built decides
                // the next step.
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
            }
            else
            {
                Interlocked.Exchange(ref _isSending, 0);
            }
        }
        /// <summary>
        /// 前一个发送完成
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        /// <param name="request"></param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, String strTag, PackageBase request)
        {
            // A step counts as done only when the pack, send and acknowledgement results all
            // report success. Each tag leads to the next step: lock, parameter block, refresh
            // rate, auxiliary OE, auxiliary new OE, OE lock, OE, new OE, unlock, then success. A
            // tag not listed is ignored on either branch.
            if (ackType == AckResults.Successful && comRes == CommResults.SendSuccess && packageRes == PackageResults.ok)
            {
                if (strTag == LOCK_SCANBD_PARAMS)
                {
                    CustomTransform.Delay(200, 10);
                    SendScanBdProp();
                }
                else if (strTag == SEND_SCANBD_PARAMS)
                {
                    SendAdaptAutoRefreshRate();
                }
                else if (strTag == SEND_AUTOREFRESHRATE_ADAPT)
                {
                    SendOETable(true);
                }
                else if (strTag == SEND_ANOTHER_OE_TABLE)
                {
                    SendNewOETable(true);
                }
                else if (strTag == SEND_ANOTHER_NEWOE_TABLE)
                {
                    SendLockParameters(true, LockType.OETable);
                }
                else if (strTag == LOCK_OE_PARAMS)
                {
                    SendOETable(false);
                }
                else if (strTag == SEND_OE_TABLE)
                {
                    SendNewOETable(false);
                }
                else if (strTag == SEND_NEWOE_TABLE)
                {
                    SendLockParameters(false, LockType.Params);
                }
                else if (strTag == UNLOCK_SCANBD_OE_PARAMS)
                {
                    EndSequence(true);
                }
            }
            else
            {
                // Any failure on one of the chain's tags ends the run as failed; the list covers
                // every tag the chain sends.
                if (strTag == LOCK_SCANBD_PARAMS
                || strTag == SEND_SCANBD_PARAMS
                || strTag == SEND_OE_TABLE
                || strTag == UNLOCK_SCANBD_OE_PARAMS
                || strTag == LOCK_OE_PARAMS
                || strTag == SEND_ANOTHER_OE_TABLE
                || strTag == SEND_AUTOREFRESHRATE_ADAPT
                 || strTag == SEND_NEWOE_TABLE
                 || strTag == SEND_ANOTHER_NEWOE_TABLE)
                {
                    EndSequence(false);
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取发送的数据包对应的录制数据
        /// </summary>
        /// <param name="writePack"></param>
        /// <param name="delayMillisecond"></param>
        /// <param name="para"></param>
        private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, out Common.ScanBdRecordNoSendParams para)
        {
            bool isOk = false;
            para = new Common.ScanBdRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            // The two address halves form one 32-bit address: HighAddr 0x0001 and LowAddr 0x0010
            // give 0x00010010.
            para.ScanBdAddr = writePack.LowAddr + (UInt32)(writePack.HighAddr << 16);
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData pack = writePack as PackageRequestWriteData;
                // Only the first DataLength bytes of Data are copied.
                para.ParamsData = new byte[pack.DataLength];
                Array.Copy(pack.Data, para.ParamsData, pack.DataLength);

                isOk = true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                PackageRequestWriteFile pack = writePack as PackageRequestWriteFile;

                try
                {
                    // File packages are recorded by reading the whole file at FileNameWithPath
                    // after a short delay. The file is opened with ReadWrite sharing, so another
                    // handle open for writing does not block the read.
                    CustomTransform.Delay(50, 1);

                    using (FileStream fs = new FileStream(pack.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] tempBytes = new byte[fs.Length];
                        fs.Read(tempBytes, 0, tempBytes.Length);
                        para.ParamsData = tempBytes;
                    }

                    isOk = true;
                }
                catch (Exception ex)
                {
                    // Any read failure only marks the entry as not recorded; the exception text is
                    // discarded.
                    ex.ToString();
                    isOk = false;
                }
            }
            // Packages of any other type are not recorded and return false.
            return isOk;
        }

        /// <summary>
        /// 发送读取写数据包
        /// </summary>
        /// <param name="writePack"></param>
        /// <param name="delayMillisecond"></param>
        /// <returns></returns>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond)
        {
            // The delayMillisecond argument only ends up in recorded entries; a live send ignores
            // it.
            if (this._isRecordNoSend)
            {
                Common.ScanBdRecordNoSendParams recordNoSendParams;
                bool isOk = this.GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out recordNoSendParams);
                if (isOk)
                {
                    this._scanBdRdNoSendParamsList.Add(recordNoSendParams);
                }
                // In record mode a failed capture returns false but does not end the sequence or
                // raise any event.
                return isOk;
            }
            else
            {
                bool isSent;
                if (writePack is PackageRequestWriteData)
                {
                    PackageRequestWriteData pack = writePack as PackageRequestWriteData;
                    isSent = this._serverProxy.SendRequestWriteData(pack);
                }
                else
                {
                    PackageRequestWriteFile pack = writePack as PackageRequestWriteFile;
                    isSent = this._serverProxy.SendRequestWriteFile(pack);
                }
                // A refused packet gets no completion, so the sequence ends here as failed.
                if (!isSent)
                {
                    EndSequence(false);
                }
                return isSent;
            }
        }


        /// <summary>
        /// 接收卡表格对应类型的下标类型
        /// </summary>
        private enum LockType : int
        {
            /// <summary>
            /// 参数表
            /// </summary>
            Params = 0,
            /// <summary>
            /// Oe表
            /// </summary>
            OETable,
        }
    }
}
