using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Brightness
{
    #region 设置降低亮度模式Event定义
    public class BeginSetLowBightModeEventArgs : EventArgs
    {
        public object UserToken
        {
            get { return _userToken; }
        }
        private object _userToken = null;
        public BeginSetLowBightModeEventArgs(object userToken)
        {
            _userToken = userToken;
        }
    }

    public delegate void BeginSetLowBightModeEventHandler(object sender, BeginSetLowBightModeEventArgs e);

    public class CompleteSetLowBrightModeEventArgs : EventArgs
    {
        public bool IsSuccessful
        {
            get { return _isSuccessful; }
        }

        public object UserToken
        {
            get { return _userToken; }
        }
        private bool _isSuccessful = false;
        private object _userToken = null;
        public CompleteSetLowBrightModeEventArgs(bool isSuccessful, object userToken)
        {
            _isSuccessful = isSuccessful;
            _userToken = userToken;
        }
    }

    #region 低亮度记录不发送参数
    public class LowBrightRecordNoSendParams
    {
        /// <summary>
        /// 降低亮度的硬件设置最高亮度的色差比
        /// </summary>
        public float NormalizedBright = 0;
        /// <summary>
        /// 插入修改显示屏亮度命令的索引,插入点基于 List<ScanBdRecordNoSendParams> ScanBdRDNoSendParamsList
        /// </summary>
        public int InsertGlobalBrightCmdIndex = 0;
        /// <summary>
        /// 降低硬件亮度时从硬件获取到的数据 点和内存点对应
        /// </summary>
        public List<ScanBdRecordNoSendParams> ScanBdRDNoSendParamsList = null;
    }
    #endregion
    public delegate void CompleteSetLowBightModeEventHandler(object sender, CompleteSetLowBrightModeEventArgs e);
    #endregion

    public class LowBrightnessPerformer
    {
        #region EVENT: 开始/结束（发送控制LCD降低亮度模式的过程）
        public event BeginSetLowBightModeEventHandler BeginSetLowBrightModeEvent;
        private void OnBeginSetLowBrightModeEvent(object sender, BeginSetLowBightModeEventArgs e)
        {
            if (BeginSetLowBrightModeEvent != null)
            {
                BeginSetLowBrightModeEvent(sender, e);
            }
        }

        public event CompleteSetLowBightModeEventHandler CompleteSetLowBrightModeEvent;
        private void OnCompleteSetLowBrightModeEvent(object sender, CompleteSetLowBrightModeEventArgs e)
        {
            if (CompleteSetLowBrightModeEvent != null)
            {
                CompleteSetLowBrightModeEvent(sender, e);
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 通讯对象
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
        }
        /// <summary>
        /// 连接串口名称
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _portName;
            }

            set
            {
                _portName = value;
            }
        }
        /// <summary>
        /// 是否记录下该命令
        /// </summary>
        public bool IsRecordNoSend
        {
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }
        #endregion

        #region 变量
        ILCTServerBaseProxy _serverProxy = null;
        private string _portName = "";

        private string LOCK_SCANBD_PARAMS = "LockScanBdProp";
        private string LOCK_OE_PARAMS = "LockOEParams";

        private string UNLOCK_SCANBD_OE_PARAMS = "UnlockScanBdOEParams";

        private string SEND_SCANBD_PARAMS = "SendScanBdParams";
        private string SEND_OE_TABLE = "SendOETable";
        private string SEND_ANOTHER_OE_TABLE = "SendAnotherOETable";
        private string SEND_NEWOE_TABLE = "SendNewOETable";
        private string SEND_ANOTHER_NEWOE_TABLE = "SendAnotherNewOETable";
        private string SEND_AUTOREFRESHRATE_ADAPT = "SendAutoRefreshRateAdapt";

        private int _isSending = 0;

        private byte _senderAddr = 0;
        private byte _portAddr = 0;
        private UInt16 _scanBdAddr = 0;

        private int _registorBright = 255;

        private OneLowBrightnessInfo _sendLowBrightInfo = null;

        private object _userToken = null;

        private bool _isRecordNoSend = false;

        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();
        #endregion

        #region 构造函数
        public LowBrightnessPerformer(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }
        #endregion

        /// <summary>
        /// 每次发送一个亮度文件
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">接收卡地址</param>
        /// <param name="lowBrightnessList">显示屏工作参数</param>
        /// <param name="brightness">FlashLED亮度（0.0-1.0）</param>
        /// <param name="userToken">当前LED配置项作为参数传递，从"发送完成"事件得到的参数中去除，用于UI任务相互区分</param>
        public bool SendLowBrightnessMode(string portName, byte senderAddr, byte portAddr, UInt16 scanBdAddr, List<OneLowBrightnessInfo> lowBrightnessList,
                                float brightness, object userToken)
        {

            // The flag only admits one sequence at a time. It is cleared when the whole sequence
            // ends, on success, on failure or on a null request.
            if (Interlocked.Exchange(ref _isSending, 1) != 0) return false;

            //初始化全局变量
            int index = GetSelModeByBrightness(brightness, lowBrightnessList, out _registorBright);
            if (index < 0)
            {
                Interlocked.Exchange(ref _isSending, 0);
                return false;
            }

            _portName = portName;
            _senderAddr = senderAddr;
            _portAddr = portAddr;
            _scanBdAddr = scanBdAddr;
            _userToken = userToken;
            _sendLowBrightInfo = lowBrightnessList[index];

            //发送 开始发送亮度文件 命令 
            OnBeginSetLowBrightModeEvent(this, new BeginSetLowBightModeEventArgs(_userToken));
            //发送锁定设备命令
            SendLockParameters(true, LockType.Params);

            return true;
        }

        /// <summary>
        /// 当不进入低亮度时，走专门的流程处理,发送某个亮度文件
        /// </summary>
        /// <param name="lowBrightnessInfo"></param>
        /// <returns></returns>
        public bool SendStandarBightnessMode(string portName, byte senderAddr, byte portAddr, UInt16 scanBdAddr, OneLowBrightnessInfo lowBrightnessInfo
                                                    , float brightness, object userToken)
        {
            if (Interlocked.Exchange(ref _isSending, 1) != 0) return false;

            GetSelModeByBrightness(brightness, new List<OneLowBrightnessInfo> { lowBrightnessInfo }, out _registorBright);

            _portName = portName;
            _senderAddr = senderAddr;
            _portAddr = portAddr;
            _scanBdAddr = scanBdAddr;
            _userToken = userToken;
            _sendLowBrightInfo = lowBrightnessInfo;

            //发送 开始发送亮度文件 命令
            OnBeginSetLowBrightModeEvent(this, new BeginSetLowBightModeEventArgs(_userToken));
            //发送锁定设备命令
            SendLockParameters(true, LockType.Params);
            return true;
        }

        /// <summary>
        /// 根据亮度选择亮度文件，并计算寄存器亮度
        /// </summary>
        /// <param name="brightness"></param>
        /// <param name="lowBrightnessList"></param>
        /// <param name="registorBright"></param>
        /// <returns></returns>
        public int GetSelModeByBrightness(float brightness, List<OneLowBrightnessInfo> lowBrightnessList, out int registorBright)
        {
            registorBright = 255;

            // An empty list returns -1 with the register brightness left at 255.
            if (lowBrightnessList.Count == 0) return -1;

            List<OneLowBrightnessInfo> enabledList = new List<OneLowBrightnessInfo>();
            for (int i = 0; i < lowBrightnessList.Count; i++)
            {
                OneLowBrightnessInfo lowBrightInfo = lowBrightnessList[i];
                enabledList.Add(lowBrightInfo);
            }
            enabledList.Sort(new Comparison<OneLowBrightnessInfo>(AscSort));

            List<float> normalizedBrightnessList = new List<float>();

            // After the ascending sort, the last entry holds the largest efficiency, which every
            // table is normalized against.
            float maxBright = enabledList[enabledList.Count - 1].BrightnessEfficiency;

            for (int i = 0; i < enabledList.Count; i++)
            {
                float normalizedBright = enabledList[i].BrightnessEfficiency / maxBright;
                normalizedBrightnessList.Add(normalizedBright);
            }
            int index = 0;
            // The tables are ascending here, so the first normalized value at or above the wanted
            // brightness is the dimmest table that can still reach it. If none qualifies, index
            // stays 0, the dimmest table.
            for (int i = 0; i < normalizedBrightnessList.Count; i++)
            {
                //找到刚刚大于要设置的亮度
                if (normalizedBrightnessList[i] >= brightness)
                {
                    index = i;
                    break;
                }
            }

            //note - 计算单独发送brightness时 寄存器亮度
            registorBright = (byte)(255 * (brightness / normalizedBrightnessList[index]));

            // The index refers to the caller's unsorted list, not to the sorted copy.
            return lowBrightnessList.IndexOf(enabledList[index]);
        }

        /// <summary>
        /// 计算flash led时显示屏的整体亮度 - 取所有降低亮度表中的最大亮度来比较
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="fieldRate"></param>
        /// <param name="lowBrightnessList"></param>
        /// <returns></returns>
        public float CaculateGlobalBrightness(ScanBoardProperty scanBdProp, float fieldRate, List<OneLowBrightnessInfo> lowBrightnessList)
        {
            // With no tables there is nothing to compare against, so the full ratio 1.0 is
            // returned.
            if (lowBrightnessList.Count == 0)
            {
                return 1.0f;
            }

            float maxBrightness = lowBrightnessList[0].BrightnessEfficiency;
            for (int i = 0; i < lowBrightnessList.Count; i++)
            {
                if (lowBrightnessList[i].BrightnessEfficiency > maxBrightness)
                {
                    maxBrightness = lowBrightnessList[i].BrightnessEfficiency;
                }
            }

            SenderProperty senderProp = new SenderProperty();
            senderProp.FieldRate = fieldRate;
            //计算得到硬件的最大亮度
            IScanBoardCapability scanBoardCapability = ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdProp, senderProp);
            // This scales the hardware efficiency by the register brightness out of 255. For
            // example, efficiency 100 at brightness 255 gives 100. With a largest table efficiency
            // of 50, the result is 2.0.
            float curMaxHardwareBrightness = scanBoardCapability.BrightEfficiency * scanBdProp.Brightness / 255f;
            
            //默认显示屏最大亮度 / 降低亮度过程中需要显示屏提升的最大亮度
            return curMaxHardwareBrightness/maxBrightness;
        }

        /// <summary>
        /// 获取亮度文件在不发包情况下需要发送的包,相当于是预处理
        /// </summary>
        /// <param name="lowBrightList"></param>
        /// <returns></returns>
        public bool GetLowBrightRecordNoSendParams(List<OneLowBrightnessInfo> lowBrightList, out List<LowBrightRecordNoSendParams> lowBrightRecordNoSendParams)
        {
            lowBrightRecordNoSendParams = null;

            if (lowBrightList == null || lowBrightList.Count == 0)
            {
                return false;
            }

            lowBrightRecordNoSendParams = new List<LowBrightRecordNoSendParams>();

            List<OneLowBrightnessInfo> enabledList = new List<OneLowBrightnessInfo>();
            for (int i = 0; i < lowBrightList.Count; i++)
            {
                OneLowBrightnessInfo lowBrightInfo = lowBrightList[i];
                enabledList.Add(lowBrightInfo);
            }
            // The sort is descending, so the first entry holds the largest efficiency used for
            // NormalizedBright.
            enabledList.Sort(new Comparison<OneLowBrightnessInfo>(DescSort));

            float maxBright = enabledList[0].BrightnessEfficiency;

            // These calls run the same order as the completion chain, but back to back. Packets
            // are captured into _scanBdRdNoSendParamsList only while IsRecordNoSend is set.
            for (int i = 0; i < enabledList.Count; i++)
            {
                _portName = "COM1";
                _senderAddr = 0;
                _portAddr = 0;
                _scanBdAddr = 0;
                _userToken = null;
                _sendLowBrightInfo = enabledList[i];
                // Each table gets a fresh list, so one record's packets never mix with another's.
                _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

                //发送锁定设备命令
                SendLockParameters(true, LockType.Params);

                //发送scanbd 参数
                SendScanBdProp();

                //发送动态刷新率参数
                SendAdaptAutoRefreshRate();

                //发送OE表
                SendOETable(true);

                //发送新OE数据
                SendNewOETable(true);

                SendLockParameters(true, LockType.OETable);

                //发送OE表
                SendOETable(false);

                //发送新OE数据
                SendNewOETable(false);

                //发送解锁设备命令
                SendLockParameters(false, LockType.Params);

                LowBrightRecordNoSendParams lowBrightRecordNoSendParam = new LowBrightRecordNoSendParams();
                // For example, an efficiency of 40 against a largest efficiency of 80 gives 0.5.
                lowBrightRecordNoSendParam.NormalizedBright = _sendLowBrightInfo.BrightnessEfficiency / maxBright;//默认显示的亮度/所有亮度文件中最大的亮度值
                lowBrightRecordNoSendParam.ScanBdRDNoSendParamsList = _scanBdRdNoSendParamsList;
                //需要插入修改显示屏亮度命令 
                lowBrightRecordNoSendParam.InsertGlobalBrightCmdIndex = 3;

                lowBrightRecordNoSendParams.Add(lowBrightRecordNoSendParam);
            }

            return true;
        }

        private int AscSort(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
            {
                return -1;
            }
            else if (first.BrightnessEfficiency == second.BrightnessEfficiency)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        private int DescSort(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            // A null on either side is treated as equal, so the sort does not dereference it.
            if (first == null || second == null)
            {
                return 0;
            }

            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
            {
                return 1;
            }
            else if (first.BrightnessEfficiency == second.BrightnessEfficiency)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        #region 发送包
        private enum LockType { Params, OETable };
        private void SendLockParameters(bool isLock, LockType lockType)
        {
            // An unlock leaves the test mode at 0 and uses the unlock tag, whatever the lockType.
            TestMode testMode = 0;
            string tag = UNLOCK_SCANBD_OE_PARAMS;
            int delayMillisecond = 25;
            if (isLock)
            {
                if (lockType == LockType.Params)
                {
                    testMode = TestMode.LockSYSParams;
                    tag = LOCK_SCANBD_PARAMS;
                }
                else
                {
                    testMode = TestMode.LockOEParams;
                    tag = LOCK_OE_PARAMS;
                }
            }

            PackageRequestWriteData setTestPackage
                = TGProtocolParser.SetSelfTestMode(_portName, _senderAddr, _portAddr, (ushort)_scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, testMode, null
                , new CompletePackageRequestEventHandler(CompleteRequestDealing));

            SendRequestWritePack(setTestPackage, delayMillisecond);
        }

        /// <summary>
        /// 发送扫描板参数
        /// </summary>
        private void SendScanBdProp()
        {
            // The property is cloned so that overriding Brightness with the register value leaves
            // the stored table untouched.
            ScanBoardProperty scanBrdProp = (ScanBoardProperty)_sendLowBrightInfo.ScanBoardProp.Clone();
            scanBrdProp.Brightness = _registorBright; //单独发送scanBd，亮度参数要设置为registorBright

            byte[] data = scanBrdProp.ToArray();
            ushort offset = 0;

            // With offset 0, this copies the first 255 bytes of the serialized properties.
            int length = 255 - offset;
            byte[] realData = new byte[length];
            Array.Copy(data, (int)offset, realData, 0, length);

            PackageRequestWriteData writePack = new PackageRequestWriteData(_portName,
                                 (byte)254,
                                 _senderAddr,(byte)1,
                                 _portAddr,
                                 (uint)_scanBdAddr,
                                 (ushort)512,
                                 offset,
                                 (byte)0x00,
                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, (string)SEND_SCANBD_PARAMS,
                                 false, realData, length, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

            SendRequestWritePack(writePack, 0);
        }

        /// <summary>
        /// 发送oe表
        /// </summary>
        private void SendOETable(bool isAotherOETable)
        {
            ScanBoardProperty scanBdProp = (ScanBoardProperty)_sendLowBrightInfo.ScanBoardProp.Clone();
            SenderProperty senderProp = _sendLowBrightInfo.SenderProp;

            IScanBoardCapability scanBoardCapability = ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdProp, senderProp);

            // 将OE表写入临时文件中
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, ref scanBdProp);

            // True selects the high ("another") table, which the sequence sends first, before the
            // OE lock.
            if (!isAotherOETable)
            {
                PackageRequestWriteFile writePack =
                    TGProtocolParser.SetOETable(_portName,
                     _senderAddr, _portAddr,
                     _scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    (string)SEND_OE_TABLE, false, ConstValue.TEMP_OE_FILE, 0,
                     null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

                SendRequestWritePack(writePack, 0);
            }
            else
            {
                PackageRequestWriteFile writePack =
                    TGProtocolParser.SetOEHighTable(_portName,
                     _senderAddr, _portAddr,
                     _scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    (string)SEND_ANOTHER_OE_TABLE, false, ConstValue.TEMP_OE_FILE, 0,
                     null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

                SendRequestWritePack(writePack, 0);
            }
        }

        /// <summary>
        /// 发送新oe表
        /// </summary>
        private void SendNewOETable(bool isAotherOETable)
        {
            ScanBoardProperty scanBdProp = (ScanBoardProperty)_sendLowBrightInfo.ScanBoardProp.Clone();
            SenderProperty senderProp = _sendLowBrightInfo.SenderProp;

            IScanBoardCapability scanBoardCapability = ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdProp, senderProp);

            byte[] data = OEFileCreator.GetNewOETableData(scanBdProp);

            // The true/false meaning matches SendOETable: true sends the high table.
            if (!isAotherOETable)
            {
                PackageRequestWriteData writePack = TGProtocolParser.SetScanner_NewOETable(_portName,
                  _senderAddr, _portAddr, (uint)_scanBdAddr,
                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                 (string)SEND_NEWOE_TABLE, false, data,
                  null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

                SendRequestWritePack(writePack, 0);
            }
            else
            {
                PackageRequestWriteData writePack = TGProtocolParser.SetScanner_NewOEHighTable(_portName,
                  _senderAddr, _portAddr, (uint)_scanBdAddr,
                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                 (string)SEND_ANOTHER_NEWOE_TABLE, false, data,
                  null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

                SendRequestWritePack(writePack, 0);
            }
        }

        /// <summary>
        /// 发送动态刷新率参数
        /// </summary>
        private void SendAdaptAutoRefreshRate()
        {
            // This works on a clone, so setting the refresh rates does not modify the stored
            // properties.
            ScanBoardProperty tempScanBdProp = (ScanBoardProperty)_sendLowBrightInfo.ScanBoardProp.Clone();

            List<AutoAdjustRefreshRateParameters> autoAdjustRefreshRateParamsList = null;
            //设置扫描板的实际刷新率
            HWAccessorCalculator.SetVariousScanBdRefreshRate(tempScanBdProp, false, ref autoAdjustRefreshRateParamsList);

            //获取每块扫描板的刷新率设置项的协议数据
            byte[] autoRefreshRate = HWAccessorCalculator.GetAutoRefreshRateBytesSeq(autoAdjustRefreshRateParamsList);

            PackageRequestWriteData writePack = TGProtocolParser.SetScanner_AutoRefreshRate(_portName,
	                 _senderAddr, _portAddr, (uint)_scanBdAddr,
	                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
	                 (string)SEND_AUTOREFRESHRATE_ADAPT, false, autoRefreshRate,
	                 null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

            SendRequestWritePack(writePack, 25);
        }
        #endregion

        /// <summary>
        /// Ends the running sequence: the busy flag is cleared and the result is reported.
        /// </summary>
        private void EndSequence(bool isSuccessful)
        {
            Interlocked.Exchange(ref _isSending, 0);
            OnCompleteSetLowBrightModeEvent(this, new CompleteSetLowBrightModeEventArgs(isSuccessful, _userToken));
        }

        #region 通用发送数据包逻辑
        /// <summary>
        /// 总的请求完成事件(完成逻辑)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request != null)
            {
                // The tag identifies which sequence step finished, and it drives both the failure
                // check and the next step.
                string str = e.Request.Tag;

                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)(e.Request.AckCode), str, e.Request);
            }
            else
            {
                // A null request cannot advance the chain, so the busy flag is cleared here.
                Interlocked.Exchange(ref _isSending, 0);
            }
        }

        /// <summary>
        /// 详细处理请求完成后的步骤
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        /// <param name="request"></param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            //请求发送或通讯过程出现的异常
            if (ackType != AckResults.CMD_ACK || comRes != CommResults.RESP_SUCCESSFUL || packageRes != PackageResults.PACK_SUCCESSFUL)
            {
                // Any failed ack, communication or packing result on a sequence tag ends the
                // chain. It reports completion with false and sends nothing further.
                if (strTag == LOCK_SCANBD_PARAMS || strTag == SEND_SCANBD_PARAMS || strTag == SEND_OE_TABLE || strTag == UNLOCK_SCANBD_OE_PARAMS
                    || strTag == LOCK_OE_PARAMS || strTag == SEND_ANOTHER_OE_TABLE || strTag == SEND_AUTOREFRESHRATE_ADAPT || strTag == SEND_NEWOE_TABLE
                        || strTag == SEND_ANOTHER_NEWOE_TABLE)
                {
                    EndSequence(false);
                    return;
                }
            }

            // This chain keeps the fixed order: lock params, scan-board params, auto refresh rate,
            // high OE table, high new OE table, lock OE, OE table, new OE table, unlock. Each step
            // is sent only when the previous tag completes, so reordering branches changes what
            // reaches the card.
            if (strTag == LOCK_SCANBD_PARAMS)
            {
                CustomTransform.Delay(200, 10);
                //发送扫描板参数
                SendScanBdProp();
            }
            else if (strTag == SEND_SCANBD_PARAMS)
            {
                //发送动态刷新率参数
                SendAdaptAutoRefreshRate();
            }
            else if (strTag == SEND_AUTOREFRESHRATE_ADAPT)
            {
                //发送oe表
                SendOETable(true);
            }
            else if (strTag == SEND_ANOTHER_OE_TABLE)
            {
                //发送新OE数据
                SendNewOETable(true);
            }
            else if (strTag == SEND_ANOTHER_NEWOE_TABLE)
            {
                //发送锁定设备命令
                SendLockParameters(true, LockType.OETable);
            }
            else if (strTag == LOCK_OE_PARAMS)
            {
                //发送oe表
                SendOETable(false);
            }
            else if (strTag == SEND_OE_TABLE)
            {
                //发送新OE数据
                SendNewOETable(false);
            }
            else if (strTag == SEND_NEWOE_TABLE)
            {
                //发送解锁设备命令
                SendLockParameters(false, LockType.Params);
            }
            else if (strTag == UNLOCK_SCANBD_OE_PARAMS)
            {
                // Success is reported only when the unlock completes, so a sequence that stops
                // earlier never raises a successful completion.
                EndSequence(true);
            }
        }

        private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, out ScanBdRecordNoSendParams para)
        {
            bool isSuccess = false;

            para = new ScanBdRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            // The card address joins the high and low halves. For example, HighAddr 0x0001 and
            // LowAddr 0x0002 give 0x00010002.
            para.ScanBdAddr = (((uint)writePack.HighAddr) << 16) + writePack.LowAddr;
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData writeData = writePack as PackageRequestWriteData;
                // Only DataLength bytes are kept, so a larger backing buffer is not recorded.
                para.ParamsData = new byte[writeData.DataLength];
                Array.Copy(writeData.Data, para.ParamsData, writeData.DataLength);
                isSuccess = true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                PackageRequestWriteFile writeFile = writePack as PackageRequestWriteFile;
                try
                {
                    // File packets are recorded by reading the whole file back into ParamsData. A
                    // read failure returns false, and that packet is not added to the list.
                    CustomTransform.Delay(50, 1);
                    using (FileStream fs = new FileStream(writeFile.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        para.ParamsData = buffer;
                    }
                    isSuccess = true;
                }
                catch (Exception ee)
                {
                    ee.ToString();
                    isSuccess = false;
                }
            }

            StringBuilder message = new StringBuilder();
            message.Append("接收卡地址：");
            message.AppendLine(para.ScanBdAddr.ToString("X8"));
            message.Append("数据：");
#if DEBUG
            string temppath = "D:\\" + Guid.NewGuid().ToString();
            if (para.ParamsData != null)
            {
                try
                {
                    using (FileStream fs = new FileStream(temppath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        fs.Write(para.ParamsData, 0, para.ParamsData.Length);
                    }
                }
                catch (Exception ee)
                {
                    ee.ToString();
                }
            }
            message.AppendLine(temppath);
#endif

            Debug.WriteLine(message.ToString());
            Debug.WriteLine("--------------------------------------------------------");
            Debug.WriteLine("--------------------------------------------------------");
            Debug.WriteLine("--------------------------------------------------------");
            return isSuccess;
        }

        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond)
        {
            // In record mode nothing reaches the server proxy, so no completion callback fires and
            // the chain is not advanced from here.
            if (_isRecordNoSend)
            {
                ScanBdRecordNoSendParams para;
                bool isSuccess = GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out para);
                if (isSuccess)
                {
                    _scanBdRdNoSendParamsList.Add(para);
                }
                return isSuccess;
            }
            else
            {
                // Any pack that is not a data pack is treated as a file pack.
                bool isSent;
                if (writePack is PackageRequestWriteData)
                {
                    PackageRequestWriteData writeData = writePack as PackageRequestWriteData;
                    isSent = _serverProxy.SendRequestWriteData(writeData);
                }
                else
                {
                    PackageRequestWriteFile writeFile = writePack as PackageRequestWriteFile;
                    isSent = _serverProxy.SendRequestWriteFile(writeFile);
                }
                // A refused packet gets no completion, so the sequence ends here as failed.
                if (!isSent)
                {
                    EndSequence(false);
                }
                return isSent;
            }
        }
        #endregion
    }
}
