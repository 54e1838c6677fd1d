/*
 * Runs one brightness change on the LED screens of a display, either in one jump or in steps
 * toward a target value, and reports the outcome through a single callback. The public
 * StartDelayProc claims a busy flag and moves the work to the thread pool. There GetPortNeedProc
 * resolves each screen to its sender ports and any redundant slave ports. When stepping is
 * requested, the current brightness is first read from the first port that answers.
 * SetBrightToScreenNew then asks each COM port whether screen-wide adjustment is supported and
 * sends every step, either as one screen-wide command per COM port or as one write per sender
 * port. Write callbacks share the _IsSuccess and _busyFlag fields and end the run through
 * NotifyDelayProcRes, which frees the accessor for the next call.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Allows one brightness run at a time per instance; a second StartDelayProc made while a run
    /// is active gets an immediate Busy result instead of being queued.
    /// </summary>
    public class BirghtDelayProcAccessor
    {
        // The tags of the requests this accessor sends, as the smart-brightness log tells them apart.
        public const string SET_GAMMA_VALUE_TAG = "SetGammaValueTag";
        public const string SET_GAMMA_TABLE_TAG = "SetGammaTableTag";
        public const string SEND_CONFIG_REGISTER_TAG = "SendConfigRegisterTag";
        public const string SEND_REDBRIGHT_TAG = "SendRedBrightTag";
        public const string SEND_VRED_BRIGHT_TAG = "SendVRedBrightTag";
        public const string SEND_GREEN_BRIGHT_TAG = "SendGreenBrightTag";
        public const string SEND_BLUE_BRIGHT_TAG = "SendBlueBrightTag";
        /// <summary>
        /// Set by the screen-wide support probe in SetBrightToScreenNew; it picks
        /// BrightOnScreenAdjust when true and BrightOnPortAdjust when false, and stays false when
        /// no COM port answers the probe.
        /// </summary>
        private bool _isScreenAdjustFlag = false;      
        /// <summary>
        /// 0 while idle and 1 while a run is active; it is swapped with Interlocked so two callers
        /// cannot both claim the accessor.
        /// </summary>
        private int _busyFlag = 0;
        /// <summary>
        /// Caller's token from StartDelayProc; it is handed back in the result and with every log
        /// event, and cleared when the run ends.
        /// </summary>
        private object _userToken;
        /// <summary>
        /// Signalled by the support probe once a COM port answers or all ports have been tried, so
        /// SetBrightToScreenNew can stop waiting.
        /// </summary>
        private AutoResetEvent _autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Per-run state. One instance travels as the UserToken of every request in a run, so each
        /// callback can continue the run from it.
        /// </summary>
        private class ProcParams
        {
            public SmartBrightAdjustType ScheduleType { get; set; }
            /// <summary>
            /// One entry per sender port of the matched screens, in discovery order; every step
            /// writes to each entry, and to its slave port when it has one.
            /// </summary>
            public List<PortReduMapping> NeedAdjustPortList = new List<PortReduMapping>();
            /// <summary>
            /// Filled in step with NeedAdjustPortList, so both lists always have the same count;
            /// ReadFirstScreenCurBright bounds its index by this list and reads from the other.
            /// </summary>
            public List<ScreenPortAddrInfo> ScreenPortInfos = new List<ScreenPortAddrInfo>();
            public PortReduMapping MappingForReadBright = null;
            /// <summary>
            /// Index of the port the brightness read is trying; it moves forward each time both the
            /// master and the slave of a mapping fail.
            /// </summary>
            public int ReadPortIndex = 0;
            /// <summary>
            /// Position in NeedAdjustPortList for the one-port-at-a-time chain of SetBrightToScreen
            /// and OnWriteGlobalBrightness.
            /// </summary>
            public int CurAdjustPortIndex = 0;
            public SmartAdjustGammaParams SmartGammaParams { get; set; }
            public ColorTempInfo ColorTempInfoValue { get; set; }
            /// <summary>
            /// DestBright is the target, SourceBright the brightness last sent (first the value
            /// read back), and OneStepBright the step size; a step of 0 or less means a single
            /// jump.
            /// </summary>
            public int DestBright = 0;
            public int SourceBright = 0;
            public int OneStepBright = 0;
            public int OneStepDelayTime = 0;
        }

        /// <summary>
        /// Links a master sender port to its redundant slave port, if any, under the serial port
        /// name the port was found on.
        /// </summary>
        private class PortReduMapping
        {
            public string SerialPortName = "";

            public bool  IsHaveRedu = false;
            public ScreenPortAddrInfo MasterPortInfo = null;
            public ScreenPortAddrInfo SlavePortInfo = null;
        }

        /// <summary>
        /// Bit masks of the selected output ports of one sender: bit n of PortLow stands for port n
        /// (0 to 7), and bit n of PortHigh for port n + 8.
        /// </summary>
        private class ScreenSendBrightCommand
        {
            public byte PortLow { get; set; }
            public byte PortHigh { get; set; }
        }

        /// <summary>
        /// Log callback: the request tag or message, whether it succeeded, and the caller's token.
        /// </summary>
        public delegate void OnWriteLogHandler(string tag, bool isResult,object _userToGen);
        private CompletedBrightDelayProc _callBack = null;
        private ILCTServerBaseProxy _serverProxy = null;
        private OnWriteLogHandler _outputLogEvent = null;

        public BirghtDelayProcAccessor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }



        /// <summary>
        /// Returns at once. The result always arrives through callBack, either here on the calling
        /// thread when busy or later from a pool or protocol callback thread.
        /// </summary>
        public void StartDelayProc(CompletedBrightDelayProc callBack,OnWriteLogHandler outputlog,BrightDelayProcParams param,object userToken)
        {
            // Exchange sets the flag and returns its old value in one step; a nonzero old value
            // means another run owns the accessor, so the new caller is refused without touching
            // the stored token or callbacks.
            if (System.Threading.Interlocked.Exchange(ref _busyFlag, 1) != 0)
            {
                if (callBack != null)
                {
                    callBack(new CompletedBrightDelayProcResult { Result = BrightDelayProcResult.Busy, ScheduleType = param.ScheduleType, BrightValue = 0, UserToken = userToken });
                }
                return;
            }
            // These are kept in fields, not in ProcParams, because NotifyDelayProcRes and
            // OnOutputEvent read them from whichever callback ends the run.
            _userToken = userToken;
            _callBack = callBack;
            _outputLogEvent = outputlog;

            // Port discovery and the stepping loop block on waits and delays, so they run on a
            // pool thread, not on the caller's.
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(StartDelayProc),param);
        }

        /// <summary>
        /// Pool-thread entry. It resolves the ports and then takes either the direct path or the
        /// read-first path.
        /// </summary>
        private void StartDelayProc(object state)
        {
            BrightDelayProcParams param = (BrightDelayProcParams)state;
            ProcParams procParams = null;
            // False means some screen in the display could not be matched to a sender; no request
            // is sent in that case.
            bool isHardwareReady = GetPortNeedProc(param, out procParams);

            if (!isHardwareReady)
            {
                NotifyDelayProcRes(BrightDelayProcResult.ScrInDisplayLost, param.ScheduleType, 0);
                return;
            }

           ////2013-9-6 检查是否需要延时处理        
            if (procParams.OneStepBright <= 0)  //不需要分步调整亮度
            {
                // With source equal to target, SetBrightToScreenNew sends a single write at the
                // target, and that write also carries the gamma and color temperature commands.
                procParams.SourceBright = procParams.DestBright;
                SetBrightToScreenNew(procParams);       //将亮度直接设置为目标亮度   
            }
            else
            {
                // The run then continues in OnReadGlobalBrightness, which starts the stepping loop
                // from the brightness read back.
                ReadFirstScreenCurBright(procParams,false);
            }
        }

        /// <summary>
        /// 获取需要亮度调整的端口。
        /// </summary>
        private bool  GetPortNeedProc(BrightDelayProcParams param, out ProcParams procParam)
        {
            procParam = new ProcParams();
            procParam.NeedAdjustPortList = new List<PortReduMapping>();
            // Every screen in the display must match at least one LED display of some COM entry;
            // the first screen without a match makes the method return false at once.
            for (int i = 0; i < param.Display.ScreenList.Count; i++)
            {
                OneScreenInSupperDisplay screenInfo = param.Display.ScreenList[i];
                bool isFind = false;
                foreach (KeyValuePair<string, OneCOMHWBaseInfo> pair in param.AllComHWInfo.AllInfoDict)
                {
                    // Cheap filter first, case-insensitive: a screen's UDID contains the first
                    // sender serial of its COM entry. The loop below then checks for an exact UDID
                    // match for each LED display index.
                    if (screenInfo.ScreenUDID.ToUpper().Contains(pair.Value.FirstSenderSN.ToUpper()))
                    {
                        for (int j = 0; j < pair.Value.LEDDisplayInfoList.Count; j++)
                        {
                            string temp = CustomTransform.GetScreenUdid(pair.Value.FirstSenderSN, j).ToUpper();
                            if (screenInfo.ScreenUDID.ToUpper() == temp)
                            {
                                List<ScreenPortAddrInfo> addrList = null;
                                pair.Value.LEDDisplayInfoList[j].GetScreenPortAddrInfo(out addrList);
                                List<PortReduMapping> reduMappingList = new List<PortReduMapping>();
                                for (int m = 0; m < addrList.Count; m++)
                                {
                                    // Null when the COM entry has no redundancy record for this
                                    // master port.
                                    ScreenPortAddrInfo reduInfo = FindSlavePort(pair.Value.ReduInfoList, addrList[m]);
                                    PortReduMapping temp2 = new PortReduMapping();
                                    temp2.MasterPortInfo = addrList[m];
                                    // The dictionary key names the serial port the requests for
                                    // this port are sent on.
                                    temp2.SerialPortName = pair.Key;
                                    reduMappingList.Add(temp2);
                                    if (reduInfo != null)
                                    {
                                        temp2.IsHaveRedu = true;
                                        temp2.SlavePortInfo = reduInfo;
                                    }
                                    if (procParam.MappingForReadBright == null)
                                    {
                                        procParam.MappingForReadBright = temp2;
                                    }
                                    // Both lists are appended together so that an index into one
                                    // is valid in the other.
                                    procParam.ScreenPortInfos.Add(addrList[m]);
                                    procParam.NeedAdjustPortList.Add(temp2);
                                }
                                isFind = true;
                            }
                        }
                    }
                }

                // No COM entry produced an exact UDID match for this screen.
                if (!isFind)
                {
                    return false;
                }
            }

            // Step settings are copied over unchanged; GetNextBright clamps the last step, so the
            // step size does not need to divide the distance.
            procParam.ScheduleType = param.ScheduleType;
            procParam.DestBright = param.DestBright;
            procParam.OneStepBright = param.OneStepBright;
            procParam.OneStepDelayTime = param.OneStepDelayTime;
            procParam.SmartGammaParams = param.SmartGammaParams;
            //根据目标亮度和智能亮度库，得到该亮度的色温等参数
            ColorTempInfoNew temInfoNew = null;
            ColorTempBrightInfo brightInfo = null;
            // Looks up the brightness entry of the smart-brightness table for the target
            // brightness. On success the chosen entry and gains are written back into the caller's
            // ColorTempInfoValue object, which is a reference type.
            if (_smartCommon.GetColorTempBrightInfo(param.DestBright, param.ColorTempInfoValue.BrightInfos, out brightInfo))
            {
                param.ColorTempInfoValue.AdjustBrightInfo = brightInfo;
                if (param.ColorTempInfoValue is ColorTempInfoNew)
                {
                    if (param.ColorTempInfoValue.IsSupportCurrentGain)
                    {
                        temInfoNew = param.ColorTempInfoValue as ColorTempInfoNew;
                        temInfoNew.ChipGain.RedGain = brightInfo.RedGain;
                        temInfoNew.ChipGain.BlueGain = brightInfo.BlueGain;
                        temInfoNew.ChipGain.GreenGain = brightInfo.GreenGain;
                        // The VRed channel is driven with the red gain, the same way
                        // AdjustGammaColor sends RedBright as the VRed brightness.
                        temInfoNew.ChipGain.VRedGain = brightInfo.RedGain;
                    }
                }
                else if (param.ColorTempInfoValue.IsSupportCurrentGain)
                {
                    // Older color temperature info carries its gains as one prebuilt register
                    // payload, built here from the chip config and the chosen entry.
                    param.ColorTempInfoValue.SendGainBytes = _smartCommon.GetChipConfigBytes(param.ColorTempInfoValue.ChipConfig, brightInfo);
                }
            }
            else
            {
                // Without a table entry, AdjustBrightInfo is not refreshed; turning color
                // temperature off keeps AdjustGammaColor out of the block that reads it.
                param.ColorTempInfoValue.IsColorTempAdjust = false;
            }

            procParam.ColorTempInfoValue = param.ColorTempInfoValue;
            return true;
        }

        //查找主端口的冗余端口
        private ScreenPortAddrInfo FindSlavePort(List<SenderRedundancyInfo> reduList,ScreenPortAddrInfo curPort)
        {
            // No redundancy configured means no slave port.
            if (reduList == null || reduList.Count == 0)
            {
                return null;
            }
            // A record matches only when both the master port index and the master sender index
            // equal those of the given port.
            SenderRedundancyInfo redu = reduList.Find((reduInfo) => {
                if (reduInfo.MasterPortIndex == curPort.PortIndex && reduInfo.MasterSenderIndex == curPort.SenderIndex)
                {
                    return true;
                }
                return false;
            });

            if (redu == null)
            {
                return null;
            }
            else 
            {
                // The slave gets the redundancy record's sender and port, but keeps the master's
                // scanner count and connection index range, since both drive the same receivers.
                return new ScreenPortAddrInfo() { SenderIndex=redu.SlaveSenderIndex,  LoadScannerCount=curPort.LoadScannerCount, MaxConnectIndex=curPort.MaxConnectIndex, MinConnectIndex=curPort.MinConnectIndex, PortIndex=redu.SlavePortIndex};
            }
        }

        /// <summary>
        /// Sends one read of the global brightness, for the master port or (when isRedu is set) the
        /// slave port of the mapping at ReadPortIndex. OnReadGlobalBrightness either starts the
        /// stepping loop or comes back here with the next candidate.
        /// </summary>
        private void ReadFirstScreenCurBright(ProcParams procParams, bool isRedu)
        {
            // Every port and its slave failed, so the run ends as a communication error with -2 as
            // its value.
            if (procParams.ReadPortIndex >= procParams.ScreenPortInfos.Count)
            {
                NotifyDelayProcRes(BrightDelayProcResult.CommErr, procParams.ScheduleType, -2);
                return;
            }
           
                string portName = "";
                ScreenPortAddrInfo addrInfo=null;
                string tag = "OnReadGlobalBrightness";
                ushort scanIndex = 0;
                // The slave is read at the far end of its chain (MaxConnectIndex) and the master
                // at the near end (MinConnectIndex); the "_Redu" tag tells the callback which of
                // the two failed.
                if (isRedu)
                {
                    addrInfo = procParams.NeedAdjustPortList[procParams.ReadPortIndex].SlavePortInfo;
                    scanIndex = (ushort)addrInfo.MaxConnectIndex;
                    tag = tag + "_Redu";
                }
                else
                {
                    addrInfo = procParams.NeedAdjustPortList[procParams.ReadPortIndex].MasterPortInfo;
                    scanIndex = (ushort)addrInfo.MinConnectIndex;
                }

                portName = procParams.NeedAdjustPortList[procParams.ReadPortIndex].SerialPortName;

                // The receiver is addressed by scan index. ProcParams goes along as the UserToken
                // so the callback can continue the same run.
                PackageRequestReadData data = TGProtocolParser.ReadGlobalBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, scanIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, OnReadGlobalBrightness);
                data.UserToken = procParams;
                _serverProxy.SendRequestReadData(data);
       
        }


        /// <summary>
        /// Probes the COM ports one at a time, each by a request on its own completion, until one
        /// answers or none remain; comPortList is used up as the probe proceeds.
        /// </summary>
        private void ReadFirstScreenSupportAllAdjust(List<string> comPortList)
        {
            // No port is left: the waiting thread is released and _isScreenAdjustFlag keeps its
            // last value, which is false after a failed probe.
            if (comPortList.Count == 0)
            {
                _autoResetEvent.Set();
                return;
            }
            // The first port is removed before the request is sent, so the callback receives only
            // the ports not yet tried.
            string portName = comPortList[0];
            comPortList.Remove(portName);
            string tag = "OnReadFirstScreenSupportAllAdjust";
            PackageRequestReadData data = TGProtocolParser.ReadSender_ScreenAdjustBrightFlag(portName, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, OnReadFirstScreenSupportAllAdjust);
            data.UserToken = comPortList;
            _serverProxy.SendRequestReadData(data);

        }

        /// <summary>
        /// A failed probe clears the flag and moves on to the next port. The first successful
        /// answer decides the flag for the whole run, and the remaining ports are not asked.
        /// </summary>
        private void OnReadFirstScreenSupportAllAdjust(object sender, CompletePackageRequestEventArgs e)
        {
            List<string> ports = (List<string>)e.Request.UserToken;
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || (e.Request.AckCode != AckCodes.OK))
            {
                this._isScreenAdjustFlag = false;
                ReadFirstScreenSupportAllAdjust(ports);
                return;
            }
            // Setting the event here also stops any further recursion, because no more requests
            // are sent.
            this._isScreenAdjustFlag = TGProtocolParser.ParseSender_ScreenAdjustBrightFlag((PackageRequestReadData)e.Request);     
            _autoResetEvent.Set();
        }


        /// <summary>
        /// Reset at the start of each SetBrightToScreenNew run. Failed intermediate brightness
        /// writes clear it, and the "_Complete" callback reads it to choose OK or CommErr.
        /// </summary>
        private bool _IsSuccess = true;
        SmartBrightCommon _smartCommon = new SmartBrightCommon();
        /// <summary>
        /// Thread-pool wrapper so OnReadGlobalBrightness can start the blocking loop without
        /// blocking its own callback.
        /// </summary>
        private void SetBrightToScreenNewThread(object p)
        {
            ProcParams procParams = p as ProcParams;
            SetBrightToScreenNew(procParams);
        }

        /// <summary>
        /// Runs the whole brightness change on the calling thread: probe support, then send every
        /// step with a short delay between steps. The final result comes from
        /// OnWriteGlobalBrightnessNew.
        /// </summary>
        private void SetBrightToScreenNew(ProcParams procParams)
        {
            _IsSuccess = true;
            // Each distinct serial port is probed once, even when it carries several sender ports.
            List<string> comPortList = new List<string>();
            foreach (PortReduMapping mapping in procParams.NeedAdjustPortList)
            {
                if (!comPortList.Contains(mapping.SerialPortName))
                {
                    comPortList.Add(mapping.SerialPortName);
                }
            }

            if (comPortList.Count > 0)
            {
                int count = comPortList.Count;
                ReadFirstScreenSupportAllAdjust(comPortList);
                // Waits up to 1200 ms for each probed port, for example 3600 ms for three ports.
                // On timeout the run goes on with whatever flag value is set at that moment.
                _autoResetEvent.WaitOne(1200 * count, false);
            }

            // No change is needed, but one write at the current value is still sent, so the
            // "_Complete" callback fires, the gamma and color commands go out, and the run ends.
            if (procParams.DestBright == procParams.SourceBright)
            {
                SetBrightToScreenModdleBright(procParams, procParams.SourceBright);
                return;
            }

            // Example: source 100, target 40, step 25 sends 75, 50, then 40 (clamped), three
            // writes in all.
            while (procParams.DestBright != procParams.SourceBright)
            {
                int nextBright = GetNextBright(procParams.SourceBright, procParams.DestBright, procParams.OneStepBright);
                // SourceBright is updated before the send, so on the last step it equals
                // DestBright; this is what makes the send methods add the gamma and color commands
                // to that step only.
                procParams.SourceBright = nextBright;
                SetBrightToScreenModdleBright(procParams, nextBright);
                // Resets the index used by the one-port chain.
                procParams.CurAdjustPortIndex = 0;
                CustomTransform.Delay(30, 1);
            }           
        }

        /// <summary>
        /// Chooses one screen-wide command per COM port when the probe reported support, otherwise
        /// one write per sender port.
        /// </summary>
        private void SetBrightToScreenModdleBright(ProcParams procParams, int nextBright)
        {
            if (_isScreenAdjustFlag)
            {
                BrightOnScreenAdjust(procParams, nextBright);
            }
            else
            {
                BrightOnPortAdjust(procParams, nextBright);
            }
        }

        /// <summary>
        /// Sends a global brightness write to every master port and to each slave port, using the
        /// scanboard broadcast address inside each port.
        /// </summary>
        private void BrightOnPortAdjust(ProcParams procParams, int nextBright)
        {
            string portName = "";
            string tag = "SetBrightToScreen";

            for (int i = 0; i < procParams.NeedAdjustPortList.Count; i++)
            {
                PortReduMapping mapping = procParams.NeedAdjustPortList[i];
                ScreenPortAddrInfo addrInfo = mapping.MasterPortInfo;
                ScreenPortAddrInfo tempInfo = null;
                portName = mapping.SerialPortName;

                if (procParams.NeedAdjustPortList[i].IsHaveRedu)
                {
                    tempInfo = mapping.SlavePortInfo;
                }

                // Only the very last request of the final step is tagged "_Complete". If the last
                // mapping has a slave, the master keeps the plain tag and the slave write below
                // gets the suffix.
                if (i == procParams.NeedAdjustPortList.Count - 1 && tempInfo == null && nextBright == procParams.DestBright)
                {
                    tag += "_Complete";
                }

               // True only on the final step (or the single write of a direct run), so gamma and
               // color commands are sent once per port, before its last brightness write.
               if (procParams.SourceBright == procParams.DestBright)
                {
                    //发送伽玛值、智能亮度值等命令
                    AdjustGammaColor(portName, addrInfo,  procParams);
                    if (tempInfo != null)
                    {
                        AdjustGammaColor(portName, tempInfo, procParams);
                    }
                }

                // Plain-tagged writes only record failures in _IsSuccess; the run is reported when
                // the "_Complete" write calls back.
                PackageRequestWriteData data = TGProtocolParser.SetGlobalBrightness( portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, nextBright, null, OnWriteGlobalBrightnessNew);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);

                // The slave port is written with the same brightness, so both paths of a redundant
                // link agree.
                if (tempInfo != null)
                {
                    if (i == procParams.NeedAdjustPortList.Count - 1 && nextBright == procParams.DestBright)
                    {
                        tag = tag + "_Complete";
                    }

                    data = TGProtocolParser.SetGlobalBrightness(portName, tempInfo.SenderIndex, tempInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, nextBright, null, OnWriteGlobalBrightnessNew);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);
                }
            }
        }

        /// <summary>
        /// Groups all master and slave ports by serial port and sender, then sends one screen-wide
        /// brightness command per serial port to the sender broadcast address.
        /// </summary>
        private void BrightOnScreenAdjust(ProcParams procParams, int nextBright)
        {
            string portName = "";
            string tag = "SetBrightToScreen";
            // serial port name → sender index → port bit masks; each serial port becomes one
            // command below.
            Dictionary<string, Dictionary<byte, ScreenSendBrightCommand>> screenSendBrightCommandDic = new Dictionary<string, Dictionary<byte, ScreenSendBrightCommand>>();

            //添加串口发送信息
            for (int i = 0; i < procParams.NeedAdjustPortList.Count; i++)
            {
                PortReduMapping mapping = procParams.NeedAdjustPortList[i];
                ScreenPortAddrInfo addrInfo = mapping.MasterPortInfo;
                ScreenPortAddrInfo tempInfo = null;
                portName = mapping.SerialPortName;
                if (procParams.NeedAdjustPortList[i].IsHaveRedu)
                {
                    tempInfo = mapping.SlavePortInfo;
                }

                if (procParams.SourceBright == procParams.DestBright)
                {
                    //发送伽玛值、智能亮度值、调色温等命令
                    AdjustGammaColor(portName, addrInfo, procParams);
                    if (tempInfo != null)
                    {
                        AdjustGammaColor(portName, tempInfo, procParams);
                    }
                }

                // Ports that share a sender are merged into that sender's bit masks, and a slave
                // on the same sender sets its own bit.
                SetSenderPortInfo(portName, addrInfo, ref screenSendBrightCommandDic);
                if (tempInfo != null)
                {
                    SetSenderPortInfo(portName, tempInfo, ref screenSendBrightCommandDic);
                }
            }

            int n = 0;
            foreach (KeyValuePair<string, Dictionary<byte, ScreenSendBrightCommand>> item in screenSendBrightCommandDic)
            {
                // Payload: brightness, sender count (16-bit low byte first), then four bytes per
                // sender: sender index low and high, then port masks low and high. One sender
                // gives 3 + 4 = 7 bytes.
                byte[] vs = new byte[3 + 4 * item.Value.Count];
                vs[0] = (byte)nextBright;
                vs[1] = (byte)item.Value.Count;
                vs[2] = (byte)(item.Value.Count >> 8);
                int m = 0;
                foreach (KeyValuePair<byte, ScreenSendBrightCommand> channel in item.Value)
                {
                    // Example: sender 1 with ports 0 and 9 gives 01 00 01 02 (index 1, high index
                    // 0, PortLow bit 0, PortHigh bit 1).
                    vs[3 + 4 * m] = channel.Key;
                    vs[3 + 4 * m + 1] = (byte)(channel.Key >> 8);
                    vs[3 + 4 * m + 2] = channel.Value.PortLow;
                    vs[3 + 4 * m + 3] = channel.Value.PortHigh;
                    m++;
                }
                // Only the last serial port's command on the final step carries "_Complete";
                // dictionary enumeration order decides which port that is.
                if (n == screenSendBrightCommandDic.Count - 1 && nextBright == procParams.DestBright)
                {
                    tag = tag + "_Complete";
                }
                n++;
                // Each command goes to the broadcast address of the senders on that serial port;
                // the payload selects which senders and ports apply it.
                PackageRequestWriteData data = TGProtocolParser.SetSender_ScreenAdjustBrightCommand(item.Key, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, vs, null, OnWriteGlobalBrightnessNew);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);
            }
        }


        /// <summary>
        /// Sets the bit of one port in the masks of its sender, creating the serial port and sender
        /// entries on first use; a port already set is left unchanged.
        /// </summary>
        private void SetSenderPortInfo(string portName,ScreenPortAddrInfo addrInfo,ref Dictionary<string, Dictionary<byte, ScreenSendBrightCommand>> screenSendBrightCommandDic)
        {
            if (!screenSendBrightCommandDic.ContainsKey(portName))
            {
                screenSendBrightCommandDic.Add(portName, new Dictionary<byte, ScreenSendBrightCommand>());
            }

            if (!screenSendBrightCommandDic[portName].ContainsKey(addrInfo.SenderIndex))
            {
                screenSendBrightCommandDic[portName].Add(addrInfo.SenderIndex, new ScreenSendBrightCommand());
            }

            // Ports 8 and up go in the high mask; for example port 10 sets bit 2 of PortHigh.
            if (addrInfo.PortIndex >= 8)
            {
                screenSendBrightCommandDic[portName][addrInfo.SenderIndex].PortHigh = (byte)(screenSendBrightCommandDic[portName][addrInfo.SenderIndex].PortHigh | (1 << (addrInfo.PortIndex - 8)));
            }
            else
            {
                screenSendBrightCommandDic[portName][addrInfo.SenderIndex].PortLow = (byte)(screenSendBrightCommandDic[portName][addrInfo.SenderIndex].PortLow | (1 << addrInfo.PortIndex));
            }
        }

        /// <summary>
        /// Completion handler for the stepping writes. Only the "_Complete" request ends the run,
        /// and any plain write that failed earlier turns that end into CommErr.
        /// </summary>
        private void OnWriteGlobalBrightnessNew(object sender, CompletePackageRequestEventArgs e)
        {
            ProcParams procParams = (ProcParams)e.Request.UserToken;
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || (e.Request.AckCode != AckCodes.OK))
            {
                // A failed intermediate write does not stop the loop; it only marks the run as
                // failed.
                if (e.Request.Tag == "SetBrightToScreen")
                {
                    _IsSuccess = false;
                    return;
                }
                else if (e.Request.Tag == "SetBrightToScreen_Complete")
                {
                    // The final write failed, so the run ends as a communication error no matter
                    // what came before.
                    NotifyDelayProcRes(BrightDelayProcResult.CommErr,procParams.ScheduleType, procParams.DestBright);
                    return;
                }
            }
            else
            {
                // Successful plain-tagged writes need no action.
                if (e.Request.Tag == "SetBrightToScreen_Complete")
                {
                    if (_IsSuccess)
                    {
                        NotifyDelayProcRes(BrightDelayProcResult.OK, procParams.ScheduleType,procParams.DestBright);
                    }
                    else
                    {
                        NotifyDelayProcRes(BrightDelayProcResult.CommErr, procParams.ScheduleType,procParams.DestBright);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the gamma curve and color temperature settings to one port. It sends nothing when
        /// neither gamma adjustment nor color temperature is enabled.
        /// </summary>
        private void AdjustGammaColor(string portName, ScreenPortAddrInfo addrInfo,  ProcParams procParams)
        {
            PackageRequestWriteData data = null;
            if (procParams.SmartGammaParams != null && procParams.SmartGammaParams.IsGammaAdjust)
            {
                // The gamma value is stored at ten times its size, so a stored 28 builds a curve
                // with exponent 2.8, mapping inputs 0–255 to outputs 0–65535.
                int[] gammaArray = GammaFileCreator.GetGammaValue(0, 255, 0, 65535, (double)(procParams.SmartGammaParams.GammaValue / 10f));
                byte[] gammaData = GetGammaTable(gammaArray);
                // The table travels as a file. The same temp file is rewritten for each port
                // before its upload, with the same contents within one run.
                string path = ConstValue.TEMP_FOLDER + "SmartTempGamma.tmp";
                SaveGammaTableToFile(gammaData, path);
                // The table is sent with the red gamma table request, and the gamma value follows
                // as a separate command; both results only go to the log through
                // OnWriteResultInfo.
                var req = TGProtocolParser.SetRedGammaTable(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGammaTableTag", false, path, 0, null, OnWriteResultInfo);
                req.UserToken = procParams;
                _serverProxy.SendRequestWriteFile(req);

                data = TGProtocolParser.SetGamma(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaValueTag", false, procParams.SmartGammaParams.GammaValue, null, OnWriteResultInfo);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);
            }
            // This block runs only when GetPortNeedProc found a table entry for the target, since
            // a failed lookup turns IsColorTempAdjust off, so AdjustBrightInfo belongs to this
            // run.
            if ((procParams.ColorTempInfoValue != null) && procParams.ColorTempInfoValue.IsColorTempAdjust)
            {
                if (procParams.ColorTempInfoValue is ColorTempInfoNew)
                {
                    ColorTempInfoNew temInfo = procParams.ColorTempInfoValue as ColorTempInfoNew;
                     if (temInfo.IsSupportCurrentGain)
                    {
                        // Newer color info builds its own list of register commands from the
                        // gains, and each command's register type selects the protocol request
                        // used to send it.
                        List<RegisterCmdInfo> cmdList = temInfo.ChipGain.GetCurrentGainSendCmds();
                        if (cmdList != null)
                        {
                            foreach (RegisterCmdInfo cmd in cmdList)
                            {
                                data = null;
                                switch (cmd.RegisterType)
	                            {
                                    case RegisterGroupType.Read_Register_Type1:
                                        data = TGProtocolParser.SetConfigRegister(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
		                                break;
                                    case RegisterGroupType.Write_Register_Type3:
                                        data = TGProtocolParser.SetConfigRegisterWrite3(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
                                        break;
                                    case RegisterGroupType.Write_Register_Type4:
                                        data = TGProtocolParser.SetConfigRegisterWrite4(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
                                        break;
		                            default:
		                                break;
	                            }
                                
                                data.UserToken = procParams;
                                _serverProxy.SendRequestWriteData(data);
                            }
                        }
                    }
                }
                else if (procParams.ColorTempInfoValue.IsSupportCurrentGain)
                {
                    // The chip config decides between the plain register write and the extended
                    // type-2 write for the prebuilt gain bytes.
                    if (!procParams.ColorTempInfoValue.ChipConfig.IsExtendCfgCmd)
                    {
                        data = TGProtocolParser.SetConfigRegister(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, procParams.ColorTempInfoValue.SendGainBytes, null, OnWriteResultInfo);
                    }
                    else
                    {
                        data = TGProtocolParser.SetConfigRegisterWriteType2(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, procParams.ColorTempInfoValue.SendGainBytes, null, OnWriteResultInfo);
                    }
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);
                }

            
                // Per-color brightness from the chosen table entry is sent last, after any gain
                // registers; VRed reuses the red value.
                data = TGProtocolParser.SetRedBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendRedBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.RedBright, null, OnWriteResultInfo);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);

                data = TGProtocolParser.SetVRedBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendVRedBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.RedBright, null, OnWriteResultInfo);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);


                data = TGProtocolParser.SetGreenBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendGreenBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.GreenBright, null, OnWriteResultInfo);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);


                data = TGProtocolParser.SetBlueBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendBlueBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.BlueBright, null, OnWriteResultInfo);
                data.UserToken = procParams;
                _serverProxy.SendRequestWriteData(data);
            }       
        }

        #region 老版与亮度无关的内容
        /// <summary>
        /// One-port-at-a-time path: sends the brightness (plus gamma and color on the final step)
        /// to the master or slave of the mapping at CurAdjustPortIndex. OnWriteGlobalBrightness
        /// then picks the next port or step.
        /// </summary>
        private void SetBrightToScreen(ProcParams procParams, int nextBright,bool isRedu)
        {
            // The index is read, not advanced here; OnWriteGlobalBrightness owns moving it.
            int tempIndex = procParams.CurAdjustPortIndex;
            PortReduMapping mapping = procParams.NeedAdjustPortList[tempIndex];
            string portName = "";
            ScreenPortAddrInfo addrInfo = null;
            string tag = "SetBrightToScreen";
            // The "_Redu" tag lets OnWriteGlobalBrightness tell a slave write apart, so it moves
            // on instead of writing the slave again.
            if (!isRedu)
            {
                addrInfo = mapping.MasterPortInfo;
            }
            else
            {
                addrInfo = mapping.SlavePortInfo;
                tag = "SetBrightToScreen_Redu";
            }
            portName = mapping.SerialPortName;

            PackageRequestWriteData data = null;
            // Same rule as the newer path: gamma and color commands go out only when this write is
            // the target value.
            if (procParams.SourceBright == procParams.DestBright)
            {
                if (procParams.SmartGammaParams != null && procParams.SmartGammaParams.IsGammaAdjust)
                {
                    int[] gammaArray = GammaFileCreator.GetGammaValue(0, 255, 0, 65535, (double)(procParams.SmartGammaParams.GammaValue / 10f));
                    byte[] gammaData = GetGammaTable(gammaArray);
                    string path = ConstValue.TEMP_FOLDER + "SmartTempGamma.tmp";
                    SaveGammaTableToFile(gammaData, path);
                    var req = TGProtocolParser.SetRedGammaTable(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGammaTableTag", false, path, 0, null, OnWriteResultInfo);
                    req.UserToken = procParams;
                    _serverProxy.SendRequestWriteFile(req);

                    data = TGProtocolParser.SetGamma(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaValueTag", false, procParams.SmartGammaParams.GammaValue, null, OnWriteResultInfo);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);
                }
                if ((procParams.ColorTempInfoValue != null) && procParams.ColorTempInfoValue.IsColorTempAdjust)
                {
                    if (procParams.ColorTempInfoValue is ColorTempInfoNew)
                    {
                        ColorTempInfoNew temInfo = procParams.ColorTempInfoValue as ColorTempInfoNew;
                        if (temInfo.IsSupportCurrentGain)
                        {
                            List<RegisterCmdInfo> cmdList = temInfo.ChipGain.GetCurrentGainSendCmds();
                            if (cmdList != null)
                            {
                                foreach (RegisterCmdInfo cmd in cmdList)
                                {
                                    data = null;
                                    switch (cmd.RegisterType)
	                                {
                                        case RegisterGroupType.Read_Register_Type1:
                                            data = TGProtocolParser.SetConfigRegister(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
		                                    break;
                                        case RegisterGroupType.Write_Register_Type3:
                                            data = TGProtocolParser.SetConfigRegisterWrite3(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
                                            break;
                                        case RegisterGroupType.Write_Register_Type4:
                                             data = TGProtocolParser.SetConfigRegisterWrite4(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, cmd.RegisterData, null, OnWriteResultInfo);
                                            break;
		                                default:
		                                    break;
	                                }
                                    data.UserToken = procParams;
                                    _serverProxy.SendRequestWriteData(data);
                                }
                            }
                        }
                    }
                    else if (procParams.ColorTempInfoValue.IsSupportCurrentGain)
                    {
                        if (!procParams.ColorTempInfoValue.ChipConfig.IsExtendCfgCmd)
                        {
                            data = TGProtocolParser.SetConfigRegister(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, procParams.ColorTempInfoValue.SendGainBytes, null, OnWriteResultInfo);
                        }
                        else
                        {
                            data = TGProtocolParser.SetConfigRegisterWriteType2(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendConfigRegisterTag", false, procParams.ColorTempInfoValue.SendGainBytes, null, OnWriteResultInfo);
                        }
           
                        data.UserToken = procParams;
                        _serverProxy.SendRequestWriteData(data);
                    }

            
                    data = TGProtocolParser.SetRedBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendRedBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.RedBright, null, OnWriteResultInfo);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);

                    data = TGProtocolParser.SetVRedBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendVRedBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.RedBright, null, OnWriteResultInfo);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);


                    data = TGProtocolParser.SetGreenBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendGreenBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.GreenBright, null, OnWriteResultInfo);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);


                    data = TGProtocolParser.SetBlueBrightness(portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendBlueBrightTag", false, procParams.ColorTempInfoValue.AdjustBrightInfo.BlueBright, null, OnWriteResultInfo);
                    data.UserToken = procParams;
                    _serverProxy.SendRequestWriteData(data);
                }
            }       

            // Unlike OnWriteGlobalBrightnessNew, the next request is chained from this write's
            // callback, so only one brightness write of this chain is in flight at a time.
            data = TGProtocolParser.SetGlobalBrightness( portName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, nextBright, null, OnWriteGlobalBrightness);
            data.UserToken = procParams;
            _serverProxy.SendRequestWriteData(data);
        }

        /// <summary>
        /// Passes each gamma, register and color brightness result to the log with its request tag;
        /// these results do not change the run's outcome.
        /// </summary>
        private void OnWriteResultInfo(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || (e.Request.AckCode != AckCodes.OK))
            {
                OnOutputEvent(e.Request.Tag,false);
            }
            else
            {
                OnOutputEvent(e.Request.Tag,true);
            }
        }

        /// <summary>
        /// Turns each curve value into two bytes, low byte first; for example 0x1234 becomes 34 12
        /// and 65535 becomes FF FF, so 256 values give 512 bytes.
        /// </summary>
        private byte[] GetGammaTable(int[] gammaArray)
        {
            byte[] gammaTable = new byte[gammaArray.Length * 2];
            int tempIndex = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                // The casts keep the low 8 bits and then the next 8 bits, so values above 65535
                // lose their upper bits.
                gammaTable[tempIndex] = (byte)gammaArray[i];
                tempIndex++;
                gammaTable[tempIndex] = (byte)(gammaArray[i] >> 8);
                tempIndex++;
            }
            return gammaTable;
        }

        /// <summary>
        /// Writes the table to fileName, creating its directory first, and returns true on success;
        /// a null table gives false without touching the disk.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // Path.GetDirectoryName drops the file name, so only the folder is checked and
                // created.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create replaces an existing file, so each call leaves only the new
                // table.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                // Failures are reported through the log callback, and the method then returns
                // false instead of throwing.
                OnOutputEvent("SaveGammaToFile" + ex.ToString(),false);
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Log output is dropped when the caller gave no handler; the current _userToken goes
        /// along, which is null once the run has ended.
        /// </summary>
        private void OnOutputEvent(string msg,bool isResult)
        {
            if (_outputLogEvent != null)
            {
                _outputLogEvent(msg, isResult,_userToken);
            }
        }


        /// <summary>
        /// Ends a run: reports to the stored callback, clears the token and callback, then frees
        /// the accessor.
        /// </summary>
        private void NotifyDelayProcRes(BrightDelayProcResult res, SmartBrightAdjustType scheduleType,int ResultValue)
        {
            // The callback runs before the busy flag is released, so a StartDelayProc called from
            // inside it is answered Busy.
            if (_callBack != null)
            {
                _callBack( new CompletedBrightDelayProcResult { Result = res, ScheduleType = scheduleType,BrightValue=ResultValue, UserToken=_userToken });
            }
            // Clearing these keeps a late completion from reporting a second time to the same
            // caller; results logged after this point carry a null token.
            _userToken = null;
            _callBack = null;
            // Released last, so a new run cannot overwrite the callback and token while this
            // result is still being delivered.
            System.Threading.Interlocked.Exchange(ref _busyFlag, 0);
        }

        /// <summary>
        /// Read completion. On failure it tries the slave of the same mapping, then the next
        /// mapping's master; on success it starts the stepping loop from the value read.
        /// </summary>
        private void OnReadGlobalBrightness(object sender, CompletePackageRequestEventArgs e)
        {
            ProcParams procParams = (ProcParams)e.Request.UserToken;

            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || (e.Request.AckCode != AckCodes.OK))
            {
                // The master read failed; the slave of the same mapping is tried before moving on.
                if (e.Request.Tag == "OnReadGlobalBrightness")
                {
                    // The bounds check protects the list index; an index past the end lets
                    // ReadFirstScreenCurBright report CommErr.
                    if (procParams.ReadPortIndex< procParams.NeedAdjustPortList.Count
                        && procParams.NeedAdjustPortList[procParams.ReadPortIndex].IsHaveRedu)
                    {
                        ReadFirstScreenCurBright(procParams, true);
                    }
                    else
                    {
                        procParams.ReadPortIndex++;
                        ReadFirstScreenCurBright(procParams,false);
                    }
                    return;
                }
                else if (e.Request.Tag == "OnReadGlobalBrightness_Redu")
                {
                    // The slave failed too, so the next mapping's master is tried.
                    procParams.ReadPortIndex++;
                    ReadFirstScreenCurBright(procParams,false);
                    return;
                }
               
            }
            else
            {
                // The first successful read sets the starting brightness for every port, not just
                // the one that was read.
                int res = 0;
                TGProtocolParser.ParseGlobalBrightness((PackageRequestReadData)e.Request,out res);
                procParams.SourceBright = res;
                // The loop blocks on a wait and on step delays, so it is moved to a pool thread
                // and this callback returns at once.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(SetBrightToScreenNewThread), procParams);
            }
        }

        /// <summary>
        /// Drives the one-port chain. It moves to the slave, then the next port, then the next
        /// step, and ends with OK after the step that reached the target has been written to every
        /// port; the request's result codes are not checked.
        /// </summary>
        private void OnWriteGlobalBrightness(object sender, CompletePackageRequestEventArgs e)
        {
            ProcParams procParams = (ProcParams)e.Request.UserToken;
            int tempIndex = procParams.CurAdjustPortIndex;
            // After a master write, a mapping with a slave gets the same brightness on its slave
            // before the chain moves on.
            if (e.Request.Tag == "SetBrightToScreen" && procParams.NeedAdjustPortList[tempIndex].IsHaveRedu)
            {
                SetBrightToScreen(procParams, procParams.SourceBright, true);
                return;
            }

            // More ports remain for this step; the same SourceBright goes to the next one.
            if (tempIndex < procParams.NeedAdjustPortList.Count - 1)
            {
                procParams.CurAdjustPortIndex++;
                SetBrightToScreen(procParams, procParams.SourceBright,false);
                return;
            }
                   
            // Example: source 50, target 40, step 25 gives 40. SourceBright becomes 40, so the
            // next pass over the ports also sends gamma and color.
            int nextBright = GetNextBright(procParams.SourceBright, procParams.DestBright, procParams.OneStepBright);
            if (procParams.SourceBright != procParams.DestBright)
            {
                procParams.CurAdjustPortIndex = 0;
                procParams.SourceBright = nextBright;
                SetBrightToScreen(procParams, nextBright,false);
                return;
            }
             
            // Reached only after the final step has been written to every port.
            NotifyDelayProcRes(BrightDelayProcResult.OK, procParams.ScheduleType,procParams.DestBright); 
        }

        /// <summary>
        /// Moves source one step toward dest without overshooting. Example: 100 toward 40 by 25
        /// gives 75; 50 toward 40 by 25 gives 40. Equal values return dest.
        /// </summary>
        private int GetNextBright(int source, int dest, int oneStep)
        {
            int nextBright = 0;
            // A step of 0 leaves source unchanged; the callers only step when OneStepBright is
            // above 0.
            if (source < dest)
            {
                nextBright = source + oneStep;
                if (nextBright > dest)
                {
                    nextBright = dest;
                }
            }
            else if (source > dest)
            {
                nextBright = source - oneStep;
                if (nextBright < dest)
                {
                    nextBright = dest;
                }
            }
            else
            {
                nextBright = dest;
            }
            return nextBright;
        }
        #endregion
    }
}
