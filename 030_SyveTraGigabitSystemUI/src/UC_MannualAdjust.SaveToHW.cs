/*
 * Pushes gain values into the shared chip register object and serializes them into a byte layout
 * chosen by chip type. It then sends a register-write request for every sender/port entry in
 * _curAllScreenPortAddrDic, plus a second request to the redundancy slave port where one is
 * configured. SaveDataToHW asks each port to store its parameters to SPI flash and tags only the
 * last request with the end tag. CompleteSaveDataToHWRequest runs on the UI thread, gathers
 * failures in _isSaveDataSuccess and shows a single result box when the end-tagged completion
 * arrives. The remaining handlers drive the advanced-settings panel: tab switching, button
 * highlighting, panel show/hide with picture-box repositioning, and hover images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// LED手动调节
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
        #region 方法

        #region 保存数据到节点及硬件

        /// <summary>
        /// 发送增益数据到硬件
        /// </summary>
        /// <param name="sendGainInfo">增益信息</param>
        private void SendConfigRegisterWrite(GainInfo sendGainInfo)
        {
            // Each of these three guards returns without logging and without raising
            // BegeinSendDataToHardWareEvent, so a caller gets no sign that nothing was sent and
            // _saveDataToHWInfo is left untouched.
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

            // 设置芯片增益
            _chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            // The gains are written into the shared _chipRegistorInfo itself, not into a copy made
            // here, so they stay on that object and every later serialization of it includes them.
            _chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            _chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;
            _chipRegistorInfo.VRedGain = sendGainInfo.VRedGain;

            // The generic ToBytes layout is computed first and then replaced for the chip families
            // below. Only chips outside those branches, ICN2065 among them, actually send this
            // ToBytes result.
            _gainDataBytes = _chipRegistorInfo.ToBytes(); //芯片寄存器数据对象转字节数组
            // These four chip types use the second-register layout, and the same four are routed
            // to SetConfigRegisterWrite3 in each send branch below. The list appears in four
            // places and has to stay identical in all of them, or the bytes and the command will
            // not match.
            if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053) ||
                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050) ||
                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163) ||
                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153))
            {
                _gainDataBytes = _chipRegistorInfo.ToBytesSecondReg();
            }
            else if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055)
            {
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.RedProperty.IsAdvancedMode = false;
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.GreenProperty.IsAdvancedMode = false;
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.BlueProperty.IsAdvancedMode = false;
                // The three colour channels' IsAdvancedMode flags are cleared only while the
                // twenty-nine-register bytes are built, then set to true afterwards regardless of
                // their earlier values. The casts throw InvalidCastException if a Chip_ICND2055
                // config is not a ChipICND2055RegistorConfig.
                _gainDataBytes = _chipRegistorInfo.ToBytesTwentyNineReg();
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.RedProperty.IsAdvancedMode = true;
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.GreenProperty.IsAdvancedMode = true;
                ((ChipICND2055RegistorConfig)_chipRegistorInfo).ChipExtend.BlueProperty.IsAdvancedMode = true;
            }

            // Logs the four gain values before any request is built, so this entry appears even if
            // the loop below sends nothing because the dictionary is empty.
            SystemLogCtrl.Info("准备开始发送电流增益信息-," + "RedGain:" + sendGainInfo.RedGain + ",GreenGain:" +
                            sendGainInfo.GreenGain + ",BlueGain:" +
                            sendGainInfo.BlueGain + ",VRedGain:" + sendGainInfo.VRedGain);
            // Raised once, before any request is queued. Listeners receive the display index, the
            // operation type and the unmodified GainInfo.
            if (BegeinSendDataToHardWareEvent != null)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendConfigRegister, sendGainInfo);
            }
            // One variable is reused for every request. Every branch assigns it before the send
            // that follows, so no request from an earlier iteration is sent again.
            PackageRequestWriteData writeReq = null;
            // One request is produced per list entry under each IP key. With two IPs holding 3 and
            // 2 entries, five primary requests go out, plus any redundancy ones.
            foreach (string ipAddress in _curAllScreenPortAddrDic.Keys)
            {
                for (int j = 0; j < _curAllScreenPortAddrDic[ipAddress].Count; j++)
                {
                    // For column-data cards, every request is addressed to the sender, port and
                    // scan-board broadcast addresses. The entry's own indexes are ignored, so the
                    // same broadcast is sent once per list entry and no redundancy slave is
                    // addressed separately.
                    if (_oneSystemCardType == NSCardType.NS_CARD_TYPE_COLUMN_DATA)
                    {
                        // When IsExtendCfgCmd is set, the Type2 command is used whatever the chip
                        // type, and the chip-type branches are skipped.
                        if (!_chipRegistorInfo.IsExtendCfgCmd)
                        {
                            if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153))
                            {
                                // This path passes the literal tag "SetConfigRegisterWrite3"
                                // instead of StaticValue.SendConfigRegisterTag. Anything in
                                // SetCompleteRequestWriteData that matches on tag sees a different
                                // value for these chips.
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(ipAddress,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.
                                                                                             SCANBOARD_BROADCAST_ADDRESS,
                                                                                             CommandTimeOut.
                                                                                             SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetConfigRegisterWrite3", false,
                                                                                         _gainDataBytes, SetBeginRequest,
                                                                                         SetCompleteRequestWriteData);
                            }
                            else if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055) ||
                                     (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065))
                            {
                                // Only 8 bytes are sent, taken from indexes 3 through 10 of
                                // _gainDataBytes, together with register
                                // ChipICN2065ExtendProperty.GainReg. The serialized array must
                                // hold at least 11 bytes, or Array.Copy throws ArgumentException.
                                byte[] sendBytes = new byte[8];
                                Array.Copy(_gainDataBytes, 3, sendBytes, 0, 8);
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2055UnitRegisterWrite(ipAddress,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.
                                                                                             PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.
                                                                                             SCANBOARD_BROADCAST_ADDRESS,
                                                                                             CommandTimeOut.
                                                                                             SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         StaticValue.SendConfigRegisterTag,
                                                                                         false, sendBytes,

                                                                                         ChipICN2065ExtendProperty.
                                                                                             GainReg,
                                                                                         SetBeginRequest,
                                                                                         SetCompleteRequestWriteData);
                            }
                            else
                            {
                                // In the column-data branch the default register write passes true
                                // in the flag after the tag. The per-port branch below passes
                                // false for the same call.
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(ipAddress,
                                                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                          SystemAddress.
                                                                                              PORT_BROADCAST_ADDRESS,
                                                                                          SystemAddress.
                                                                                              SCANBOARD_BROADCAST_ADDRESS,
                                                                                              CommandTimeOut.
                                                                                              SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                          StaticValue.
                                                                                              SendConfigRegisterTag, true,
                                                                                          _gainDataBytes, SetBeginRequest,
                                                                                          SetCompleteRequestWriteData);
                            }
                            
                        }
                        else
                        {
                            // Type2 write for extended-config chips, broadcast like the rest of
                            // the column-data branch.
                            writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWriteType2(ipAddress,
                                                                                      SystemAddress.
                                                                                          SENDER_BROADCAST_ADDRESS,
                                                                                      SystemAddress.
                                                                                          PORT_BROADCAST_ADDRESS,
                                                                                      SystemAddress.
                                                                                          SCANBOARD_BROADCAST_ADDRESS,
                                                                                      CommandTimeOut.
                                                                                          SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                      StaticValue.
                                                                                          SendConfigRegisterTag, true,
                                                                                      _gainDataBytes, SetBeginRequest,
                                                                                      SetCompleteRequestWriteData);
                        }
                        // Sent once per list entry. With broadcast addressing, several entries
                        // under one IP produce repeated identical requests.
                        _serverProxy.SendRequestWriteData(writeReq);
                    }
                    else
                    {
                        // For other card types, only the default and Type2 commands use the
                        // entry's SenderIndex and PortIndex. Write3 and the 2055/2065 unit write
                        // below still go to the broadcast sender and port addresses.
                        if (!_chipRegistorInfo.IsExtendCfgCmd)
                        {
                            if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163) ||
                                (_chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153))
                            {
                                // Same broadcast Write3 as in the column-data branch, with the
                                // same literal tag and false flag.
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(ipAddress,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetConfigRegisterWrite3", false, _gainDataBytes, SetBeginRequest,
                                SetCompleteRequestWriteData);
                            }
                            else if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055) ||
                                     (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065))
                            {
                                // Same 8-byte slice from offset 3 as above, so the same minimum
                                // array length of 11 applies here.
                                byte[] sendBytes = new byte[8];
                                Array.Copy(_gainDataBytes, 3, sendBytes, 0, 8);
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2055UnitRegisterWrite(ipAddress,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,

                                                                                         StaticValue.
                                                                                             SendConfigRegisterTag,
                                                                                         false, sendBytes,

                                                                                         ChipICN2065ExtendProperty.
                                                                                             GainReg,
                                                                                         SetBeginRequest,
                                                                                         SetCompleteRequestWriteData);
                            }
                            else
                            {
                                // Addressed to the specific sender and port of entry j, with the
                                // scan-board address still broadcast.
                                writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(ipAddress,
                                _curAllScreenPortAddrDic[ipAddress][j].
                                SenderIndex,
                                _curAllScreenPortAddrDic[ipAddress][j].
                                PortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendConfigRegisterTag, false,
                                _gainDataBytes, SetBeginRequest,
                                SetCompleteRequestWriteData);
                            }
                            
                        }
                        else
                        {
                            // Type2 write aimed at entry j's sender and port.
                            writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWriteType2(ipAddress,
                            _curAllScreenPortAddrDic[ipAddress][j].
                                SenderIndex,
                            _curAllScreenPortAddrDic[ipAddress][j].PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false,
                            _gainDataBytes, SetBeginRequest,
                            SetCompleteRequestWriteData);
                        }

                        // The primary port is sent first. The redundancy request, if any, follows
                        // immediately for the same entry.
                        _serverProxy.SendRequestWriteData(writeReq);
                        // _redundancyInfoDicDic is keyed by IP and then by the string
                        // GetRedundancyAddStr builds from sender and port. Only entries whose key
                        // is present get the extra slave request. For example, SenderIndex 0 and
                        // PortIndex 1 with a matching key cause a second write to that record's
                        // SlaveSenderIndex and SlavePortIndex.
                        if (_redundancyInfoDicDic.ContainsKey(ipAddress))
                        {
                            string redundancyInfoKey =
                                GetRedundancyAddStr(_curAllScreenPortAddrDic[ipAddress][j].SenderIndex,
                                                    _curAllScreenPortAddrDic[ipAddress][j].PortIndex);
                            if (_redundancyInfoDicDic[ipAddress].ContainsKey(redundancyInfoKey))
                            {
                                // Chip selection mirrors the primary branch, but here every
                                // command, including Write3 and the 2055/2065 unit write, is
                                // addressed to the slave sender and port rather than the broadcast
                                // addresses.
                                if (!_chipRegistorInfo.IsExtendCfgCmd)
                                {
                                    if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053) ||
                                        (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050) ||
                                        (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163) ||
                                        (_chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153))
                                    {
                                        // Write3 to the slave port, with the same literal tag as
                                        // the primary path.
                                        writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(ipAddress,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                     redundancyInfoKey
                                                                                                     ].
                                                                                                     SlaveSenderIndex,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                     redundancyInfoKey
                                                                                                     ].
                                                                                                     SlavePortIndex,
                                                                                                 SystemAddress.
                                                                                                     SCANBOARD_BROADCAST_ADDRESS
                                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetConfigRegisterWrite3", false, _gainDataBytes,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    }
                                    else if ((_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2055) ||
                                             (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2065))
                                    {
                                        // Same 8-byte slice starting at index 3 as the primary
                                        // 2055/2065 path.
                                        byte[] sendBytes = new byte[8];
                                        Array.Copy(_gainDataBytes, 3, sendBytes, 0, 8);
                                        writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2055UnitRegisterWrite(ipAddress,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                     redundancyInfoKey
                                                                                                     ]
                                                                                                     .SlaveSenderIndex,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                                        redundancyInfoKey
                                                                                                     ]
                                                                                                     .
                                                                                                     SlavePortIndex,
                                                                                                 SystemAddress.
                                                                                                     SCANBOARD_BROADCAST_ADDRESS,
                                                                                                 CommandTimeOut.
                                                                                                     SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                 StaticValue.SendConfigRegisterTag,
                                                                                                 false, sendBytes,

                                                                                                 ChipICN2065ExtendProperty.
                                                                                                     GainReg,
                                                                                                 SetBeginRequest,
                                                                                                 SetCompleteRequestWriteData);
                                    }
                                    else
                                    {
                                        // Default register write to the slave port, with the false
                                        // flag used by the per-port branch.
                                        writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(ipAddress,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                     redundancyInfoKey
                                                                                                     ].
                                                                                                     SlaveSenderIndex,
                                                                                                 _redundancyInfoDicDic[ipAddress][
                                                                                                     redundancyInfoKey
                                                                                                     ].
                                                                                                     SlavePortIndex,
                                                                                                 SystemAddress.
                                                                                                     SCANBOARD_BROADCAST_ADDRESS
                                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        StaticValue.SendConfigRegisterTag, false,
                                        _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                                    }
                                    
                                }
                                else
                                {
                                    // Type2 write to the slave port.
                                    writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWriteType2(ipAddress,
                                    _redundancyInfoDicDic[ipAddress][
                                        redundancyInfoKey
                                    ].
                                        SlaveSenderIndex,
                                    _redundancyInfoDicDic[ipAddress][
                                        redundancyInfoKey
                                    ].
                                        SlavePortIndex,
                                    SystemAddress.
                                        SCANBOARD_BROADCAST_ADDRESS
                                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag, false,
                                    _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                                }
                                
                                // Queues the slave request right after the primary one for this
                                // entry.
                                _serverProxy.SendRequestWriteData(writeReq);
                            }
                        }
                    }
                }
            }
            // This flag is set once the requests are queued, not when they succeed, so it is true
            // even if every write later fails.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 将数据保存到硬件
        /// </summary>
        private void SaveDataToHW()
        {
            // This is the only precondition checked here. Unlike SendConfigRegisterWrite, this
            // method does not call DetectSeverWhenSetInfo or check _chipRegistorInfo.
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            // Reset before sending, and only the completion handler clears it. A failure in any
            // completed request keeps it false until the next call to this method.
            _isSaveDataSuccess = true;
            string sendTag = StaticValue.SendSaveToHWTag;
            PackageRequestWriteData writeReq;
            // i is the 1-based count of IP keys visited so far, which lets the loop recognise the
            // last key when it is compared with _curAllScreenPortAddrDic.Count.
            int i = 0;
            foreach (string ipAddress in _curAllScreenPortAddrDic.Keys)
            {
                ++i;
                for (int j = 0; j < _curAllScreenPortAddrDic[ipAddress].Count; j++)
                {
                    // Only the last entry of the last key receives the end tag. With two IPs
                    // holding 3 and 2 entries, that is i == 2 and j == 1. If the last key has an
                    // empty list, or the dictionary is empty, no request carries the end tag and
                    // no result message is ever shown.
                    if ((i == _curAllScreenPortAddrDic.Count) && (j == (_curAllScreenPortAddrDic[ipAddress].Count - 1)))
                    {
                        sendTag = StaticValue.SendSaveToHWEndTag;
                    }
                    // Store-to-flash request for the entry's sender and port, with the value 8,
                    // null data and no begin callback. Completions go to
                    // CompleteSaveDataToHWRequest.
                    writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterStore2SpiFlash(ipAddress,
                                                                              _curAllScreenPortAddrDic[ipAddress][j]
                                                                                  .SenderIndex,
                                                                              _curAllScreenPortAddrDic[ipAddress][j]
                                                                                  .PortIndex,
                                                                              SystemAddress.
                                                                                  SCANBOARD_BROADCAST_ADDRESS
                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, sendTag,
                                false, 8, null, CompleteSaveDataToHWRequest);
                    _serverProxy.SendRequestWriteData(writeReq);
                    if (_redundancyInfoDicDic.ContainsKey(ipAddress))
                    {
                        string redundancyInfoKey =
                            GetRedundancyAddStr(_curAllScreenPortAddrDic[ipAddress][j].SenderIndex,
                                                _curAllScreenPortAddrDic[ipAddress][j].PortIndex);
                        if (_redundancyInfoDicDic[ipAddress].ContainsKey(redundancyInfoKey))
                        {
                            // Slave store requests use the ordinary tag, never the end tag. A
                            // slave failure can clear _isSaveDataSuccess but never triggers the
                            // message. The last entry's slave request is sent after the end-tagged
                            // primary one, so its result may not be counted in that message.
                            writeReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterStore2SpiFlash(ipAddress,
                                                                                      _redundancyInfoDicDic[ipAddress][
                                                                                          redundancyInfoKey].
                                                                                          SlaveSenderIndex,
                                                                                      _redundancyInfoDicDic[ipAddress][
                                                                                          redundancyInfoKey].
                                                                                          SlavePortIndex,
                                                                                      SystemAddress.
                                                                                          SCANBOARD_BROADCAST_ADDRESS
                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendSaveToHWTag, false, 8, null, CompleteSaveDataToHWRequest);
                            _serverProxy.SendRequestWriteData(writeReq);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 完成保存数据到硬件请求事件方法处理程序
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">完成的请求事件参数</param>
        private void CompleteSaveDataToHWRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Once the control is flagged as disposed, late completions are dropped before any UI
            // access.
            if (_frmIsDispose)
            {
                return;
            }

            try
            {
                // When called from a worker thread, the method re-invokes itself on the UI thread,
                // where InvokeRequired is false and the real handling runs.
                if (!InvokeRequired)
                {
                    // The request counts as successful only when the packing result, the
                    // communication result and the ack code are all ok. Any other combination
                    // clears the shared success flag and is logged.
                    if ((e.Request.PackResult != PackageResults.ok) ||
                        (e.Request.CommResult != CommResults.Successful) ||
                        (e.Request.AckCode != (int)AckResults.ok))
                    {
                        _isSaveDataSuccess = false;
                        string failReason = "PackResult:" + e.Request.PackResult + ",CommResult:" + e.Request.CommResult +
                                            ",AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                        SystemLogCtrl.Info("发送数据失败XXXX" + e.Request.Tag + e.Request.DesAddr + e.Request.PortAddr + e.Request.ScanBoardAddr + failReason);
                    }
                    else
                    {
                        // The cast assumes the completed request is a PackageRequestWriteData,
                        // which holds for every request this method is attached to in
                        // SaveDataToHW.
                        PackageRequestWriteData writeReq = (PackageRequestWriteData)e.Request;
                        // The two log lines differ only in their broadcast wording. The hex dump
                        // is replaced by an empty string when Data is null.
                        if (writeReq.bBroadcast)
                        {
                            SystemLogCtrl.Info("广播发送数据成功====" + e.Request.Tag + e.Request.DesAddr + e.Request.PortAddr +
                                            e.Request.ScanBoardAddr + (writeReq.Data == null ? "" : Nova.Converts.ByteArrayToHexString(writeReq.Data)));
                        }
                        else
                        {
                            SystemLogCtrl.Info("非广播发送数据成功====" + e.Request.Tag + e.Request.DesAddr + e.Request.PortAddr +
                                            e.Request.ScanBoardAddr + (writeReq.Data == null ? "" : Nova.Converts.ByteArrayToHexString(writeReq.Data)));
                        }
                    }

                    // Only the end-tagged completion shows a message. Its result reflects whatever
                    // failures were recorded before it was handled, including failures from
                    // earlier-tagged requests.
                    if (e.Request.Tag == StaticValue.SendSaveToHWEndTag)
                    {
                        string promptInfo = "";
                        if (_isSaveDataSuccess)
                        {
                            promptInfo = "保存亮度修正系数到硬件成功!";
                            // Looks up localized text by key, with the preceding string passed as
                            // the default.
                            promptInfo = FrmMain_DisplayAdjustment.GetLangControlText("SaveDataToHWSuccessed", promptInfo);
                            CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm,
                                                                         promptInfo, "", MessageBoxButtons.OK,
                                                                         MessageBoxIconType.Information);
                        }
                        else
                        {
                            // Failure message, shown with the exclamation icon. Any single failed
                            // request leads here.
                            promptInfo = "保存亮度修正系数到硬件失败!";
                            promptInfo = FrmMain_DisplayAdjustment.GetLangControlText("SaveDataToHWFailed", promptInfo);
                            CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm,
                                                                         promptInfo, "", MessageBoxButtons.OK,
                                                                         MessageBoxIconType.Exclamation);
                        }
                    }
                }
                else
                {
                    // Invoke is synchronous, so the calling thread waits until this handler,
                    // including any message box, has finished on the UI thread.
                    CompletePackageRequestEventHandler action =
                        CompleteSaveDataToHWRequest;
                    Invoke(action, new object[] { sender, e });
                }
            }
            catch(Exception ex)
            {
                // Every exception is caught, including one thrown by Invoke after disposal. Only
                // its message is logged, and no message box is shown.
                SystemLogCtrl.Error("处理保存数据到硬件完成的事件时异常:"+ex.Message);
            }
        }

        #endregion 保存数据到节点及硬件

        #region 界面控制函数

        /// <summary>
        /// 高级设置按钮按下事件
        /// </summary>
        /// <param name="sender">事件引发对象</param>
        /// <param name="e">按下事件参数</param>
        private void button_AdvanceClick(object sender, EventArgs e)
        {
            // Assumes the handler is wired only to Buttons. Any other sender type throws
            // InvalidCastException.
            Button btn = (Button)sender;
            // Selects the tab page by button name. No button selects index 3. An unrecognised name
            // leaves the tab unchanged but still highlights the button.
            switch (btn.Name)
            {
                case "button_GammaAdjust":  //Gamma修正
                    tabControl_AdvanceSetting.SelectedIndex = 0;
                    break;
                case "button_ColorTemp":    //色温修正
                    tabControl_AdvanceSetting.SelectedIndex = 1;
                    break;
                case "button_ColorGamut":   //色域设置
                    tabControl_AdvanceSetting.SelectedIndex = 2;
                    break;
                case "button_BAM":   //BAM
                    tabControl_AdvanceSetting.SelectedIndex = 4;
                    break;
                case "button_FactorySetting":   //厂商配置
                    tabControl_AdvanceSetting.SelectedIndex = 5;
                    break;
            }
            // Highlighting runs for every click, matched or not.
            button_SwitchFontColorAndSwitchICON(btn);
        }

        /// <summary>
        /// 切换按钮字体颜色和背景图片
        /// </summary>
        /// <param name="btn">被选中的按钮</param>
        private void button_SwitchFontColorAndSwitchICON(Button btn)
        {
            // All five buttons are reset first, so exactly one button stays highlighted
            // afterwards, or none when btn is null.
            button_GammaAdjust.ForeColor = SystemColors.ControlText;
            button_ColorTemp.ForeColor = SystemColors.ControlText;
            button_ColorGamut.ForeColor = SystemColors.ControlText;
            button_BAM.ForeColor = SystemColors.ControlText;
            button_FactorySetting.ForeColor = SystemColors.ControlText;

            button_GammaAdjust.BackgroundImage = null;
            button_ColorTemp.BackgroundImage = null;
            button_ColorGamut.BackgroundImage = null;
            button_BAM.BackgroundImage = null;
            button_FactorySetting.BackgroundImage = null;


            // A null argument only clears the highlight from all five buttons.
            if (btn != null)
            {
               btn.ForeColor = Color.Blue;
                btn.BackgroundImage = Properties.Resources.tab1;
            }
        }


        /// <summary>
        /// 高级设置图片点击事件
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">Event</param>
        private void pictureBox_AdvanceUI_Click(object sender, EventArgs e)
        {
            // The radio button's Checked state is used as the expanded/collapsed flag, and each
            // click flips it.
            if (radioButton_AdvanceUI.Checked)
            {
                radioButton_AdvanceUI.Checked = false;
                groupBox_AdvanceSetting.Visible = false;
                label_Advance.Visible = true;
            }
            else
            {
                radioButton_AdvanceUI.Checked = true;
                groupBox_AdvanceSetting.Visible = true;
                label_Advance.Visible = false;
                // Places the picture box 5 pixels below the group box. With the group box at Y 100
                // and height 200, the picture box moves to Y 305. SetAdvanceUIControlLocation then
                // applies the same position again.
                pictureBox_AdvanceUI.Location = new System.Drawing.Point(pictureBox_AdvanceUI.Location.X,
                    groupBox_AdvanceSetting.Location.Y + groupBox_AdvanceSetting.Size.Height + 5);
            }

            // Applies the position for the new state. When collapsing, this restores the stored
            // location.
            SetAdvanceUIControlLocation(radioButton_AdvanceUI.Checked);
        }

        /// <summary>
        /// 设置高级设置面板控件位置
        /// </summary>
        /// <param name="isAdvance">是否显示为高级界面</param>
        private void SetAdvanceUIControlLocation(bool isAdvance)
        {
            // With the panel expanded, the picture box follows the group box's bottom edge plus a
            // 5-pixel gap.
            if (isAdvance)
            {
                pictureBox_AdvanceUI.Location = new System.Drawing.Point(pictureBox_AdvanceUI.Location.X,
                    groupBox_AdvanceSetting.Location.Y + groupBox_AdvanceSetting.Size.Height + 5);
            }
            else
            {
                // With the panel collapsed, the picture box returns to the point held in
                // radioButtonAdvanceUILocation.
                pictureBox_AdvanceUI.Location = radioButtonAdvanceUILocation;
            }
        }
       
        /// <summary>
        /// 鼠标离开高级设置图片时切换背景图片
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void pictureBox_AdvanceUI_MouseLeave(object sender, EventArgs e)
        {
            // Which image pair applies depends on the expanded state. The click handler changes no
            // image, so the icon only updates on the next mouse enter or leave.
            if (radioButton_AdvanceUI.Checked)
            {
                pictureBox_AdvanceUI.BackgroundImage = Properties.Resources.brightness_icon_back_normal1;
            }
            else
            {
                pictureBox_AdvanceUI.BackgroundImage = Properties.Resources.brightness_icon_more_normal1;

            }
        }

        /// <summary>
        /// 鼠标进入高级设置图片时切换背景图片
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void pictureBox_AdvanceUI_MouseEnter(object sender, EventArgs e)
        {
            // Hover variant of the same expanded/collapsed image choice used on mouse leave.
            if (radioButton_AdvanceUI.Checked)
            {
                pictureBox_AdvanceUI.BackgroundImage = Properties.Resources.brightness_icon_back_hover1;
            }
            else
            {
                pictureBox_AdvanceUI.BackgroundImage = Properties.Resources.brightness_icon_more_hover1;
            }
        }
        #endregion 界面控制函数

        /// <summary>
        /// 校验屏幕信息
        /// </summary>
        /// <returns>是否校验通过</returns>
        private bool CheckScreenInfo()
        {
            // Short-circuits: the screen-info check runs only if the first check passes, and it is
            // called with false.
            if (!DetectSeverWhenSetInfo())
            {
                return false;
            }
            if (!DetectScreenInfoIsValid(false))
            {
                return false;
            }
            return true;
        }

        #region dispose

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated components are disposed only on an explicit Dispose call, not on
            // finalization. The base control is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose

        #endregion 方法
    }
}
