/*
 * Builds the write packets that configure one addressed receiving board from the shared
 * _scanBdProperty, the per-chip data objects (_ls9918Data, _ls9960Data and similar) and helper
 * results from ScannerPropertyDataProcess, and hands each packet to SendRequestWritePack with
 * BeginRequestDealing and OnWriteCompleteRequest as handlers. A single method works through a
 * fixed sequence: correction and brightness settings, grouped register blocks, decode and
 * driver-chip tables, run-line tables, OE and gamma tables, chip registers, cabinet data, and
 * finally self-test and mode flags. The ScanBoardDataType argument splits the work:
 * OnyForScanBoardTable sends only the irregular run-line table, and every other value sends the
 * main block and the trailing block. Several steps write back into _scanBdProperty or _ls9918Data
 * before later steps read them, so the order of sections matters. Completion is signalled either
 * by a tag on a late packet for the last board or by calling InvokeCallBack directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Pushes one board's configuration using the sender, port and scan-board address given.
        /// isLastOne picks the completion tag or the direct success callback. isSmartMode changes
        /// several payloads and skips the kill-mode and self-test pre-steps. isSendSomeScanbdParam
        /// gates the monitor-swap and cabinet-info writes. bBroadcast is forwarded to most packets,
        /// but a number of writes pass false no matter what. The method returns nothing, so results
        /// reach the caller only through the completion handlers and InvokeCallBack.
        /// </summary>
        private void SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr, byte portAddr, UInt16 scanBdAddr, bool isLastOne, bool isSendSomeScanbdParam, ScanBoardDataType scanBoardDataType)
        {
            // Cleared before any packet goes out, so a value left from an earlier call does not
            // count against this sequence.
            _bWriteFailed = false;
            // When _isRecordNoSend is set, the recorded-parameter list is emptied first. The same
            // flag, at the end of the main path, triggers SendRecaculateParams and an immediate
            // success callback. It also rules out the three-byte run-line table further down.
            if (_isRecordNoSend)//DVI
            {
                ScanBdRdNoSendParamsList.Clear();
            }

            // One variable is reused for nearly every packet, and each value is passed to
            // SendRequestWritePack before the next assignment replaces it.
            PackageRequestWriteData writeReqPack;

            // Every data type except OnyForScanBoardTable enters this main block.
            // OnyForScanBoardTable skips straight to the run-line-only branch further down and
            // sends nothing from here.
            if (scanBoardDataType != ScanBoardDataType.OnyForScanBoardTable)
            {
                // Runs first because _scanBdProperty is passed by ref and may be adjusted or
                // replaced here, with _minOE as an input. Every packet below reads the result, so
                // moving this call later would send values that have not been exchanged.
                ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);

                #region kill模式Special指令传输
                // Only outside smart mode: a kill-mode write using
                // AddressMapping.RcfgxKillModeValue goes out first and is followed by a pause,
                // before any correction setting is written.
                if (false == isSmartMode)
                {
                    writeReqPack = TGProtocolParser.SetRcfgxKillMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode_BlackScreen", bBroadcast, AddressMapping.RcfgxKillModeValue, BeginRequestDealing, OnWriteCompleteRequest);
                    // This overload takes an extra argument of 100; most packets in this method
                    // use the one-argument overload instead.
                    SendRequestWritePack(writeReqPack, 100);

                    CustomTransform.Delay(100, 5);
                }
                #endregion

                #region 下发矫正渐变参数
                // One position object is filled once and reused by the three correction writes and
                // the white-brightness write. Only Tag changes between them, so the port name,
                // sender, port index, scan index and timeout stay the same for all four.
                TGScanPostionInfo scanPos = new TGScanPostionInfo();
                scanPos.PortName = _selectedPortName;
                scanPos.SenderIndex = senderAddr;
                scanPos.PortIndex = portAddr;
                scanPos.ScanIndex = scanBdAddr;
                scanPos.TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
                scanPos.Tag = "SetCorrectionThresholdState"; ;
                writeReqPack = TGProtocolParser.SetCorrectionThresholdState(scanPos, bBroadcast, _scanBdProperty.ScanCorrectParams.GetCorrectionThresholdStateArr(),
                    BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                scanPos.Tag = "SetHighThreshold"; ;
                writeReqPack = TGProtocolParser.SetHighThreshold(scanPos, bBroadcast, _scanBdProperty.ScanCorrectParams.GetHighThresholdData(),
                    BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                scanPos.Tag = "SetCorrectPaintThresholdValue"; ;
                writeReqPack = TGProtocolParser.SetCorrectPaintThresholdValue(scanPos, bBroadcast, _scanBdProperty.ScanCorrectParams.GetSendCorrectionPaintThresholdArr(),
                    BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                scanPos.Tag = "SetAutoHotCorrectUpload"; ;
                // SetAutoHotCorrectUpload takes the addressing as separate arguments but still
                // borrows scanPos.Tag, so its tag is the string assigned on the line above.
                writeReqPack = TGProtocolParser.SetAutoHotCorrectUpload(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, scanPos.Tag, bBroadcast, _scanBdProperty.AutoHotCorrectLightUpload, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion

                // In smart mode the two brightness values are forced to 255 and 240 and written
                // back into _scanBdProperty. The white-brightness packet that follows, and any
                // later reader of the property, see these forced values rather than the configured
                // ones.
                if (isSmartMode)
                {
                    _scanBdProperty.WhiteBright = 255;
                    _scanBdProperty.WhiteBrightEx = 240;
                }

                #region 屏体最低亮度值(白平衡)
                scanPos.Tag = "SetWhiteBrightValue";
                // The byte order is WhiteBrightEx first and WhiteBright second. Each value is cast
                // to byte, so only its low 8 bits are sent; for example, 300 would go out as 44.
                byte[] buff = new byte[2];
                buff[0] = (byte)_scanBdProperty.WhiteBrightEx;
                buff[1] = (byte)_scanBdProperty.WhiteBright;
                writeReqPack = TGProtocolParser.SetWhiteBrightValue(scanPos, bBroadcast, buff, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion
                
                #region 自检模式下发送回顶帧信号 --后续这个参数设置将取消
                if (false == isSmartMode)
                {
                    // This raw-address overload writes one byte to
                    // AddressMapping.SelfTestModeAddr, only outside smart mode, and is followed by
                    // a pause before the LS gamma parameter write.
                    SendRequestWritePack(25, DataType.All, _selectedPortName,
                        DeviceTypes.ScanBoard, senderAddr, portAddr, scanBdAddr,
                        (int)AddressMapping.SelfTestModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast, new byte[] { 0x20 }, "", 0);

                    // 这里写死只为兼容老的TP
                    CustomTransform.Delay(100, 10);
                }
                #endregion

                // The LS gamma parameters come from _scanBdProperty.GetLSGammatParameter() and are
                // sent in both modes.
                writeReqPack = TGProtocolParser.SetLSGammatParameter(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLSGammatParameter", bBroadcast, _scanBdProperty.GetLSGammatParameter(), BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);

                #region 04版和03版大屏遥控器问题，不完全兼容问题
                // When Support22BitModel is set, SetScannerxBitEnable goes out with an empty tag,
                // with broadcast forced to false and a fixed value of 100. It is sent through the
                // extra-argument overload with 200.
                if (_scanBdProperty.Support22BitModel)
                {
                    writeReqPack = TGProtocolParser.SetScannerxBitEnable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 100, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("SendAllScanDBSendParams : 关闭22bit");
                    SendRequestWritePack(writeReqPack, 200);
                }
                #endregion

                // This pause runs whether or not the 22-bit branch was taken, and always before
                // the refresh-rate write.
                CustomTransform.Delay(200, 2);

                #region 自动刷新速度
                // GetDataAutoData builds the refresh-rate payload from the mode and may adjust
                // _scanBdProperty through its ref parameter before later sections read it.
                byte[] autoData = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty);

                writeReqPack = TGProtocolParser.SetScanner_AutoRefreshRate(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_AutoRefreshRate", bBroadcast, autoData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion

                #region 智能设置模式

                // The working-mode byte is derived from isSmartMode and the property. The log line
                // that follows prints ScanBoardProp.SmartSetMode.
                byte smartModeData = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref _scanBdProperty);
                writeReqPack = TGProtocolParser.SetSmartSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSmartSetMode", bBroadcast, smartModeData, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + ScanBoardProp.SmartSetMode.ToString());
                SendRequestWritePack(writeReqPack);
                #endregion

                #region 数据分组参数
                // GetDataSendData returns the grouped register blocks. The code below reads
                // indices 0 to 5 before any count check, so the list must hold at least six
                // groups. Each group carries its own high and low address and payload, and becomes
                // one PackageRequestWriteData whose length argument is the payload length.
                List<ScannerPropertyDataProcess.SendDataGroup> sendDataGroups = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);

               
                //第一包
                ScannerPropertyDataProcess.SendDataGroup sendGroup = sendDataGroups[0];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(writeReqPack);

                #region 五种模式配置参数

                // Groups 1 to 5 follow the same pattern as group 0; only the tag and the log text
                // differ. The board therefore receives these six blocks in list order.
                sendGroup = sendDataGroups[1];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams1", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(writeReqPack);

                sendGroup = sendDataGroups[2];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams2", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(writeReqPack);

                sendGroup = sendDataGroups[3];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams3", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(writeReqPack);

                sendGroup = sendDataGroups[4];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams4", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置高低位及灰度级数有效");
                SendRequestWritePack(writeReqPack);

                sendGroup = sendDataGroups[5];
                //重新构造可携带2个，策略：一个连贯地址+1次长度
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams6", bBroadcast, sendGroup.Data, sendGroup.Data.Length, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置ABCDE信号延迟时间");
                SendRequestWritePack(writeReqPack);

                // Groups after index 5 are sent with an empty tag and with no begin or complete
                // handler. Example: with 9 groups the loop runs for i = 0, 1 and 2 and sends
                // groups 6, 7 and 8. With exactly 6 groups nothing extra is sent.
                if (sendDataGroups != null && sendDataGroups.Count >= 7)
                {
                    for (int i = 0; i < sendDataGroups.Count - 6; i++)
                    {
                        sendGroup = sendDataGroups[i + 6];
                        writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendGroup.AddrHigh, sendGroup.AddrLow,
                        0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", bBroadcast, sendGroup.Data, sendGroup.Data.Length, null, null);
                        SendRequestWritePack(writeReqPack);
                    }
                }
                #endregion

                #endregion


                //driveRestNumByte(4字节)
                writeReqPack = TGProtocolParser.SetRemoveChipChannelData(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetRemoveChipChannelData", bBroadcast, _scanBdProperty.StandardLedModuleProp.ChannelData, BeginRequestDealing, OnWriteCompleteRequest);
                // Channel data from StandardLedModuleProp is sent for every chip type, after all
                // the data groups.
                OutputDebugInfo("SetRemoveChipChannelData");
                SendRequestWritePack(writeReqPack);

                #region SPI速度调节配置 20130116

                // A FlashWriteSpeed of 0 skips the SPI speed write entirely. The four recognised
                // speeds map to fixed codes: 0.75 to 0x03, 1.5 to 0x02, 3 to 0x00 and 6 to 0x01.
                // Any other nonzero value leaves the new byte at 0x00, the same code used for 3.
                // The comparisons use exact equality, so the speed has to hold one of these
                // literals exactly.
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
                {
                    byte[] speedConfig = new byte[1];
                    if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)//设置SPI时钟速度为750K
                    {
                        speedConfig[0] = 0x03;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)//设置SPI时钟速度为1.5M
                    {
                        speedConfig[0] = 0x02;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)//设置SPI时钟速度为3.0M
                    {
                        speedConfig[0] = 0x00;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)//设置SPI时钟速度为6.0M
                    {
                        speedConfig[0] = 0x01;
                    }

                    // This write is never broadcast, because false is passed regardless of
                    // bBroadcast.
                    writeReqPack = TGProtocolParser.SetScannerSpiSpeedAdjust(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerSpiSpeedAdjust",
                        speedConfig, false, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScannerSpiSpeedAdjust");
                    SendRequestWritePack(writeReqPack);
                }

                #endregion

                #region 显示模式设置
                //设置小数据包，该数据包不是LED配置参数中
                byte[] dataBuff = new byte[1];
                // dataBuff holds DisplayMode for this one-byte packet. It is reused below for the
                // decode byte, which first resets it to 0.
                dataBuff[0] = _scanBdProperty.DisplayMode;
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr,
                                                            0x0200, 0x168, //这地址根FPGA无用，但是传给FPGA的
                                                            0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDisplayMode", bBroadcast,
                                                            dataBuff, 1, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(writeReqPack);
                #endregion

                #region 解码切片数据
                #region 常规参数
                dataBuff[0] = 0x00;
                // Three decode types share one packet whose byte is built per type. The default is
                // EliminateMode shifted left by 2 and ORed with EliminatePotential; for example,
                // mode 1 with potential 2 gives 0x04 | 0x02 = 0x06. The LS9995Shift branch
                // replaces this with the mode alone, and LS9931Shift uses other bit positions.
                // Decode types outside these three fall to the later branches or send no decode
                // byte.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9968TSOP16Refresh ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9995Shift ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9931Shift)
                {
                    dataBuff[0] = (byte)((byte)_scanBdProperty.EliminateMode << 2 | _scanBdProperty.EliminatePotential);
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9995Shift)
                    {
                        dataBuff[0] = (byte)_scanBdProperty.EliminateMode;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9931Shift)
                    {
                        // For LS9931Shift, a MainOpen mode is changed to MainClose and written
                        // back to _scanBdProperty, so the change outlasts this call. The byte then
                        // shifts the mode left by 1 and the potential left by 2; for example, mode
                        // 1 with potential 1 gives 0x02 | 0x04 = 0x06.
                        if (_scanBdProperty.EliminateMode == (byte)EliminateHelper.EliminateNormalSwitch.MainOpen)
                            _scanBdProperty.EliminateMode = (byte)EliminateHelper.EliminateNormalSwitch.MainClose;
                        dataBuff[0] = (byte)((byte)_scanBdProperty.EliminateMode << 1 | _scanBdProperty.EliminatePotential << 2);
                    }
                    // SetSpecialParam takes the single byte and is never broadcast here; the same
                    // holds for the two branches below.
                    writeReqPack = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSatrtScan1", false, dataBuff[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParams");
                    SendRequestWritePack(writeReqPack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9936ShiftEliminating)
                {
                    // Because + binds tighter than |, the enhanced case sends the potential level
                    // plus 8 (level 3 gives 11, or 0x0B). The normal case sends 0x10 ORed with the
                    // level (level 3 gives 0x13). The byte starts at 0, so no bits of DisplayMode
                    // carry over.
                    if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                    {
                        dataBuff[0] &= 0x00;
                        dataBuff[0] = (byte)(dataBuff[0] | _scanBdProperty.ShadowEliminationPotentialLevel + 8);
                    }

                    else
                    {
                        dataBuff[0] |= 0x10;
                        dataBuff[0] = (byte)(dataBuff[0] | _scanBdProperty.ShadowEliminationPotentialLevel);
                    }
                    writeReqPack = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, dataBuff[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParamsDecodeData");
                    SendRequestWritePack(writeReqPack);
                }
                //580停拍数大于31
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.LS9931_GW580)
                {
                    // & binds tighter than |, so only the low five bits of StartScan2 are sent,
                    // giving a range of 0 to 31. For example, 40 becomes 40 & 0x1F = 8.
                    dataBuff[0] = (byte)(dataBuff[0] | _scanBdProperty.StartScan2 & 0x1f);
                    writeReqPack = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, dataBuff[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParamsDecodeData");
                    SendRequestWritePack(writeReqPack);
                }
                #endregion

                #region 打包低灰数据
                // Low-gamma packing runs after the decode byte and before the smart-mode scale
                // info, with the same addressing and broadcast flag.
                SendLowGammaParams(isSmartMode, bBroadcast, senderAddr, portAddr, scanBdAddr);
                

                #endregion

                #endregion

                //智能设置需要发送 20130305
                if (isSmartMode)
                {
                    //盲补偿等级，盲修正等级）
                    writeReqPack = TGProtocolParser.SetScaleInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    // In smart mode only, a scale-info write with the value 0 follows, under the
                    // tag SetScanner_MutiChipRamA.
                    SendRequestWritePack(writeReqPack);
                }
                

                #region 驱动芯片

                // For ChipType.Chip_LS9960, the PM block and the first and second DM blocks go out
                // here from _ls9960Data. Its DmThridData and WspData are sent later, in the DLB
                // and RGB sections.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    //DM数据下发
                    //1.DM_PM
                    writeReqPack = TGProtocolParser.SetScanner_DMPM(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9960Data.PmData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    //2.DM_First_Line
                    writeReqPack = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9960Data.DmFirstData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    //3.DM_Second_Line
                    writeReqPack = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, _ls9960Data.DmSecondData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // The four chip types other than LS9918 copy their PmData and DmFirstData into
                    // _ls9918Data, so the shared tail of this branch can read _ls9918Data for
                    // every member of the group. This overwrites whatever _ls9918Data held before.
                    // Each type also sends its DmSecondData through SetScanner_DMThird and then
                    // its DmThridData through SetScanner_DMFirst.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        _ls9918Data.PmData = _ls9929Data.PmData;
                        _ls9918Data.DmFirstData = _ls9929Data.DmFirstData;

                        writeReqPack = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9929Data.DmSecondData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                        writeReqPack = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9929Data.DmThridData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        _ls9918Data.PmData = _ls9935Data.PmData;
                        _ls9918Data.DmFirstData = _ls9935Data.DmFirstData;
                        writeReqPack = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9935Data.DmSecondData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                        writeReqPack = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9935Data.DmThridData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        _ls9918Data.PmData = _ls9930Data.PmData;
                        _ls9918Data.DmFirstData = _ls9930Data.DmFirstData;
                        writeReqPack = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9930Data.DmSecondData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                        writeReqPack = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9930Data.DmThridData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        _ls9918Data.PmData = _ls9926Data.PmData;
                        _ls9918Data.DmFirstData = _ls9926Data.DmFirstData;
                        writeReqPack = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9926Data.DmSecondData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                        writeReqPack = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9926Data.DmThridData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }

                    //特殊数据写入物理地址，
                    //1.DM_PM
                    //取PM值的低64位
                    int pmDataLen = _ls9918Data.PmData.Length;
                    // pmLow holds the first half of PmData by index. For example, 16 bytes give 8,
                    // and an odd length such as 17 also gives 8 because the last byte is dropped.
                    // pmLow is sent only for ChipType.Chip_LS9918; the other four types send the
                    // whole PmData through the same command.
                    byte[] pmLow = new byte[pmDataLen / 2];
                    for (int i = 0; i < pmDataLen / 2; i++)
                    {
                        pmLow[i] = _ls9918Data.PmData[i];
                    }
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        writeReqPack = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, _ls9918Data.PmData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                    else
                    {
                        //发送低64位PM
                        writeReqPack = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, pmLow, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }

                    //分组标志
                    writeReqPack = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast, _ls9918Data.DmFirstData, BeginRequestDealing, OnWriteCompleteRequest);
                    // All five types then send _ls9918Data.DmFirstData through SetScanner_DMWSP.
                    // For the types copied above, this is the value taken from their own data
                    // object.
                    SendRequestWritePack(writeReqPack);
                }

                //GW6808通过0x3C05下发特殊参数
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    // The GW6808 array comes from ChipPropey cast to ChipGW6808ExtendProperty and
                    // is sent through the RamB command. A null or empty array sends nothing.
                    byte[] configArray = null;

                    configArray = (ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty).ConfigArray;

                    if (null != configArray && configArray.Length > 0)
                    {
                        writeReqPack = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast, configArray, BeginRequestDealing, OnWriteCompleteRequest);

                        OutputDebugInfo("GW6808芯片特殊数据发送:" + configArray);
                        SendRequestWritePack(writeReqPack);
                    }
                }
               

                //MY9866_Common芯片参数配制
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {
                    // ICNumber is ShiftUnitNum divided by 6, rounded up, then multiplied by 3, and
                    // is stored on ScanBoardProp before sending. Example: 16 units give 16 / 6 =
                    // 2, the remainder of 4 adds 1, and 3 * 3 = 9; 12 units give 2 * 3 = 6. The
                    // byte cast wraps any result above 255. This write has no completion handler.
                    ScanBoardProp.ICNumber = (byte)((ScanBoardProp.ShiftUnitNum / 6 + (ScanBoardProp.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);//计算1间隔SCK个数

                    writeReqPack = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast, ScanBoardProp.ICNumber, BeginRequestDealing, null);
                    SendRequestWritePack(writeReqPack);
                }

                #region 驱动芯片BlackRam数据发送

                // sFileName only labels the RamA to RamD log lines, and IsOpenClearBlankLine
                // switches that label. The table bytes themselves come from GetRamData.
                string sFileName = ConstValue.CHIP_RAMTABLE_FILENAME;
                if (ScanBoardProp.IsOpenClearBlankLine == true)
                {
                    sFileName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                }

                List<byte[]> buffList = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);

                // When GetRamData returns a list, entries 0 to 3 are sent in order as RamA, RamB,
                // RamC and RamD, so a non-null list must hold at least four entries. A null list
                // skips all four writes.
                if (buffList != null)
                {
                    byte[] buffA = buffList[0];
                    writeReqPack = TGProtocolParser.SetScanner_MutiChipRamA(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast, buffA, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + sFileName);
                    SendRequestWritePack(writeReqPack);

                    byte[] buffB = buffList[1];
                    writeReqPack = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast, buffB, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + sFileName);
                    SendRequestWritePack(writeReqPack);

                    byte[] buffC = buffList[2];
                    writeReqPack = TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamC", bBroadcast, buffC, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + sFileName);
                    SendRequestWritePack(writeReqPack);

                    byte[] buffD = buffList[3];
                    writeReqPack = TGProtocolParser.SetScanner_MutiChipRamD(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamD", bBroadcast, buffD, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + sFileName);
                    SendRequestWritePack(writeReqPack);
                }
                #endregion

                #endregion

                #region 消隐优化

                // Both optimisation levels carry BlankOptimizationLevel * 4; for example, level 3
                // gives 12. The two chip groups differ only in which pair of commands carries the
                // value.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                {
                    writeReqPack = TGProtocolParser.Set2038SBlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel1", bBroadcast, (_scanBdProperty.BlankOptimizationLevel * 4), BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    writeReqPack = TGProtocolParser.Set2038SBlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel2", bBroadcast, (_scanBdProperty.BlankOptimizationLevel * 4), BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A   //MY9866系列芯片，使用9868A的特征码和发送CMD
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                {
                    writeReqPack = TGProtocolParser.Set9868ABlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel1", bBroadcast, (_scanBdProperty.BlankOptimizationLevel * 4), BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    writeReqPack = TGProtocolParser.Set9868ABlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel2", bBroadcast, (_scanBdProperty.BlankOptimizationLevel * 4), BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }

                #endregion

                //	MBI5125芯片OE宽度参数一些特殊下发 MBI5125AOEWidth
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
                {
                    // The OE pulse width from the chip's Chip5125RGBVExtendPropey goes out through
                    // Set2038SDelayTime with no completion handler. The same command also carries
                    // ICNumber above and RDelayTime later.
                    int oe = (ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth;
                    writeReqPack = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime",
                    bBroadcast, oe, BeginRequestDealing, null);
                    SendRequestWritePack(writeReqPack);
                }
                #region 异形异性特殊处理添加扫描时序

                // Scan sequence info is sent only when NewScanABCDCode is set and the converter
                // also returns bytes.
                if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
                {
                    byte[] byteScanABCDCode = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                    if (byteScanABCDCode != null)
                    {
                        writeReqPack = TGProtocolParser.SetModuleScanSequenceInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetModuleScanSequenceInfo", bBroadcast, byteScanABCDCode, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                }
                #endregion
                #region 走线表

                // GetPointTableData1 prepares the point table on _scanBdProperty before the
                // run-line file goes out. The PointTableData logged below reflects what it
                // prepared.
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);

                //20240709 修改，针对扩展小表地址相关
                var table = ScannerPropertyDataProcess.Instance.ShouldUseModuleRunLineTableExt(_scanBdProperty);
                SystemLogCtrl.Error($"SendParametersToScanBoardGroup异形箱 => 小表是否下发扩展地址：{table}");
                // Both variants send ConstValue.TEMP_MODULE_RUNLINE_FILE with the file timeout.
                // ShouldUseModuleRunLineTableExt only chooses between the extended-address command
                // and the plain one.
                PackageRequestWriteFile runLinePack = table
                    ? TGProtocolParser.SetModuleRunLineTableExt(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleRunLineTable", bBroadcast,
                        ConstValue.TEMP_MODULE_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest)
                    : TGProtocolParser.SetModuleRunLineTable(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleRunLineTable", bBroadcast,
                        ConstValue.TEMP_MODULE_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);

                SendRequestWritePack(runLinePack);


                // The log string joins every point-table value, each followed by a dash; for
                // example, {1, 2, 3} gives "1-2-3-". PointTableData has to be non-null at this
                // point.
                string LogRunline = string.Empty;
                for (int k = 0; k < _scanBdProperty.StandardLedModuleProp.PointTableData.Length; k++)
                {
                    LogRunline = LogRunline + _scanBdProperty.StandardLedModuleProp.PointTableData[k].ToString() + "-";
                }
                OutputDebugInfo("走线表：" + LogRunline);
                #endregion
            }

            // In run-line-only mode, nothing from the main block is sent. For irregular cabinets
            // the table is sent only if the temporary file exists; on the last board it gets a tag
            // and completes through OnWriteCompleteRequest_SetScanBoardRunLineTableNew. For
            // regular cabinets, the last board reports success directly through InvokeCallBack. An
            // irregular cabinet without the file gets neither a packet nor a callback from this
            // method.
            if (scanBoardDataType == ScanBoardDataType.OnyForScanBoardTable)
            {
                if (_scanBdProperty.IsIrRegular)
                {
                    string testTag = "";
                    if (isLastOne)
                    {
                        testTag = "SetScanBoardRunLineTableNew";
                    }
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        //新走线表
                        PackageRequestWriteFile runLineNewPack = TGProtocolParser.SetScanBoardRunLineTableNew(_selectedPortName, senderAddr, portAddr, 
                            scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, testTag, bBroadcast,
                            ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest_SetScanBoardRunLineTableNew);

                        // The pause comes before the send, not after it.
                        CustomTransform.Delay(200, 5);
                        SendRequestWritePack(runLineNewPack);
                    }
                }
                else if (isLastOne)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
            }

            if (scanBoardDataType != ScanBoardDataType.OnyForScanBoardTable)
            {
                // Only ScanBoardDataType.All sends the full irregular run-line table from this
                // block. The three-byte command requires both global flags to be set,
                // _isRecordNoSend to be clear and TwentyDataGroupEnable to be off. In every other
                // case the standard command sends the same file.
                if (_scanBdProperty.IsIrRegular && scanBoardDataType == ScanBoardDataType.All && File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                {
                    PackageRequestWriteFile runLineFilePack;
                    if (global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTable && global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTableByConfig
                        && !_isRecordNoSend && !_scanBdProperty.TwentyDataGroupEnable)
                    {
                        runLineFilePack = TGProtocolParser.SetScanBoardThreeRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScanBoardRunLineTable", bBroadcast,
                            ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    }
                    else
                    {
                        runLineFilePack = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScanBoardRunLineTable", bBroadcast,
                            ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    }
                    CustomTransform.Delay(200, 5);
                    SendRequestWritePack(runLineFilePack);
                }

                //新增3字节的走线表，只在逐点的时候才会生效
                if (_scanBdProperty.IsIrRegular)
                {
                    // Irregular cabinets report RealPhysicalGroupNum and regular ones report
                    // PhysicalDataGroupNum. Each value is cast to byte, so anything above 255
                    // wraps.
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);
                    // Common and TwentyDataGroupMode cabinets send an identity mapping; for
                    // example, a PhysicalDataGroupNum of 4 gives {0, 1, 2, 3}. Other modes get the
                    // list from GetRealPhysicalGroup and send it only if that call returns true
                    // and the list is not empty.
                    if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Common ||
                        _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.TwentyDataGroupMode)
                    {
                        byte[] realGroup = new byte[_scanBdProperty.PhysicalDataGroupNum];
                        for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; i++)
                        {
                            realGroup[i] = (byte)i;
                        }
                        writeReqPack = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            "SetIrregularCabinetRealGroup", bBroadcast, realGroup, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                    else
                    {
                        List<byte> realGroup = null;
                        if (GetRealPhysicalGroup(out realGroup, ref _scanBdProperty))
                        {
                            byte[] byteRealGroup = realGroup.ToArray();
                            if (byteRealGroup.Length > 0)
                            {
                                writeReqPack = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr, portAddr,
                                scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    "SetIrregularCabinetRealGroup", bBroadcast, byteRealGroup, BeginRequestDealing, OnWriteCompleteRequest);
                                SendRequestWritePack(writeReqPack);
                            }

                        }
                    }
                }
                else
                {
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                }


                //新增3字节的走线表，只在逐点的时候才会生效
                if (_scanBdProperty.IsIrRegular)
                {
                    // Both output-info calculators receive a Clone() of the property rather than
                    // _scanBdProperty itself. Each packet is sent only when its calculator returns
                    // bytes, so both the old and the new format can go out.
                    byte[] byteData = null;
                    byteData = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)_scanBdProperty.Clone());
                    if (byteData != null)
                    {
                        writeReqPack = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(_selectedPortName, senderAddr,
                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            "SetIrregularCabinetDataGroupOutputInfo", bBroadcast, byteData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }

                    //同上，只在逐点的时候才会生效
                    byteData = null;
                    byteData = CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew((ScanBoardProperty)_scanBdProperty.Clone());
                    if (byteData != null)
                    {
                        writeReqPack = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfoNew(_selectedPortName, senderAddr,
                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            "SetIrregularCabinetDataGroupOutputInfoNew", bBroadcast, byteData, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                }
                // The 32-bit address constant is split into its upper and lower 16 bits; a
                // hypothetical 0x00123456 would become 0x0012 and 0x3456. One fixed byte is
                // written here for every data type that reaches this block.
                writeReqPack = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr,
                                            scanBdAddr, (UInt16)(AddressMapping.Scanner_CloseThermalCompensationSwitchAddr >> 16),
                                            (UInt16)(AddressMapping.Scanner_CloseThermalCompensationSwitchAddr), 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            "CloseThermalCompensationSwitch", bBroadcast, new byte[1] { 0x50 }, 1, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);


                #region 04版本扫描板64分组参数逻辑修改  --代码比较Key词：64Group

                // Only the part of GroupSwapInfo after the first 32 entries is sent. Example: 64
                // entries give an extendLen of 32 and copy indices 32 to 63. With 32 entries or
                // fewer, nothing is sent.
                if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)
                {
                    int extendLen = _scanBdProperty.GroupSwapInfo.Length - 32;
                    byte[] extendData = new byte[extendLen];
                    Array.Copy(_scanBdProperty.GroupSwapInfo, 32, extendData, 0, extendLen);

                    writeReqPack = TGProtocolParser.SetCabinetData64GroupOutputInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetCabinetData64GroupOutputInfo",
                                                            bBroadcast, extendData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                }
                #endregion

                #region DLB修正
                // LS9960 sends its remaining DM block here, the LS99xx group sends a chip-specific
                // OE array, and every other chip goes through the OE table path.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    writeReqPack = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, _ls9960Data.DmThridData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // byteOEData is replaced by the array of the matching chip, so the packet
                    // carries that array's length.
                    byte[] byteOEData = new byte[512];
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                    {
                        byteOEData = _ls9918Data.LS9918OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        byteOEData = _ls9929Data.LS9929OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        byteOEData = _ls9935Data.LS9935OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        byteOEData = _ls9926Data.LS9926OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        byteOEData = _ls9930Data.LS9930OEData;
                    }


                    writeReqPack = TGProtocolParser.SetScanner_OE(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, byteOEData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                else
                {
                    //OE表
                    byte[] oeBuff = null;
                    // GetOEData decides whether an OE table applies. When it returns true, the
                    // file ConstValue.TEMP_OE_FILE goes out, followed by the byte table if oeBuff
                    // is non-empty. When it returns false, only a log line records that this chip
                    // type gets no OE table.
                    if(ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out oeBuff))
                    {
                        writeReqPack = TGProtocolParser.SetByteOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            "SetOETable", bBroadcast, ConstValue.TEMP_OE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);

                        if (null != oeBuff && oeBuff.Length > 0)
                        {
                            writeReqPack = TGProtocolParser.SetScanner_NewOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable", bBroadcast, oeBuff, BeginRequestDealing, OnWriteCompleteRequest);
                            SendRequestWritePack(writeReqPack);
                        }
                    }
                    else
                    {
                        OutputDebugInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType.ToString() + "不发送OE表");
                    }
                   
                }
                #endregion

                // Send18BitModel runs after the OE step, for every chip type.
                Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);


                #region 发送伽玛表数据
                // GetGammaData prepares the red table with IsInCalibration taken into account. The
                // red packet always uses ConstValue.TEMP_GAMMA_FILE.
                ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);

                PackageRequestWriteFile gammaPack = TGProtocolParser.SetRedGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetRedGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                        BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SetRedGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                SendRequestWritePack(gammaPack);

                #region 绿蓝伽码发送 支持RGB三色非均匀校正

                // When GetGammaType returns true, the green and blue tables are built and sent
                // from their own files, each prepared just before its packet. Otherwise green and
                // blue reuse TEMP_GAMMA_FILE, so all three channels receive the same curve.
                if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty) == true)
                {
                    ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    PackageRequestWriteFile writePackData = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable",
                                                    bBroadcast, ConstValue.TEMP_GREEN_GAMMA_FILE, 0,
                                                    BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GREEN_GAMMA_FILE);
                    SendRequestWritePack(writePackData);

                    ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    writePackData = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable",
                                                    bBroadcast, ConstValue.TEMP_BLUE_GAMMA_FILE, 0,
                                                    BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetBlueGammaTable：" + ConstValue.TEMP_BLUE_GAMMA_FILE);
                    SendRequestWritePack(writePackData);                    
                }
                else
                {
                    gammaPack = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                            BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                    SendRequestWritePack(gammaPack);
                   
                    gammaPack = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                            BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenBlueTable：" + ConstValue.TEMP_GAMMA_FILE);
                    SendRequestWritePack(gammaPack);
                }


                #endregion

                #endregion

                #region 发送RGB亮度不均校正参数

                // LS9960 sends its WSP data here. All other chips send the low-gray code table,
                // and only when GetLowGrayQueryData returns a buffer.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    writeReqPack = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast, _ls9960Data.WspData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                else
                {

                    //低灰数据
                    byte[] buffLowGray = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                    if (buffLowGray != null)
                    {
                        writeReqPack = TGProtocolParser.SetScanner_LowGrayCodeTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable",
                        bBroadcast, buffLowGray, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                }


                #endregion
                
                #region 配置寄存器

                // The MBI5359 mask comes from the config object chosen by
                // ChipRegistorConfigFactory. It is written with broadcast off and no completion
                // handler.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    byte[] byteMask;
                    ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty).GetMask(out byteMask);

                    writeReqPack = TGProtocolParser.Set5359RegAddress(_selectedPortName, senderAddr,
                    portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set5359ConfigRegister", false, byteMask, BeginRequestDealing, null);

                    SendRequestWritePack(writeReqPack);

                }

                //ICN2038S MBI5150通用打同步信息
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                    || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                    || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
                {
                    // The chips listed send RDelayTime from ChipICN2038SExtendProperty through
                    // Set2038SDelayTime, with no completion handler.
                    writeReqPack = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime",
                    bBroadcast, (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime, BeginRequestDealing, null);
                    SendRequestWritePack(writeReqPack);
                }

                //MBI5252复位时间
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Three bytes are sent: the hour, with bit 7 set when
                    // AutoOrManual5252ResetSwitch is true; the minute; and IntervalDate5252. Each
                    // decimal value is printed and then parsed as hex, so its digits become the
                    // nibbles. Hour 23 gives 0x23, or 0xA3 with the switch on, and minute 45 gives
                    // 0x45. A value above 99 produces three hex digits, and the byte cast keeps
                    // only the low 8 bits.
                    byte[] dataBuffer = new byte[3];
                    dataBuffer[0] = (byte)((ScanBoardProp.AutoOrManual5252ResetSwitch ? 128 : 0) | int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber));
                    dataBuffer[1] = (byte)(int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber));
                    dataBuffer[2] = (byte)(int.Parse(ScanBoardProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber));
                    writeReqPack = TGProtocolParser.SetMBI5252AutoResetTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252AutoResetTime", false, dataBuffer, null, null);

                    SendRequestWritePack(writeReqPack);
                }
                #region ICND2200
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    // ICND2200 registers are sent only when ChipPropey is a Chip2200ExtendProperty
                    // with a non-null RegisterList.
                    Chip2200ExtendProperty setting = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                    if (setting != null && setting.RegisterList != null)
                    {
                        writeReqPack = TGProtocolParser.SetConfigRegisterFor2200(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2200",
                            bBroadcast, setting.RegisterList, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(writeReqPack);
                    }
                }
                #endregion
                // Current-gain data is fetched for every chip except ICND2055 and SM16169S. Up to
                // four writes follow, each only if its part reports IsSuccess: the one-driver
                // mask, the one-driver gain, and then the two-driver mask and gain through
                // SetConfigRegisterWrite3.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S)
                {
                    // 配置驱动控制电流增益
                    var currentGainInfo = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);
                    if (currentGainInfo != null && currentGainInfo.IsSuccess)
                    {
                        if (currentGainInfo.OneDriverMask.IsSuccess)
                        {
                            // The command is chosen as follows. A non-extended config uses
                            // SetConfigRegister. An extended config on SM16237 or SM16237P also
                            // uses SetConfigRegister. Any other extended config uses
                            // SetConfigRegisterWriteType2.
                            if (!currentGainInfo.OneDriverMask.IsExtendCfgCmd)
                            {
                                //MBI5027写方式不同
                                writeReqPack = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
                        bBroadcast, currentGainInfo.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                            {
                                //扩展配置里传掩码SM16237的标识也是3C09
                                writeReqPack = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
                        bBroadcast, currentGainInfo.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            else
                            {
                                writeReqPack = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, currentGainInfo.OneDriverMask.Data,
                       BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            SendRequestWritePack(writeReqPack);

                            OutputDebugInfo("****发送电流增益掩码:" + currentGainInfo.OneDriverMask.Data.ToString());
                        }
                        if (currentGainInfo.OneDriverGain.IsSuccess)
                        {
                            if (!currentGainInfo.OneDriverGain.IsExtendCfgCmd)
                            {
                                //MBI5027写方式不同
                                writeReqPack = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
                        bBroadcast, currentGainInfo.OneDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                            {
                                //扩展配置里传掩码SM16237的标识也是3C09
                                writeReqPack = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
                        bBroadcast, currentGainInfo.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            else
                            {
                                writeReqPack = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, currentGainInfo.OneDriverGain.Data,
                       BeginRequestDealing, OnWriteCompleteRequest);
                            }
                            SendRequestWritePack(writeReqPack);
                            OutputDebugInfo("发送电流增益：");
                        }
                        if (currentGainInfo.TwoDriverMask.IsSuccess)
                        {
                            writeReqPack = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3",
                        bBroadcast, currentGainInfo.TwoDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            SendRequestWritePack(writeReqPack);
                        }
                        if (currentGainInfo.TwoDriverGain.IsSuccess)
                        {
                            writeReqPack = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3",
                        bBroadcast, currentGainInfo.TwoDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);
                            SendRequestWritePack(writeReqPack);
                        }
                    }
                }

                #endregion

                #region IR密码
                // The IR data is computed from a Clone() on which ResetCabinetInfo runs, so the
                // reset is not applied to the _scanBdProperty reference used by the later steps. A
                // null payload or one longer than 0x1000 bytes (4096) is not sent. This write is
                // never broadcast.
                ScanBoardProperty irScanBdProperty = (ScanBoardProperty)_scanBdProperty.Clone();
                ResetCabinetInfo(ref irScanBdProperty);
                byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref irScanBdProperty);
                if (irData != null && irData.Length <= 0x1000)
                {
                    writeReqPack = TGProtocolParser.SetScannerIrCabientCfg(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScannerIrCabientCfg", false, irData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }

                #endregion

                #region 光板Flash头布局
                // Both flash layout packets are sent unconditionally, each built just before its
                // own command.
                var LightPlankFlashTopologyBytes = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
                writeReqPack = TGProtocolParser.SetLightPlankFlashTopology(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology", bBroadcast, LightPlankFlashTopologyBytes, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);

                LightPlankFlashTopologyBytes = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData1(ref _scanBdProperty);
                writeReqPack = TGProtocolParser.SetLightPlankFlashTopology1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology1", bBroadcast, LightPlankFlashTopologyBytes, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion

                // Outside smart mode, and only when isSendSomeScanbdParam is set, three writes
                // follow in order: monitor swap info, cabinet info, and then a fixed flag to the
                // save command. None of the three has a begin handler.
                if (!isSmartMode && isSendSomeScanbdParam)
                {
                    //扫描板组交换信息-监控
                    writeReqPack = TGProtocolParser.WriteMonitorDataSwapInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendGroupSwapInfo", bBroadcast, _scanBdProperty.MonitorGroupSwapEnable,
                        _scanBdProperty.MonitorGroupSwapInfo, null, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    //柜体信息
                    byte[] CabinetByteInfo = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                    writeReqPack = TGProtocolParser.WriteCabinetInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendCabinetInfo", bBroadcast, CabinetByteInfo, null, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    byte[] flag = new byte[] { 0x05 };
                    writeReqPack = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveCabinetInfo", bBroadcast, flag, null, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }

                #region 接收号源通知、退出KILL模式问题


                // The optional NewFeaturePackageSend delegate on _accessorNew returns extra
                // packets built with this call's addressing and handlers. Only entries that are
                // PackageRequestWriteData are sent, and other package types in the list are
                // skipped. A null delegate skips the whole step.
                if (_accessorNew.NewFeaturePackageSend != null)
                {
                    var sendData = new SendNewFeaturePackageParams
                    {
                        SelectCom = _selectedPortName,
                        SenderAddr = senderAddr,
                        PortAddr = portAddr,
                        ScanBdAddr = scanBdAddr,
                        IsSmartMode = isSmartMode,
                        IsBroadcast = bBroadcast,
                        BeginEventHandler = BeginRequestDealing,
                        CompleteEventHandler = OnWriteCompleteRequest
                    };
                    var auxPackageWriteDataList = _accessorNew.NewFeaturePackageSend(sendData);

                    foreach (var packageBase in auxPackageWriteDataList)
                    {
                        if (packageBase is PackageRequestWriteData data)
                        {
                            SendRequestWritePack(data);
                        }
                    }

                }
                #endregion

                #region 余晖时间、拖尾时间

                // For the chips listed, the afterglow moment and then the line-feed moment are
                // sent, each cast to one byte. The same one-byte array is refilled between the two
                // packets.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
                {
                    //拖尾时间
                    byte[] byteData = new byte[1];
                    byteData[0] = (byte)_scanBdProperty.TinyAfterglowMoment;
                    writeReqPack = TGProtocolParser.WriteScannerRT5958TinyAfterglow(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, byteData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);

                    //余晖时间
                    byteData[0] = (byte)_scanBdProperty.TinyLineFeedMoment;
                    writeReqPack = TGProtocolParser.WriteScannerRT5958TinyLineFeed(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, byteData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }

                // The Write3 value helper and mask helper run for every chip type, with the value
                // first.
                SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
                #endregion

                #region 解码参数
                SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);
                #endregion

                // Extended load data from ExtendLoadProperty is sent for every chip. It is
                // followed by the kill-mode and lock-mode settings, whose payloads come from
                // ScannerPropertyDataProcess properties.
                byte[] extendByteData = ExtendLoadProperty.GetExtendLoadData(_scanBdProperty);
                writeReqPack = TGProtocolParser.SetExtendLoadData(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetExtendLoadData", bBroadcast, extendByteData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);

                // 0x3808:配置KILL模式
                writeReqPack = TGProtocolParser.SetKillMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode", bBroadcast,
                    ScannerPropertyDataProcess.Instance.GetSetKillModeData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);

                // 0x380a:配置Lock模式 
                writeReqPack = TGProtocolParser.SetLockMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLockMode", bBroadcast,
                    ScannerPropertyDataProcess.Instance.GetSetLockModeData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);


                #region 老化测试
                //0x3812,模组上下电操作
                string testTag = "";
                // Only the last board gets a completion tag: _strSmartCompleteTag in smart mode,
                // or SetSelfTestMode_Complete otherwise. Other boards use the ordinary tag. The
                // chosen tag goes on the second of the two self-test writes; the first always uses
                // a fixed tag and carries GetReserved1_ModeData.
                if (isLastOne)
                {
                    if (isSmartMode)
                    {
                        testTag = _strSmartCompleteTag;
                    }
                    else
                    {
                        testTag = "SetSelfTestMode_Complete";//扫描板发送最后一条配置命令时使用更长的超时时间  -- BUG在于轮询
                    }
                }
                else
                {
                    testTag = "SetSelfTestMode";
                }
                writeReqPack = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetReserved1_ModeData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);

                writeReqPack = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                testTag, bBroadcast,
                                ScannerPropertyDataProcess.Instance.GetReserved2_ModeData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion

                #region 半频设置模式
                // Half-frequency mode is always written as 0x00 and is never broadcast.
                writeReqPack = TGProtocolParser.SetHalfFreqSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetHalfFreqSetMode", false, 0x00, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(writeReqPack);
                #endregion


                #region DirectMode模式使能上传数据格式为直接模式
                //DirectMode模式使能上传数据格式为直接模式
                SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);
                #endregion

                #region 只在号源校正研发使用。16灰的大屏伽玛调整不满足用户需求
                if (isSmartMode) //仅在号源的时候才会发送这个
                {
                    writeReqPack = TGProtocolParser.SetGenLinearScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGenLinearScanBoardRunLineTable", bBroadcast, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(writeReqPack);
                }
                #endregion

                // In record-no-send mode, the main path ends by passing a single all-ones position
                // to SendRecaculateParams and reporting success at once, whatever isLastOne says.
                if (_isRecordNoSend)//DVI
                {
                    List<ScanBoardPosition> posList = new List<ScanBoardPosition>();//以此表明发送数据到FPGA
                    posList.Add(new ScanBoardPosition { SenderIndex = 0xFF, PortIndex = 0xFF, ScanBdIndex = 0xFFFF });
                    SendRecaculateParams(false, posList);
                    InvokeCallBack(WriteConfigRes.Succeed);

                }
            }
        }
    }
}
