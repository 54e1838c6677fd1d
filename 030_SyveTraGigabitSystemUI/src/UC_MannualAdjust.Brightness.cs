/*
 * Sends brightness adjustments from the manual-adjust control to the display hardware, as green,
 * blue or global brightness frames through _serverProxy. Each public-facing sender first checks
 * the server and the physical display info, raises BegeinSendDataToHardWareEvent, then walks
 * _curAllScreenPortAddrDic so every sender/port pair gets a frame addressed to all scan boards.
 * Wherever _redundancyInfoDicDic holds a slave for a pair, the same frame is repeated to the slave
 * sender and port. Global brightness also passes through SendGainForBrightGray, which may rescale
 * the value and push current gains when the best-gray checkbox is on. Each completed send sets
 * IsSaveBrightAdjustInfo on _saveDataToHWInfo.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Resource;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        #region 私有方法
        /// <summary>
        /// 发送绿光亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendGreenBrightness(Byte sendData)
        {
            // Stop before logging or notifying anyone when the server check fails, so no frames
            // and no save flag result.
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            // Without physical display info nothing is sent.
            if (null == _physicalDisplayInfo)
            {
                return;
            }
            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendGreenBright-" + sendData.ToString());
            // Listeners hear of the send before any frame is queued, with the display index, the
            // operation type and the raw value.
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendGreenBright, sendData);
            }

            PackageRequestWriteData writeData = null;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                // Each entry is one sender/port pair on this comm port; the frame goes to the
                // scan-board broadcast address behind that port.
                for (int i = 0; i < _curAllScreenPortAddrDic[commPort].Count; i++)
                {
                    writeData = TGProtocolParser.SetGreenBrightness(commPort, _curAllScreenPortAddrDic[commPort][i].SenderIndex,
                        _curAllScreenPortAddrDic[commPort][i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendGreenBrightTag, false, sendData,
                        SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(writeData);

                    // Redundancy entries are looked up first by comm port, then by the key built
                    // from the master sender and port index.
                    if (_redundancyInfoDicDic.ContainsKey(commPort))
                    {
                        string addKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][i].SenderIndex, _curAllScreenPortAddrDic[commPort][i].PortIndex);
                        if (_redundancyInfoDicDic[commPort].ContainsKey(addKey))
                        {
                            // The slave path receives the identical green value and tag, so both
                            // halves of a redundant link stay matched.
                            writeData = TGProtocolParser.SetGreenBrightness(commPort,
                                _redundancyInfoDicDic[commPort][addKey].SlaveSenderIndex, _redundancyInfoDicDic[commPort][addKey].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendGreenBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(writeData);
                        }
                    }
                }
            }

            // Marks brightness adjustment as pending to be saved; this runs even if the port
            // dictionary was empty and nothing was sent.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 发送蓝光亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBlueBrightness(Byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (null == _physicalDisplayInfo)
            {
                return;
            }
            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendBlueBright-" + sendData.ToString());
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendBlueBright, sendData);
            }

            PackageRequestWriteData writeData = null;
            // Same walk as the green path; the blue value is sent unchanged, without the best-gray
            // gain mapping used for global brightness.
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[commPort].Count; i++)
                {

                    writeData = TGProtocolParser.SetBlueBrightness(commPort, _curAllScreenPortAddrDic[commPort][i].SenderIndex,
                        _curAllScreenPortAddrDic[commPort][i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendBlueBrightTag, false, sendData,
                        SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(writeData);

                    // Slave sender and port from the redundancy map get the same blue frame as
                    // their master.
                    if (_redundancyInfoDicDic.ContainsKey(commPort))
                    {
                        string addKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][i].SenderIndex, _curAllScreenPortAddrDic[commPort][i].PortIndex);
                        if (_redundancyInfoDicDic[commPort].ContainsKey(addKey))
                        {
                            writeData = TGProtocolParser.SetBlueBrightness(commPort,
                                _redundancyInfoDicDic[commPort][addKey].SlaveSenderIndex, _redundancyInfoDicDic[commPort][addKey].SlavePortIndex,
                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendBlueBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(writeData);
                        }
                    }
                }
            }

            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        //发送亮度数据
        private void SendBrightnessData(string commPort, byte senderAddr, byte portAddr, byte sendData)
        {
            Byte valTosend = sendData;
            // May replace valTosend with a rescaled value when best-gray display is on, and may
            // send current-gain registers to this same address first.
            SendGainForBrightGray(ref valTosend, commPort, senderAddr, portAddr);


            PackageRequestWriteData writeData;
            writeData = TGProtocolParser.SetGlobalBrightness(commPort, senderAddr, portAddr,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendGlobalBrightTag, false, valTosend,
                SetBeginRequest, SetCompleteRequestWriteData);
            // The frame carries the possibly rescaled value, not the caller's raw sendData.
            _serverProxy.SendRequestWriteData(writeData);

            // Each global brightness frame is followed by an adaptive fourth-system frame to the
            // same address, carrying the fourthSystemBrightData field rather than this value.
            SendAdaptiveFourthSystemBrightData(commPort, senderAddr, portAddr);
        }

        /// <summary>
        /// 发送以太网同步卡总亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBrightness(Byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (null == _physicalDisplayInfo)
            {
                return;
            }
            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendBrightness-" + sendData.ToString());
            if (null != BegeinSendDataToHardWareEvent)
            {
                // The event fires before the null check below, so listeners can be told of a send
                // that then sends nothing.
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendBrightness, sendData);
            }

            if (_curAllScreenPortAddrDic == null)
            {
                return;
            }
            // Collects senders already served by a port-broadcast frame so the per-port pass below
            // can skip them.
            List<SenderAddrInfo> senderAddrLst = new List<SenderAddrInfo>();
            foreach (string commPort in _curAllScreenSenderAddrDic.Keys)
            {
                for (int m = 0; m < _curAllScreenSenderAddrDic[commPort].Count; m++)
                {
                    Byte senderAddr = _curAllScreenSenderAddrDic[commPort][m].SenderIndex;
                    // Only senders configured in _senderAddrInfoList with IsBroadcastSend get one
                    // frame addressed to all of their ports at once.
                    SenderAddrInfo senderInfo = _senderAddrInfoList.Find(item => item != null && item.Commport == commPort && item.SenderIndex == senderAddr);
                    if (senderInfo != null && senderInfo.IsBroadcastSend)
                    {
                        // One call here replaces a separate frame for each of this sender's ports.
                        SendBrightnessData(commPort, senderAddr, SystemAddress.PORT_BROADCAST_ADDRESS, sendData);
                        //如果在信息发送界面设置了该网口发送
                        senderAddrLst.Add(senderInfo);
                    }
                }
            }

            #region 发送亮度帧
            // Ports whose sender already got a port-broadcast frame in the pass above skip their own
            // frame, so they receive only one global brightness frame.
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[commPort].Count; i++)
                {
                    Byte senderAddr = _curAllScreenPortAddrDic[commPort][i].SenderIndex;
                    // Matches against senders that already got a broadcast frame, by both comm
                    // port and sender index.
                    SenderAddrInfo senderInfo = senderAddrLst.Find(item => item != null && item.Commport == commPort && item.SenderIndex == senderAddr);
                    Byte portAddr = _curAllScreenPortAddrDic[commPort][i].PortIndex;
                    if (senderInfo == null)
                    {
                        SendBrightnessData(commPort, senderAddr, portAddr, sendData);
                    }

                    // Redundant slaves are sent their own frame even when the master port was
                    // skipped, since the broadcast reached only the master sender.
                    if (_redundancyInfoDicDic.ContainsKey(commPort))
                    {
                        string addKey = GetRedundancyAddStr(senderAddr, portAddr);
                        if (_redundancyInfoDicDic[commPort].ContainsKey(addKey))
                        {
                            SendBrightnessData(commPort, _redundancyInfoDicDic[commPort][addKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[commPort][addKey].SlavePortIndex, sendData);
                        }
                    }
                }
            }
            #endregion

            // Flags the brightness adjustment for saving after both passes.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 自适应第四套系统亮度
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="slavePortIndex"></param>
        private void SendAdaptiveFourthSystemBrightData(string commPort, Byte senderIndex, Byte slavePortIndex)
        {
            PackageRequestWriteData writeData = null;
            // No begin or complete callbacks are attached, unlike the other brightness frames.
            writeData = TGProtocolParser.SetAdaptiveFourSystemGlobalBrightness(commPort, senderIndex, slavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendGlobalBrightTag, false,
                fourthSystemBrightData, null, null);
            _serverProxy.SendRequestWriteData(writeData);
        }

        /// <summary>
        /// 发送最佳亮度下的增益数据
        /// </summary>
        private void SendGainForBrightGray(ref byte sendData, string commPort, byte senderIndex, byte portIndex)
        {
            // When unchecked, sendData passes through unchanged and only the label is updated.
            bool useBestGray = checkBox_bestterGray.Checked;
            PackageRequestWriteData writeData = null;
            if (useBestGray)//如果启用了按最佳亮度显示，那么就要发送图像增益以及灰度值
            {
                Byte tempSendData = sendData;
                BrightModeMappings modeMappings;
                // The mapping file is read on every call; if loading fails an empty mapping is
                // used, the loop finds no item and no gain is sent.
                bool result = CustomTransform.LoadBrightModeFile(ConstValue.BRIGHT_MODE_CONFIG_FILENAME, out modeMappings);
                if (!result)
                {
                    modeMappings = new BrightModeMappings();
                }
                int count = modeMappings.BrightModeMappingList.Count;
                BrightModeMappingItem item = null;
                // The scan keeps the last entry of the leading run whose threshold is at or above
                // sendData and stops at the first one below it. With percentages 100, 80, 50 and
                // sendData 150, the thresholds are 255, 204 and 127.5, so the 80% entry is chosen.
                for (int j = 0; j < count; j++)
                {
                    BrightModeMappingItem temp = modeMappings.BrightModeMappingList[j];
                    if (temp.BrightPercent * 255.0f / 100.0f >= sendData)
                    {
                        item = temp;
                    }
                    else
                    {
                        break;
                    }
                }

                // Gains apply only when the chosen entry was made for the driver chip in the
                // current scan-board module; otherwise sendData is left as it was.
                if (item != null && item.DriverChipType == _scanBoardProp.StandardLedModuleProp.DriverChipType)
                {
                    // Scales the value up to compensate for the reduced gain: 150 / 0.80 = 187.5,
                    // cast to 187. Because the chosen threshold is at least sendData, the result
                    // stays within 255.
                    sendData = (Byte)(sendData / (item.BrightPercent / 100.0f));
                    ChipRegistorConfigBase registor = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBoardProp.StandardLedModuleProp.DriverChipType);
                    // With no register config for this chip type, the gains go through the chip
                    // property and SendConfigRegisterWriteNew instead of a direct register frame
                    // to this port.
                    if (null == registor)
                    {
                        (_scanBoardProp.ChipPropey as ICurrentGainChip).BlueGain = (ushort)item.BlueGain;
                        (_scanBoardProp.ChipPropey as ICurrentGainChip).RedGain = (ushort)item.RedGain;
                        (_scanBoardProp.ChipPropey as ICurrentGainChip).GreenGain = (ushort)item.GreenGain;
                        List<RegisterCmdInfo> cmdInfoLst = (_scanBoardProp.ChipPropey as ICurrentGainChip).GetCurrentGainSendCmds();
                        // _sendGainInfo holds the same three gains so SendConfigRegisterWriteNew
                        // sends what was set on the chip property.
                        _sendGainInfo.BlueGain = (ushort)item.BlueGain;
                        _sendGainInfo.RedGain = (ushort)item.RedGain;
                        _sendGainInfo.GreenGain = (ushort)item.GreenGain;
                        SendConfigRegisterWriteNew(_sendGainInfo);
                    }
                    else
                    {
                        // This branch also sets VRedGain, which the other branch does not.
                        registor.RedGain = (ushort)item.RedGain;
                        registor.GreenGain = (ushort)item.GreenGain;
                        registor.BlueGain = (ushort)item.BlueGain;
                        registor.VRedGain = (ushort)item.VRedGain;
                        byte[] sendRegs = registor.GetCurrentGainReg();
                        // Register bytes go to the same comm port, sender and port as the
                        // brightness frame that follows, using the global-brightness tag.
                        writeData = TGProtocolParser.SetConfigRegister(commPort, senderIndex, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendGlobalBrightTag, false, sendRegs,
                            SetBeginRequest, SetCompleteRequestWriteData);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                }
            }

            // Shows the final byte as a percentage of 255, after any rescaling: 187 displays as
            // 73.33%.
            float g_value = sendData / 255.0f * 100.0f;
            label_curBrightGrayValue.Text = g_value.ToString("f2") + "%";
        }
        #endregion
    }
}
