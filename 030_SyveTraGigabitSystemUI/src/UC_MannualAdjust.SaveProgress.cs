using LCT.DataManager;
using LCT.Utils.Models;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using SyveTra.Message.Client;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        #region 发送数据到硬件

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.SaveToHW.cs holds
        /// <summary>
        /// 发送配置增益到所有接收卡
        /// </summary>
        private void SendConfigRegisterWrite(GainInfo sendGainInfo)
        {
            // Each precondition failure returns silently. No request is sent, no event is raised
            // and the save flag is left unchanged.
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (_physicalDisplayInfo == null)
            {
                return;
            }

            if (_chipRegistorInfo == null)
            {
                return;
            }

            // Only the four gains are copied into the shared register object. Its other fields
            // keep the values they already hold.
            _chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            _chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            _chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;
            _chipRegistorInfo.VRedGain = sendGainInfo.VRedGain;
            // The default serialization, replaced below for the chip types that use another
            // register layout. The last assignment is the one that gets sent.
            _gainDataBytes = _chipRegistorInfo.ToBytes();
            if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153)
            {
                _gainDataBytes = _chipRegistorInfo.ToBytesSecondReg();
            }
            else if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055)
            {
                // ICND2055 gains are serialized with advanced mode switched off on all three
                // colours. Afterwards the three flags are set to true whatever they held before,
                // so later code always sees them as true.
                ChipICND2055RegistorConfig chipICND2055RegistorConfig = (ChipICND2055RegistorConfig)this._chipRegistorInfo;
                chipICND2055RegistorConfig.ChipExtend.RedProperty.IsAdvancedMode = false;
                chipICND2055RegistorConfig.ChipExtend.GreenProperty.IsAdvancedMode = false;
                chipICND2055RegistorConfig.ChipExtend.BlueProperty.IsAdvancedMode = false;
                _gainDataBytes = _chipRegistorInfo.ToBytesTwentyNineReg();
                chipICND2055RegistorConfig.ChipExtend.RedProperty.IsAdvancedMode = true;
                chipICND2055RegistorConfig.ChipExtend.GreenProperty.IsAdvancedMode = true;
                chipICND2055RegistorConfig.ChipExtend.BlueProperty.IsAdvancedMode = true;
            }

            SystemLogCtrl.Info("准备开始发送电流增益信息-" +
                ",RedGain:" + sendGainInfo.RedGain.ToString() +
                ",GreenGain:" + sendGainInfo.GreenGain.ToString() +
                ",BlueGain:" + sendGainInfo.BlueGain.ToString() +
                ",VRedGain:" + sendGainInfo.VRedGain.ToString() +
                "");

            // Raised before any request is queued, so listeners see the operation start even if a
            // send later fails.
            if (BegeinSendDataToHardWareEvent != null)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendConfigRegister, sendGainInfo);
            }

            PackageRequestWriteData writeData = null;

            foreach (string portName in _curAllScreenPortAddrDic.Keys)
            {
                for (int j = 0; j < _curAllScreenPortAddrDic[portName].Count; j++)
                {
                    // For card type 8449 every request uses broadcast sender and port addresses.
                    // The same broadcast is repeated once per entry in the port's list, and no
                    // backup link is written.
                    if ((int)_oneSystemCardType == 8449)
                    {
                        if (!_chipRegistorInfo.IsExtendCfgCmd)
                        {
                            if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153)
                            {
                                writeData = TGProtocolParser.SetConfigRegisterWrite3(portName,
                                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetConfigRegisterWrite3",
                                false,
                                _gainDataBytes,
                               SetBeginRequest, SetCompleteRequestWriteData);
                            }
                            else if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065)
                            {
                                byte[] nBytes = new byte[8];
                                // The unit-register write takes the 8 bytes at offsets 3 to 10 of
                                // the serialized gain block. _gainDataBytes must hold at least 11
                                // bytes here, or Array.Copy throws ArgumentException. For ICN2065
                                // this block comes from ToBytes(), not ToBytesTwentyNineReg().
                                Array.Copy(_gainDataBytes, 3, nBytes, 0, 8);
                                writeData = TGProtocolParser.Set2055UnitRegisterWrite(portName,
                                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag,
                                    false,
                                    nBytes,
                                    (int)ChipICND2055ExtendProperty.GainReg,
                                    SetBeginRequest, SetCompleteRequestWriteData
                                    );
                            }
                            else
                            {
                                writeData = TGProtocolParser.SetConfigRegister(portName,
                                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendConfigRegisterTag,
                                true,
                                _gainDataBytes,
                               SetBeginRequest, SetCompleteRequestWriteData);
                            }
                        }
                        else
                        {
                            writeData = TGProtocolParser.SetConfigRegisterWriteType2(portName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag,
                            true,
                            _gainDataBytes,
                           SetBeginRequest, SetCompleteRequestWriteData);
                        }

                        // 原始发送
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else
                    {
                        if (!_chipRegistorInfo.IsExtendCfgCmd)
                        {
                            if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                                _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153)
                            {
                                writeData = TGProtocolParser.SetConfigRegisterWrite3(portName,
                                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetConfigRegisterWrite3",
                                false,
                                _gainDataBytes,
                               SetBeginRequest, SetCompleteRequestWriteData);
                            }
                            else if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065)
                            {
                                byte[] nBytes = new byte[8];
                                Array.Copy(_gainDataBytes, 3, nBytes, 0, 8);
                                writeData = TGProtocolParser.Set2055UnitRegisterWrite(portName,
                                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag,
                                    false,
                                    nBytes,
                                    (int)ChipICND2055ExtendProperty.GainReg,
                                    SetBeginRequest, SetCompleteRequestWriteData
                                    );
                            }
                            else
                            {
                                // On other card types only this path and the Type2 path address
                                // the real sender and port. The Write3 and 2055 paths still
                                // broadcast.
                                writeData = TGProtocolParser.SetConfigRegister(portName,
                                 _curAllScreenPortAddrDic[portName][j].SenderIndex, _curAllScreenPortAddrDic[portName][j].PortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendConfigRegisterTag,
                                false,
                                _gainDataBytes,
                               SetBeginRequest, SetCompleteRequestWriteData);
                            }
                        }
                        else
                        {
                            writeData = TGProtocolParser.SetConfigRegisterWriteType2(portName,
                                                  _curAllScreenPortAddrDic[portName][j].SenderIndex, _curAllScreenPortAddrDic[portName][j].PortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendConfigRegisterTag,
                                false,
                                _gainDataBytes,
                               SetBeginRequest, SetCompleteRequestWriteData);
                        }

                        // 原始发送
                        _serverProxy.SendRequestWriteData(writeData);

                        // A backup link is found by the sender/port key of the primary link. The
                        // same gain bytes then go to its slave sender and slave port, after the
                        // primary write has been queued.
                        if (_redundancyInfoDicDic.ContainsKey(portName))
                        {
                            string senderPortKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[portName][j].SenderIndex, _curAllScreenPortAddrDic[portName][j].PortIndex);
                            if (_redundancyInfoDicDic[portName].ContainsKey(senderPortKey))
                            {
                                if (!_chipRegistorInfo.IsExtendCfgCmd)
                                {
                                    if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                                        _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                                        _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                                        _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153)
                                    {
                                        writeData = TGProtocolParser.SetConfigRegisterWrite3(portName,
                                    _redundancyInfoDicDic[portName][senderPortKey].SlaveSenderIndex, _redundancyInfoDicDic[portName][senderPortKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                   "SetConfigRegisterWrite3",
                                   false,
                                    _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                                    }
                                    else if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055 || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065)
                                    {
                                        byte[] nBytes = new byte[8];
                                        Array.Copy(_gainDataBytes, 3, nBytes, 0, 8);
                                        writeData = TGProtocolParser.Set2055UnitRegisterWrite(portName,
                                            _redundancyInfoDicDic[portName][senderPortKey].SlaveSenderIndex, _redundancyInfoDicDic[portName][senderPortKey].SlavePortIndex,
                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                           StaticValue.SendConfigRegisterTag,
                                           false,
                                           nBytes,
                                           (int)ChipICND2055ExtendProperty.GainReg,
                                           SetBeginRequest, SetCompleteRequestWriteData);
                                    }
                                    else
                                    {
                                        writeData = TGProtocolParser.SetConfigRegister(portName,
                                    _redundancyInfoDicDic[portName][senderPortKey].SlaveSenderIndex, _redundancyInfoDicDic[portName][senderPortKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                   StaticValue.SendConfigRegisterTag,
                                   false,
                                    _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                                    }
                                }
                                else
                                {
                                    writeData = TGProtocolParser.SetConfigRegisterWriteType2(portName,
                                    _redundancyInfoDicDic[portName][senderPortKey].SlaveSenderIndex, _redundancyInfoDicDic[portName][senderPortKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                   StaticValue.SendConfigRegisterTag,
                                   false,
                                    _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                                }

                                // 原始发送
                                _serverProxy.SendRequestWriteData(writeData);
                            }
                        }
                    }
                }
            }

            // Marks that brightness gains have been written, for the later save step.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.SaveToHW.cs holds
        /// <summary>
        /// 保存数据到硬件
        /// 2020/11/13  逻辑变更
        /// </summary>
        private void SaveDataToHW()
        {
            if (_physicalDisplayInfo == null)
            {
                return;
            }

            // Starts as true for this round. Only the failure branch of the end-tagged completion
            // sets it to false.
            _isSaveDataSuccess = true;
            string strTag = StaticValue.SendSaveToHWTag;
            PackageRequestWriteData writeData;
            int curLinksIndexForSavingDataToHW = 0;
            // Passed to every flash-store request unchanged, as either 0 or 8.
            byte triggerConfigSaveScanLine = 0;//控制优化时是否触发配置保存行到刷新控制



            // A non-empty function list must contain the WhetherSupportSavePostiveCeceiveCard key,
            // or the indexer throws KeyNotFoundException.
            if (_scanFunction != null && _scanFunction.Count > 0 &&
                _scanFunction[ScannerFunctionListEnum.WhetherSupportSavePostiveCeceiveCard])
            {
                triggerConfigSaveScanLine = 8;//控制优化时是否触发配置保存行到刷新控制
            }
            SendProcessEnable(true, FrmMain_DisplayAdjustment.GetLangControlText("SavingData", "正在固化..."));
            bool isSetFirstLink = false;
            int portLink = 0;
            int senderLink = 0;
            // Finds the first sender with a live link across all ports. The break at 325 leaves
            // the inner loop and the one at 336 leaves the outer loop. A status of -1 means no
            // link.
            foreach (string portName in _curAllScreenSenderAddrDic.Keys)
            {
                for (int j = 0; j < _curAllScreenSenderAddrDic[portName].Count; j++)
                {
                    int senderIndex = _curAllScreenSenderAddrDic[portName][j].SenderIndex;
                    int senderLinkStatus = CommonDataManager.HardWareFirstLink.GetSenderLink(_serverProxy, portName, senderIndex);
                    if (senderLinkStatus != -1)
                    {
                        senderLink = senderLinkStatus;
                        portLink = senderIndex;
                        isSetFirstLink = true;
                        break;
                    }

                }
                if (isSetFirstLink)
                {
                   
                    // The stored position is used only after the last save completes, to poll that
                    // one scan board. If no link is found, the previous values stay, and
                    // SaveCmdNotify leaves SenderIndex at -1.
                    _firstLinkScan.SelectedPortName = portName;
                    _firstLinkScan.SenderIndex = portLink;
                    _firstLinkScan.PortIndex = senderLink;
                    _firstLinkScan.ScanBdIndex = 0;
                    break;
                }
            }

            // With an empty port list no request carries the end tag, so no completion notice
            // follows.
            foreach (string portName in _curAllScreenSenderAddrDic.Keys)
            {
                curLinksIndexForSavingDataToHW++;
                for (int j = 0; j < _curAllScreenSenderAddrDic[portName].Count; j++)
                {
                    // Only the very last request of all gets the end tag. For example, two ports
                    // with 3 and 2 senders send 5 requests, and only the 5th carries
                    // SendSaveToHWEndTag. The completion handler ignores every other tag, so the
                    // end-tagged request alone drives the result and the final notice.
                    if (curLinksIndexForSavingDataToHW == _curAllScreenSenderAddrDic.Count && j == (_curAllScreenSenderAddrDic[portName].Count - 1))
                    {
                        strTag = StaticValue.SendSaveToHWEndTag;
                    }

                    byte senderIndex = _curAllScreenSenderAddrDic[portName][j].SenderIndex;
                    writeData = TGProtocolParser.SetParameterStore2SpiFlash(portName,
                    senderIndex, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, false, triggerConfigSaveScanLine,// 控制优化时是否触发控制配置保存行标志为8,强制发送
                    null, CompleteSaveDataToHWRequest
                    );
                    _serverProxy.SendRequestWriteData(writeData);
                }
            }
        }
#endif

        /// <summary>
        /// 用来说明请求正在处理
        /// </summary>
        /// <param name="isShow"></param>
        /// <param name="showText"></param>
        private void SendProcessEnable(bool isShow, string showText)
        {
            // UI work must run on the owning thread. Other threads re-enter through a synchronous
            // Invoke.
            if (!this.InvokeRequired)
            {
                if (isShow)
                {
                    // Each show creates a new form and overwrites _processFrm. A close affects
                    // only the most recent one.
                    _processFrm = new Frm_Processing();
                    FrmMain_DisplayAdjustment.AdjusterFontObj.Attach(_processFrm);
                    _processFrm.BringToFront();
                    _processFrm.ShowProcessText(this.ParentForm, showText);
                }
                else
                {
                    if (_processFrm != null)
                    {
                        _processFrm.Close();
                    }
                }
            }
            else
            {
                SendWaitProcessDele d = new SendWaitProcessDele(SendProcessEnable);
                this.Invoke(d, new object[] { isShow, showText });
            }
        }


        /// <summary>
        /// 异步关闭ProcessForm
        /// </summary>
        private void CloseProcessFormSafely()
        {
            // 如果 ProcessForm 已经关闭或已释放，直接返回
            if (_processFrm == null || _processFrm.IsDisposed == true)
            {
                return;
            }

            try
            {
                // 跨线程检查 InvokeRequired
                if (this.InvokeRequired)
                {
                    // Marshals to the UI thread. SendProcessEnable would also do this itself.
                    this.Invoke(new Action(() =>
                    {
                        SendProcessEnable(false, "");
                    }));
                }
                else
                {
                    SendProcessEnable(false, "");
                }
            }
            catch (Exception ex)
            {
                // 捕获任何没有预见到的异常(如表单句柄不存在)
                SystemLogCtrl.Error("CloseProcessFormSafely error:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取当前端口的链接Sender号
        /// </summary>
        /// <param name="commPort"></param>
        /// <returns></returns>
        private ScanBoardPositionNew GetFirstLinkScan(string commPort)
        {
            ScanBoardPositionNew scanBoardPositionNew = new ScanBoardPositionNew();
            // The callback may arrive on another thread. The caller blocks until it signals or the
            // timeout passes.
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(_serverProxy);
            senderPortLinkStatusAccessor.GetSenderPortStatusByCom(commPort, (senderPortStatusList) =>
            {
                Func<ScanBoardPositionNew> func = () =>
                {
                    scanBoardPositionNew.SelectedPortName = commPort;
                    // -1 marks "no linked port found" when every link flag in the list is false.
                    scanBoardPositionNew.SenderIndex = -1;
                    foreach (var senderPortStatus in senderPortStatusList)
                    {
                        for (int i = 0; i < senderPortStatus.LinkList.Count; i++)
                        {
                            if (senderPortStatus.LinkList[i])
                            {
                                scanBoardPositionNew.SenderIndex = senderPortStatus.SenderIndex;
                                scanBoardPositionNew.PortIndex = i;
                                scanBoardPositionNew.ScanBdIndex = 0;
                                return scanBoardPositionNew;
                            }
                        }
                    }

                    return scanBoardPositionNew;
                };

                scanBoardPositionNew = func();
                autoResetEvent.Set();
            });

            // On timeout the fresh object is returned unfilled, and a late callback may still
            // replace the local afterwards.
            autoResetEvent.WaitOne(CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT);
            return scanBoardPositionNew;
        }

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.SaveToHW.cs holds
        /// <summary>
        /// 保存数据到硬件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteSaveDataToHWRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // After the control is disposed, completions are dropped without touching UI or state.
            if (_frmIsDispose)
            {
                return;
            }

            try
            {
                // Completion can arrive on a worker thread. It is re-entered on the UI thread
                // through a synchronous Invoke.
                if (this.InvokeRequired == false)
                {
                    // 硬件调平写配置烧录命令                                     
                    if (e.Request.Tag != StaticValue.SendSaveToHWEndTag)
                    {
                        return;
                    }

                    // The request is assumed to be a write request. Every request built by
                    // SaveDataToHW is one.
                    var da = (PackageRequestWriteData)e.Request;
                    // Success needs three things together: the packet result, the port result and
                    // the card's acknowledgement code all OK.
                    if (e.Request.PackResult == PackageResults.Success && e.Request.CommResult == Nova.IO.Port.CommResults.OK && e.Request.AckCode == (byte)PackageResults.Success)
                    {
                        if (da.bBroadcast)
                        {
                            SystemLogCtrl.Info("广播发送数据成功====" +
                          e.Request.Tag +
                          e.Request.DesAddr.ToString() +
                          e.Request.PortAddr.ToString() +
                          e.Request.ScanBoardAddr.ToString() +
                          (da.Data == null ? "" : Nova.Converts.ByteArrayToHexString(da.Data)) +
                          "");
                        }
                        else
                        {
                            SystemLogCtrl.Info("非广播发送数据成功====" +
                           e.Request.Tag +
                           e.Request.DesAddr.ToString() +
                           e.Request.PortAddr.ToString() +
                           e.Request.ScanBoardAddr.ToString() +
                           (da.Data == null ? "" : Nova.Converts.ByteArrayToHexString(da.Data)) +
                           "");
                        }
                    }
                    else
                    {
                        _isSaveDataSuccess = false;
                        var errorMsg = "PackResult:" + e.Request.PackResult.ToString() +
                            ",CommResult:" + e.Request.CommResult.ToString() +
                            ",AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                        SystemLogCtrl.Info("发送数据失败XXXX" +
                        e.Request.Tag +
                        e.Request.DesAddr.ToString() +
                        e.Request.PortAddr.ToString() +
                        e.Request.ScanBoardAddr.ToString() +
                        errorMsg);
                        // On failure the progress form closes at once. The end-tag check below
                        // still runs and still reports the result.
                        SendProcessEnable(false, "");
                    }

                    if (e.Request.Tag == StaticValue.SendSaveToHWEndTag)
                    {
                        // With no linked position known there is nothing to poll, so the result is
                        // reported straight from _isSaveDataSuccess.
                        if (_firstLinkScan.SenderIndex == -1||_firstLinkScan.SelectedPortName == null)
                        {
                            SaveCmdNotify(_isSaveDataSuccess);
                            return;
                        }

                        int delayTime = GetDelayTime();
                        PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(_serverProxy);
                        PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo();
                        packInfo.Com = _firstLinkScan.SelectedPortName;
                        packInfo.Sender = (byte)_firstLinkScan.SenderIndex;
                        packInfo.Port = (byte)_firstLinkScan.PortIndex;
                        packInfo.Scanner = (ushort)_firstLinkScan.ScanBdIndex;

                        // Poll count is delayTime divided by SENDER_SINGLEPACKAGE_TIMEOUT, rounded
                        // down, but never below MinlinksToHW. With the default 128 x 128 board and
                        // base 70, delayTime is 1120, so the count is 1120 /
                        // SENDER_SINGLEPACKAGE_TIMEOUT.
                        pollingScannerRegisterAccessor.ExcuteCheck(_serverProxy, packInfo, CommandTimeOut.SENDER_SINGLEPACKAGE_TIMEOUT,
                            (delayTime / CommandTimeOut.SENDER_SINGLEPACKAGE_TIMEOUT) < MinlinksToHW ? MinlinksToHW : (delayTime / CommandTimeOut.SENDER_SINGLEPACKAGE_TIMEOUT))
                             .Then((res) =>
                             {
                                 SaveCmdNotify(res == CheckResult.SUCCEES);
                             });
                      
                    }
                }
                else
                {
                    CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteSaveDataToHWRequest);
                    this.Invoke(d, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failing completion leaves no notice
                // and may leave the progress form open.
                SystemLogCtrl.Error("处理保存数据到硬件完成的事件时异常:" + ex.Message);
            }

        }
#endif

        private int GetDelayTime()
        {
            string value = ConfigurationManager.AppSettings["SolidifyScanBordCardTimeBase"];
            int delayTime;

            // A missing or non-numeric SolidifyScanBordCardTimeBase setting falls back to a base
            // of 70.
            if (!int.TryParse(value, out delayTime))
            {
                delayTime = 70;
            }

            int dCount;

            if (_scanBoardProp != null)
            {
                // Multiplies before dividing so small boards keep their precision. For example, 64
                // x 32 with base 70 gives 2048 * 70 / 1024 = 140. Very large width, height or base
                // values can overflow int.
                dCount = (_scanBoardProp.Width * _scanBoardProp.Height) * delayTime / 32 / 32;
            }
            else
            {
                // Without board properties a 128 x 128 board is assumed: 16384 * 70 / 1024 = 1120
                // with the default base.
                dCount = (128 * 128) * delayTime / 32 / 32;//取128*128
            }

            return dCount;
        }

        /// <summary>
        /// 发送保存到硬件命令
        /// </summary>
        /// <param name="isSucc"></param>
        private void SaveCmdNotify(bool isSucc)
        {
            // When disposed only the progress form is closed. No message is shown.
            if (_frmIsDispose)
            {
                CloseProcessFormSafely();
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    SaveCompeletedNotify(isSucc);


                }));
            }
            else
            {
                SaveCompeletedNotify(isSucc);
            }
            // Closed after the message call returns, then SenderIndex is reset to -1. This keeps a
            // later save with no linked sender from polling a stale position.
            SendProcessEnable(false, "");
            _firstLinkScan.SenderIndex = -1;
        }

        /// <summary>
        /// 保存完成通知
        /// </summary>
        /// <param name="isSucc"></param>
        private void SaveCompeletedNotify(bool isSucc)
        {
            if (_frmIsDispose)
            {
                return;
            }
            string msg = "";
            if (isSucc)
            {
                msg = "保存亮度参数到硬件成功!";
                msg = FrmMain_DisplayAdjustment.GetLangControlText("SaveDataToHWSuccessed", msg);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
            else
            {
                msg = "保存亮度参数到硬件失败!";
                msg = FrmMain_DisplayAdjustment.GetLangControlText("SaveDataToHWFailed", msg);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }


        #endregion

        #region 事件

        //高级设置页切换
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.SaveToHW.cs holds
        private void button_AdvanceClick(object sender, EventArgs e)
        {
            // The sender must be a Button. Any other type throws InvalidCastException.
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "button_GammaAdjust":
                    tabControl_AdvanceSetting.SelectedIndex = 0;
                    break;
                case "button_ColorTemp":
                    tabControl_AdvanceSetting.SelectedIndex = 1;
                    break;
                case "button_ColorGamut":
                    tabControl_AdvanceSetting.SelectedIndex = 2;
                    break;
                case "button_BAM":
                    // Index 3 is never selected by these buttons.
                    tabControl_AdvanceSetting.SelectedIndex = 4; //防止显示完页面背景图
                    break;
                case "button_FactorySetting":
                    tabControl_AdvanceSetting.SelectedIndex = 5; //防止显示完页面背景图
                    break;
            }
            // Runs for every button, including names that match no case and leave the selected
            // page unchanged.
            button_SwitchFontColorAndSwitchICON(btn);
        }
#endif

        #endregion



    }
}
