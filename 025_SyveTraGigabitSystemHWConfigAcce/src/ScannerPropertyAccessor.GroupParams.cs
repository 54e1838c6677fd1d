/*
 * Pushes one receiving card's whole configuration, addressed by sender, port and scan-board index
 * or broadcast, as a long fixed chain of write requests that all go out through
 * SendRequestWritePack. It first refreshes _scanBdProperty from the editing state through
 * ScannerPropertyDataProcess. Many later packets read that object, and a few steps write values
 * back into it. Register and table packets come from TGProtocolParser builders or raw
 * PackageRequestWriteData writes, and the file packets stream temp files whose paths come from
 * ConstValue. Driver-chip-specific blocks are chosen by comparing DriverChipType against the
 * ChipType constants. The closing self-test packet carries a tag chosen by isLastOne and
 * isSmartMode, and in record-only mode the method ends by requesting a recalculation and reporting
 * success.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.IO;
using LCT.Global.Global;
using static SyveTra.GigabitSystem.Common.ChipType;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        #region 通知箱体接收方法

        /// <summary>
        /// 基本方法， 创建用于参数传输的参数包
        /// </summary>
        /// <param name="isSmartMode">智能分屏标志位</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">扫描板地址</param>
        /// <param name="isLastOne">是否最后一块扫描板</param>
        /// <param name="isSendSomeScanbdParam">是否下发监控组序及箱体信息</param>
        private void SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr,
           byte portAddr, ushort scanBdAddr, bool isLastOne, bool isSendSomeScanbdParam)
        {
            // strTag is not read until the end of the method. There it is reassigned and becomes
            // the tag of the last self-test packet.
            string strTag = string.Empty;

            // The write-failure flag is cleared before the first packet is queued. This keeps a
            // failure left over from an earlier send from colouring this sequence. The method
            // itself only resets the flag and never reads it.
            _bWriteFailed = false;
            // In record-only mode the list of recorded parameters is emptied so it describes this
            // call alone. The same _isRecordNoSend flag decides the recalculation-and-success step
            // at the very end, and it also blocks the three-byte run-line table.
            if (_isRecordNoSend)
            {
                ScanBdRdNoSendParamsList.Clear();
            }
            //从用户界面获取的发送数据到数据类，方便发送
            ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);
            // ScanBdPropertyExchanged has just rebuilt _scanBdProperty by reference from _minOE
            // and the smart-mode flag. Most values sent below are read from that refreshed object,
            // so moving any packet above that call would send stale data.
            PackageRequestWrite packReq; // data and file writes both go through it

            //设置黑屏模式
            if (!isSmartMode)
            {
                // Only in non-smart mode, the board is first switched to the kill mode held in
                // AddressMapping.RcfgxKillModeValue. This write gets the extra argument 100, and
                // the Delay(100, 5) pause after it runs before the correction-threshold packets
                // follow. The configured kill mode is written again near the end through
                // SetKillMode.
                packReq = TGProtocolParser.SetRcfgxKillMode(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode_BlackScreen", bBroadcast, AddressMapping.RcfgxKillModeValue, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq, 100);
                CustomTransform.Delay(100, 5);
            }

            //设置单点校正阀值状态
            TGScanPostionInfo sendPos = new TGScanPostionInfo();
            // sendPos bundles the port name, address triple and timeout once. The next four
            // builders reuse it, and only Tag changes between them, so each request still logs
            // under its own name.
            sendPos.PortName = _selectedPortName;
            sendPos.SenderIndex = senderAddr;
            sendPos.PortIndex = portAddr;
            sendPos.ScanIndex = scanBdAddr;
            sendPos.TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
            sendPos.Tag = "SetCorrectionThresholdState";
            // The three single-point correction packets are sent in this order: threshold state,
            // then high threshold, then paint threshold. Each array comes from the matching
            // ScanCorrectParams accessor.
            packReq = TGProtocolParser.SetCorrectionThresholdState(sendPos, bBroadcast,
                _scanBdProperty.ScanCorrectParams.GetCorrectionThresholdStateArr(), new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            //设置单点校正高阀值            
            sendPos.Tag = "SetHighThreshold";
            packReq = TGProtocolParser.SetHighThreshold(sendPos, bBroadcast, _scanBdProperty.ScanCorrectParams.GetHighThresholdData(), new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            //设置单点校正阈值
            sendPos.Tag = "SetCorrectPaintThresholdValue";
            packReq = TGProtocolParser.SetCorrectPaintThresholdValue(sendPos, bBroadcast, _scanBdProperty.ScanCorrectParams.GetSendCorrectionPaintThresholdArr(), new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            //设置自动热校正灯光强度
            sendPos.Tag = "SetAutoHotCorrectUpload";
            // This builder takes the address as separate arguments rather than sendPos, but it
            // still borrows sendPos.Tag, so the Tag line just above it must stay.
            packReq = TGProtocolParser.SetAutoHotCorrectUpload(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, sendPos.Tag, bBroadcast, _scanBdProperty.AutoHotCorrectLightUpload, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            //设置白平衡值
            if (isSmartMode)
            {
                // Smart mode overrides both white-balance bytes with fixed values. It writes them
                // into _scanBdProperty itself, so anything reading WhiteBright or WhiteBrightEx
                // afterwards from this object sees 255 and 240.
                _scanBdProperty.WhiteBright = 255;
                _scanBdProperty.WhiteBrightEx = 240;
            }

            sendPos.Tag = "SetWhiteBrightValue";
            // WhiteBrightEx goes first and WhiteBright second. Each cast keeps only the low 8
            // bits, so in smart mode the payload is {240, 255}.
            byte[] arrWhiteBrightVal = new byte[] { (byte)_scanBdProperty.WhiteBrightEx, (byte)_scanBdProperty.WhiteBright };
            packReq = TGProtocolParser.SetWhiteBrightValue(sendPos, bBroadcast, arrWhiteBrightVal, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            //设置附加功能参数
            byte[] arrAdditionalFunParam = ScannerPropertyDataProcess.Instance.GetAdditionalFunParamPackage(_scanBdProperty);

            // The additional-function payload is built from the current _scanBdProperty by
            // GetAdditionalFunParamPackage and sent as one block.
            sendPos.Tag = "SetAdditionalFunParam";
            packReq = TGProtocolParser.SetAdditionalFunParam(sendPos, bBroadcast, arrAdditionalFunParam, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            // In non-smart mode the board is put into RgbTestMode here, with the extra argument 25
            // and a Delay(100, 10) pause after it. The self-test packets at the end of the method
            // later write the mode bytes from GetReserved1_ModeData and GetReserved2_ModeData.
            if (!isSmartMode)
            {
                /* 设置自检模式 */
                packReq = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast,
                            TestMode.RgbTestMode, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq, 25);
                CustomTransform.Delay(100, 10);
            }

            /* 设置  低亮 Gamma */
            packReq = TGProtocolParser.SetLSGammatParameter(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLSGammatParameter", bBroadcast,
                                        _scanBdProperty.GetLSGammatParameter(), new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // The low-brightness gamma parameter comes straight from
            // _scanBdProperty.GetLSGammatParameter().
            SendRequestWritePack(packReq);

            // reserved2 is declared here but first assigned at the smart-set-mode step below.
            byte reserved2;

            //关闭22bit模式
            if (_scanBdProperty.Support22BitModel)
            {
                // Only boards whose Support22BitModel is set get this request. Unlike its
                // neighbours, it is built with an empty tag, a broadcast flag fixed at false and
                // the value 100, and it is passed to SendRequestWritePack with 200.
                PackageRequestWriteData packReqBitEnable = TGProtocolParser.SetScannerxBitEnable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 100,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("SendAllScanDBSendParams : 关闭22bit");
                SendRequestWritePack(packReqBitEnable, 200);
            }
            // This 200-based pause runs whether or not the 22-bit request above was sent.
            CustomTransform.Delay(200, 2);

            //动态频率自动下发
            byte[] reserved = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty);
            // GetDataAutoData receives the smart flag and _scanBdProperty by reference and returns
            // the auto-refresh-rate bytes sent here.
            packReq = TGProtocolParser.SetScanner_AutoRefreshRate(_selectedPortName, senderAddr, portAddr,
                scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_AutoRefreshRate",
                 bBroadcast, reserved, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            //设置智能设置模式
            reserved2 = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref _scanBdProperty);
            // GetSmartModeData turns the smart flag and the property object into the single mode
            // byte. The debug line after it prints ScanBoardProp.SmartSetMode rather than that
            // byte.
            packReq = TGProtocolParser.SetSmartSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSmartSetMode", bBroadcast, reserved2, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + ScanBoardProp.SmartSetMode);
            SendRequestWritePack(packReq);

            #region Scanner0X1D参数
            // GetDataSendData returns ordered groups, each with its own AddrHigh/AddrLow target
            // and Data block. The first six are indexed directly below, so the list must hold at
            // least six entries, or dataList[0] to dataList[5] throws ArgumentOutOfRangeException.
            List<ScannerPropertyDataProcess.SendDataGroup> dataList = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);
            /* 设置  参数1 */
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup1 = dataList[0];
            // This raw write addresses the board through the same fixed leading bytes 0xFE and
            // 0x01 and the trailing zero used by every raw write in this method. The target comes
            // from the group's AddrHigh/AddrLow pair, and the length equals Data.Length, so the
            // whole block is written.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup1.AddrHigh,
                sendDataGroup1.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams", bBroadcast,
                sendDataGroup1.Data, sendDataGroup1.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packReq);

            /* 设置  参数2 */
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup2 = dataList[1];

            // The second group is sent the same way. Only its target address, data and tag differ.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup2.AddrHigh,
                sendDataGroup2.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams1", bBroadcast,
                sendDataGroup2.Data, sendDataGroup2.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");

            SendRequestWritePack(packReq);

            /* 设置  参数3 */
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup3 = dataList[2];

            // The third group is sent with tag SendScannerParams2. The log text stays the generic
            // one used for the first groups.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup3.AddrHigh,
                sendDataGroup3.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams2", bBroadcast,
                sendDataGroup3.Data, sendDataGroup3.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");

            SendRequestWritePack(packReq);

            /* 设置  参数4 */
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup4 = dataList[3];

            // The fourth group follows with tag SendScannerParams3.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup4.AddrHigh,
                sendDataGroup4.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams3", bBroadcast,
                sendDataGroup4.Data, sendDataGroup4.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

            OutputDebugInfo("设置SendScannerParams");

            SendRequestWritePack(packReq);

            //设置高低灰及级数位写
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup5 = dataList[4];

            // The fifth group is logged as the high/low-bit and grey-level setting. Its address
            // and data still come entirely from dataList[4].
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup5.AddrHigh,
                sendDataGroup5.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams4", bBroadcast,
                sendDataGroup5.Data, sendDataGroup5.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));


            OutputDebugInfo("设置高低位及灰度级数有效");
            SendRequestWritePack(packReq);

            /* 设置  参数6 */
            ScannerPropertyDataProcess.SendDataGroup sendDataGroup6 = dataList[5];

            // The sixth group is logged as the ABCDE signal delay setting. It is the last group
            // reached by a fixed index.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, sendDataGroup6.AddrHigh,
                sendDataGroup6.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams6", bBroadcast,
                sendDataGroup6.Data, sendDataGroup6.Data.Length, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

            OutputDebugInfo("设置ABCDE信号延迟时间");

            SendRequestWritePack(packReq);

            /* 设置  其余参数组 */
            if (dataList != null && dataList.Count >= 7)
            {
                // Groups beyond the sixth are sent in order. For a list of 9 groups the loop runs
                // i = 0..2 and writes dataList[6], [7] and [8]. These writes carry an empty tag
                // and null begin/complete handlers.
                for (int i = 0; i < dataList.Count - 6; i++)
                {
                    ScannerPropertyDataProcess.SendDataGroup extraDataGroup = dataList[i + 6];
                    packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, extraDataGroup.AddrHigh,
                        extraDataGroup.AddrLow, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", bBroadcast,
                        extraDataGroup.Data, extraDataGroup.Data.Length, null, null);
                    SendRequestWritePack(packReq);
                }
            }

            #endregion

            //剔除芯片通道数据
            packReq = TGProtocolParser.SetRemoveChipChannelData(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRemoveChipChannelData", bBroadcast, _scanBdProperty.StandardLedModuleProp.ChannelData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("SetRemoveChipChannelData");
            // The chip-channel removal data is ChannelData from the standard module properties and
            // is sent unchanged.
            SendRequestWritePack(packReq);

            #region 将更多参数整合进该函数

            //Flash速度设置
            if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
            {
                // FlashWriteSpeed maps to a one-byte code: 0.75→0x3, 1.5→0x2, 3→0x0 and 6→0x1. Any
                // other non-zero speed leaves the byte at its default 0. A speed of 0 skips the
                // packet entirely. This write is always non-broadcast.
                byte[] flashWriteSpeedCmd = new byte[1];
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                { flashWriteSpeedCmd[0] = 0x3; }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                { flashWriteSpeedCmd[0] = 0x2; }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                { flashWriteSpeedCmd[0] = 0x0; }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                { flashWriteSpeedCmd[0] = 0x1; }
                packReq = TGProtocolParser.SetScannerSpiSpeedAdjust(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerSpiSpeedAdjust", flashWriteSpeedCmd, false, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScannerSpiSpeedAdjust");

                SendRequestWritePack(packReq);
            }    
            
            //设置 SendScannerParams Display_Mode数据
            byte[] param1 = new byte[] { _scanBdProperty.DisplayMode};
            // DisplayMode is written as one byte to the literal address pair 0x200/0x168. param1
            // is then reused as scratch for the decode byte, which is why it is reset to 0 right
            // after.
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, 0x200, 0x168, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDisplayMode", bBroadcast, param1, 1, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packReq);



            //设置显存参数1
            param1[0] = 0x0;
            // For the three eliminate decode types the byte starts as (EliminateMode << 2) |
            // EliminatePotential, and two of the types then replace it. With mode 1 and potential
            // 1: voltage decode sends 5, potential decode sends 1, and strength decode sends (1 <<
            // 1) | (1 << 2) = 6.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EliminateVoltageDecode || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EliminatePotentialDecode || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EliminateStrengthDecode)
            {
                //消隐电压电位与强弱的合成数据
                param1[0] = (byte)((_scanBdProperty.EliminateMode << 2) | (_scanBdProperty.EliminatePotential));
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EliminatePotentialDecode)
                {
                    //消隐电压电位
                    param1[0] = (byte)(_scanBdProperty.EliminateMode);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EliminateStrengthDecode)
                {
                    // In strength decode, mode 2 is folded to 0 in _scanBdProperty itself before
                    // the byte is built. The change therefore persists after this call.
                    if (_scanBdProperty.EliminateMode == 2) _scanBdProperty.EliminateMode = 0;
                    //消隐电压电位与强弱的合成数据
                    param1[0] = (byte)((_scanBdProperty.EliminateMode << 1) | (_scanBdProperty.EliminatePotential << 2));
                }


                // The decode byte goes out through SetSpecialParam with broadcast fixed at false
                // and the SelectedPortName property rather than the _selectedPortName field. The
                // dynamic and MRVIS6 branches below do the same.
                packReq = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSatrtScan1", false, param1[0],
                                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(packReq);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DynamicEliminateDecode)//应用了动态消隐增强，需要在原有基础上更改
            {
                // param1[0] is still 0 here, so the enhanced branch yields level + 8 and the other
                // yields 16 | level. For ShadowEliminationPotentialLevel 3 that gives 11 and 19
                // respectively.
                if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                {
                    param1[0] &= 0;
                    param1[0] |= (byte)(_scanBdProperty.ShadowEliminationPotentialLevel + 8);
                }
                else
                {
                    param1[0] |= 16;
                    param1[0] |= _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                packReq = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, param1[0],
                                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParamsDecodeData");
                SendRequestWritePack(packReq);

            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.MRVIS6LineDecode)//MRVIS6线译码，需要读入SCAN2起始位置信息
            {
                // Only the low five bits of StartScan2 are kept, so 37 becomes 37 & 0x1F = 5.
                // Decode types matching none of these branches send no decode byte here.
                param1[0] |= (byte)(_scanBdProperty.StartScan2 & 0x1F);
                packReq = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, param1[0],
                                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParamsDecodeData");
                SendRequestWritePack(packReq);



            }
            #endregion

            // SendLowGammaParams receives the same mode flag and address triple as this method.
            SendLowGammaParams(isSmartMode, bBroadcast, senderAddr, portAddr, scanBdAddr);

            //智能分屏相关发送参数
            if (isSmartMode)
            {
                // In smart mode a scale-info value of 0 is written. This request reuses the tag
                // text of the RAM-A table request.
                packReq = TGProtocolParser.SetScaleInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }

            //LS99系列芯片DM参数
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9960)
            {
                // For Chip_LS9960, three of its tables go here: PM, then DM first, then DM second.
                // Its DmThridData is sent later in the OE section, and its WspData in the low-grey
                // section.
                packReq = TGProtocolParser.SetScanner_DMPM(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9960Data.PmData
                    , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
                packReq = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9960Data.DmFirstData
                    , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
                packReq = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, _ls9960Data.DmSecondData
                    , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9929 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9930)
            {
                // The four LS99xx variants first copy their PmData and DmFirstData references into
                // _ls9918Data. The shared tail below can then send them as if they were the 9918
                // tables, but those _ls9918Data fields are left pointing at the variant's arrays.
                // Each variant also sends its DmSecondData through SetScanner_DMThird and its
                // DmThridData through SetScanner_DMFirst.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9929)
                {
                    _ls9918Data.PmData = _ls9929Data.PmData;
                    _ls9918Data.DmFirstData = _ls9929Data.DmFirstData;

                    packReq = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9929Data.DmSecondData
                      , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                    packReq = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9929Data.DmThridData
                       , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9935)
                {
                    // This branch does the same for Chip_LS9935: it redirects the shared 9918
                    // fields and sends its two extra tables.
                    _ls9918Data.PmData = _ls9935Data.PmData;
                    _ls9918Data.DmFirstData = _ls9935Data.DmFirstData;
                    packReq = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9935Data.DmSecondData
                      , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                    packReq = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9935Data.DmThridData
                       , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9930)
                {
                    // This branch does the same for Chip_LS9930.
                    _ls9918Data.PmData = _ls9930Data.PmData;
                    _ls9918Data.DmFirstData = _ls9930Data.DmFirstData;
                    packReq = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9930Data.DmSecondData
                      , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                    packReq = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9930Data.DmThridData
                       , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9926)
                {
                    // This branch does the same for Chip_LS9926.
                    _ls9918Data.PmData = _ls9926Data.PmData;
                    _ls9918Data.DmFirstData = _ls9926Data.DmFirstData;
                    packReq = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast, _ls9926Data.DmSecondData
                      , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                    packReq = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast, _ls9926Data.DmThridData
                       , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);

                }

                //下发（low 128数据）
                int tempDataLength = _ls9918Data.PmData.Length;
                // realSendData is the first half of PmData, using integer division. A 256-byte
                // table gives 128 bytes, and an odd length would drop its last byte. Only
                // Chip_LS9918 sends this half; the four variants send the full PmData.
                byte[] realSendData = new byte[tempDataLength / 2];
                for (int i = 0; i < tempDataLength / 2; i++)
                {
                    realSendData[i] = _ls9918Data.PmData[i];
                }
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9935 ||
                  _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9930)
                {
                    packReq = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, _ls9918Data.PmData
                        , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
                else
                {
                    packReq = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast, realSendData
                       , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }

                // DmFirstData is sent last for every chip in this group. For the variants it is
                // the array copied in above.
                packReq = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast, _ls9918Data.DmFirstData
                    , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }

            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_GW6808)
            {
                //GW6808 额外数组
                byte[] arrExtraRam = null;
                // The extended chip property is converted with as. If ChipPropey is not a
                // ChipGW6808ExtendProperty, the ConfigArray access throws NullReferenceException.
                // A null or empty ConfigArray simply skips the packet.
                arrExtraRam = (ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty).ConfigArray;

                if (arrExtraRam != null && arrExtraRam.Length > 0)
                {
                    packReq = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr, 
                        scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast, 
                        arrExtraRam, new BeginPackageRequestEventHandler(BeginRequestDealing),
                        new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    OutputDebugInfo("GW6808芯片特殊数据发送:" + arrExtraRam);
                    SendRequestWritePack(packReq);
                }
            }

            //MY9866 芯片数量
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_MY9866_Common || ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_MY9866)
            {
                // The chip count is three times ShiftUnitNum/6 rounded up. For ShiftUnitNum 14: 14
                // / 6 = 2, remainder 2 adds 1, and 3 * 3 = 9. The result is stored in
                // ScanBoardProp.ICNumber, truncated to a byte, and sent with no complete handler.
                ScanBoardProp.ICNumber = (byte)((ScanBoardProp.ShiftUnitNum / 6 + (ScanBoardProp.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);
                packReq = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr,
                                  portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime",
                                  bBroadcast, ScanBoardProp.ICNumber, new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packReq);
            }

            //多芯片表RamA,RamB
            byte[] arrRamData;
            // The table file name changes only when IsOpenClearBlankLine is set. In this method it
            // appears only in the RAM table log lines.
            string RamTableFile = ConstValue.CHIP_RAMTABLE_FILENAME;
            if (ScanBoardProp.IsOpenClearBlankLine)
            {
                RamTableFile = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
            }
            // A non-null result from GetRamData is read at indexes 0 to 3 as tables A, B, C and D,
            // so it must hold at least four arrays. A null result skips all four packets.
            List<byte[]> ramData = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);
            if (ramData != null)
            {
                //多芯片RamA表
                arrRamData = ramData[0];
                packReq = TGProtocolParser.SetScanner_MutiChipRamA(_selectedPortName, senderAddr, portAddr,
                                scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast,
                                arrRamData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + RamTableFile);
                SendRequestWritePack(packReq);

                //多芯片RamB表
                arrRamData = ramData[1];
                packReq = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr,
                                scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast,
                                arrRamData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + RamTableFile);
                SendRequestWritePack(packReq);

                //多芯片RamC表
                arrRamData = ramData[2];
                packReq = TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName, senderAddr, portAddr,
                                scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamC", bBroadcast,
                                arrRamData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + RamTableFile);
                SendRequestWritePack(packReq);

                //多芯片RamD表
                arrRamData = ramData[3];
                packReq = TGProtocolParser.SetScanner_MutiChipRamD(_selectedPortName, senderAddr, portAddr,
                                scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamD", bBroadcast,
                                arrRamData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + RamTableFile);
                SendRequestWritePack(packReq);
            }
            //设置芯片2038s的宽度和上升沿、下降沿位置
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16237)
            {
                // Both blank-optimisation packets carry BlankOptimizationLevel * 4, so level 3
                // sends 12. The chip type decides between the 2038S-style and 9868A-style pairs,
                // and chips in neither list send none.
                packReq = TGProtocolParser.Set2038SBlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel1", bBroadcast, _scanBdProperty.BlankOptimizationLevel*4, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

                packReq = TGProtocolParser.Set2038SBlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel2", bBroadcast, _scanBdProperty.BlankOptimizationLevel*4, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MY9862A || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MY9868A ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16207S || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16227 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2038A)
            {
                packReq = TGProtocolParser.Set9868ABlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel1", bBroadcast, _scanBdProperty.BlankOptimizationLevel*4, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

                packReq = TGProtocolParser.Set9868ABlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel2", bBroadcast, _scanBdProperty.BlankOptimizationLevel*4, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            //设置芯片5125的OE上升沿偏移值参数
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_MBI5125 || ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_MBI5125A)
            {
                // Chip_MBI5125 and Chip_MBI5125A send their OEPlusWidth through the same
                // Set2038SDelayTime builder, again with no complete handler. ChipPropey must be a
                // Chip5125RGBVExtendPropey, or the as cast yields null and the property read
                // throws.
                int oePlusWidth = (ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth;
                packReq = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr,
                                  portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime",
                                  bBroadcast, oePlusWidth, new BeginPackageRequestEventHandler(BeginRequestDealing),
                                  null);
                SendRequestWritePack(packReq);
            }
            #region 发送扫描插件的扫描方式
            if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
            {
                // The scan sequence is sent only when NewScanABCDCode is set and
                // NewScanABCDCodeToBytes returns a non-null array.
                byte[] arrNewScanABCDCode = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                if (arrNewScanABCDCode != null)
                {
                    packReq = TGProtocolParser.SetModuleScanSequenceInfo(_selectedPortName, senderAddr,
                                portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetModuleScanSequenceInfo",
                                bBroadcast, arrNewScanABCDCode, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
            }
            #endregion
            //发送走线路径     
            ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);
            // ShouldUseModuleRunLineTableExt picks between the two module run-line commands. The
            // choice is written to the log at Error level so it shows up regardless of debug
            // output.
            bool useExt = ScannerPropertyDataProcess.Instance.ShouldUseModuleRunLineTableExt(_scanBdProperty);
            //写入LOG
            SystemLogCtrl.Error($"SendParametersToScanBoardGroup => 小表是否下发扩展地址：{useExt}");
            // Both commands stream ConstValue.TEMP_MODULE_RUNLINE_FILE from offset 0 with the file
            // timeout. Only the target command differs, so the file must already hold this board's
            // data when the packet is built.
            PackageRequestWriteFile packReqFile = useExt
                ? TGProtocolParser.SetModuleRunLineTableExt(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleRunLineTable", bBroadcast,
                    ConstValue.TEMP_MODULE_RUNLINE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing),
                    new CompletePackageRequestEventHandler(OnWriteCompleteRequest))
                : TGProtocolParser.SetModuleRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleRunLineTable", bBroadcast,
                    ConstValue.TEMP_MODULE_RUNLINE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing),
                    new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReqFile);

            string buildContentPointTable = string.Empty;
            // The point table is flattened for the debug log as values each followed by a dash, so
            // {1, 2, 3} logs as "1-2-3-".
            for (int i = 0; i < _scanBdProperty.StandardLedModuleProp.PointTableData.Length; i++)
            {
                buildContentPointTable += _scanBdProperty.StandardLedModuleProp.PointTableData[i].ToString() + "-";
            }
            OutputDebugInfo("走线表：" + buildContentPointTable);

            //下发走线表，并判断配中心是否打开了三字节走线表开关
            if (_scanBdProperty.IsIrRegular && File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
            {
                PackageRequestWriteFile packReqFile2;
                // The three-byte run-line format is used only when both global switches are on,
                // record-only mode is off and TwentyDataGroupEnable is false. Otherwise the
                // standard table command streams the same file. The whole step is skipped unless
                // the board is irregular and the temp file exists.
                if (CommonGlobal.IsThreeBytesPointTable && CommonGlobal.IsThreeBytesPointTableByConfig && !_isRecordNoSend && !_scanBdProperty.TwentyDataGroupEnable)
                {
                    packReqFile2 = TGProtocolParser.SetScanBoardThreeRunLineTable(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScanBoardRunLineTable",
                                            bBroadcast, ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                }
                else
                {
                    packReqFile2 = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScanBoardRunLineTable",
                                            bBroadcast, ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                }
                // A Delay(200, 5) pause comes before the run-line file packet is queued.
                CustomTransform.Delay(200, 5);
                SendRequestWritePack(packReqFile2);
            }

            //下发异形屏箱体物理组数
            if (_scanBdProperty.IsIrRegular)
            {
                // Irregular boards report RealPhysicalGroupNum, and regular boards report
                // PhysicalDataGroupNum in the else branch. Both are cast to a byte.
                SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);

                //根据用户的设计选择 按照逻辑组顺序或真实顺序发送真实组
                if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.CommonIrcabinetOutputSpecificModel00
                    ||_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.CommonIrCabinetMode_DataGroupNum85)
                {
                    //regular cabinets with common mode, DO NOT send real physical group infomation--按照搭建顺序即物理组顺序加载
                    byte[] arrDatagroup = new byte[_scanBdProperty.PhysicalDataGroupNum];
                    // The two common modes send an identity group order: 4 physical groups give
                    // {0, 1, 2, 3}. Counts above 256 would wrap in the byte cast.
                    for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; i++)
                    {
                        arrDatagroup[i] = (byte)i;
                    }
                    packReq = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetIrregularCabinetRealGroup",
                                            bBroadcast, arrDatagroup, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
                else//the cabinets with regular mode, DO need to send the real group infomation--要单独配置真实组数据
                {
                    List<byte> listData = null;
                    // Other irregular modes send the real group order from GetRealPhysicalGroup.
                    // Nothing is sent if that call fails or returns no bytes.
                    if (GetRealPhysicalGroup(out listData, ref _scanBdProperty))
                    {
                        byte[] arrDatagroup = listData.ToArray();
                        if (arrDatagroup.Length > 0)
                        {
                            packReq = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetIrregularCabinetRealGroup",
                                            bBroadcast, arrDatagroup, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            SendRequestWritePack(packReq);
                        }
                    }
                }
            }
            else
            {
                SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
            }

            //根据LCT的特殊异形屏配置 发送组序表及组顺序号
            if (_scanBdProperty.IsIrRegular)
            {
                byte[] arrdatagroupinfo = null;
                // Both output-info helpers get a Clone() of _scanBdProperty rather than the live
                // object. Each table is sent only when its helper returns non-null.
                arrdatagroupinfo = CommonCaculator.GetIrCabinetGroupDataOutputOnfo(_scanBdProperty.Clone() as ScanBoardProperty);
                if (arrdatagroupinfo != null)
                {
                    packReq = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetIrregularCabinetDataGroupOutputInfo",
                                            bBroadcast, arrdatagroupinfo, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
                //补充下发扩展组序数据
                byte[] arrdatagroupinfo_258offset = null;
                arrdatagroupinfo_258offset = CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew(_scanBdProperty.Clone() as ScanBoardProperty);
                if (arrdatagroupinfo_258offset != null)
                {
                    packReq = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfoNew(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetIrregularCabinetDataGroupOutputInfoNew",
                                            bBroadcast, arrdatagroupinfo_258offset, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }

            }

            //关闭热补偿开关
            packReq = new PackageRequestWriteData(_selectedPortName, 0xFE, senderAddr, 0x01, portAddr, scanBdAddr, (ushort)(AddressMapping.Scanner_CloseThermalCompensationSwitchAddr >> 16),
                 (ushort)AddressMapping.Scanner_CloseThermalCompensationSwitchAddr, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "CloseThermalCompensationSwitch", bBroadcast, new byte[] { 0x50 }, 1, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // The 32-bit Scanner_CloseThermalCompensationSwitchAddr was split into its high word
            // (>> 16) and low word (ushort cast) for this single-byte write. An address of
            // 0x00123456, for example, becomes 0x0012 and 0x3456.
            SendRequestWritePack(packReq);

            // In 64-group mode only the bytes after the first 32 of GroupSwapInfo are sent. A
            // 64-byte array sends indexes 32 to 63, which is 32 bytes, and 32 bytes or fewer send
            // nothing.
            if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)
            {
                int copyLength = _scanBdProperty.GroupSwapInfo.Length - 32;
                byte[] arrGroupExtra64 = new byte[copyLength];
                Array.Copy(_scanBdProperty.GroupSwapInfo, 32, arrGroupExtra64, 0, copyLength);
                packReq = TGProtocolParser.SetCabinetData64GroupOutputInfo(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetCabinetData64GroupOutputInfo",
                                            bBroadcast, arrGroupExtra64, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }

            #region 发送OE数据
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9960)
            {
                packReq = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, _ls9960Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9929 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9930)
            {
                // Each of the five chip types in this branch replaces the 0x200-byte starting
                // buffer with its own OE array before SetScanner_OE sends it.
                byte[] arrpmdata = new byte[0x200];
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9918)
                {
                    arrpmdata = _ls9918Data.LS9918OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9929)
                {
                    arrpmdata = _ls9929Data.LS9929OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9935)
                {
                    arrpmdata = _ls9935Data.LS9935OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9926)
                {
                    arrpmdata = _ls9926Data.LS9926OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9930)
                {
                    arrpmdata = _ls9930Data.LS9930OEData;
                }
                packReq = TGProtocolParser.SetScanner_OE(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, arrpmdata, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            else
            {
                byte[] arrByteTable = null;
                // For all other chips GetOEData decides whether an OE table applies, given _minOE,
                // the smart flag and the temp OE file path. On success the file packet goes first,
                // and then the byte table if it is non-empty. On failure only a debug line is
                // written.
                if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out arrByteTable))
                {

                    packReq = TGProtocolParser.SetByteOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetOETable", bBroadcast, ConstValue.TEMP_OE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                    if (arrByteTable != null && arrByteTable.Length > 0)
                    {
                        packReq = TGProtocolParser.SetScanner_NewOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable", bBroadcast, arrByteTable, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        SendRequestWritePack(packReq);
                    }
                }
                else
                {
                    OutputDebugInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType + "不发送OE表");
                }
            }
            #endregion

            #region 发送18Bit模式参数
            // Send18BitModel runs between the OE tables and the gamma tables.
            Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);
            #endregion


            #region 发送GAMMA表
            // GetGammaData prepares the gamma data using the calibration state. Red always streams
            // TEMP_GAMMA_FILE. When GetGammaType is true, green and blue stream their own files;
            // otherwise all three colours use the same file.
            ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
            packReq = TGProtocolParser.SetRedGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetRedGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SetRedGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
            SendRequestWritePack(packReq);

            if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
            {
                packReq = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing),
                new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GREEN_GAMMA_FILE);
                SendRequestWritePack(packReq);

                packReq = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing),
              new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetBlueGammaTable：" + ConstValue.TEMP_BLUE_GAMMA_FILE);
                SendRequestWritePack(packReq);
            }
            else
            {
                packReq = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable",
                bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                SendRequestWritePack(packReq);
                packReq = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast,
                ConstValue.TEMP_GAMMA_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenBlueTable：" + ConstValue.TEMP_GAMMA_FILE);
                SendRequestWritePack(packReq);
            }
            #endregion

            #region 发送低灰校正寄存器表
            // The low-grey step sends WspData for Chip_LS9960. Other chips send the lookup table
            // from GetLowGrayQueryData, and a null table sends nothing.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_LS9960)
            {
                packReq = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast, _ls9960Data.WspData
                    , new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            else
            {
                //低灰查找表
                byte[] byteTable = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                if (byteTable != null)
                {
                    packReq = TGProtocolParser.SetScanner_LowGrayCodeTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable", bBroadcast, byteTable, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
            }
            #endregion
            #region 设置MBI5359等芯片的掩码寄存器
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MBI5359)
            {
                //根据芯片类型获取对应的寄存器配置类的实例
                byte[] arrRegisteryConfigForMask;
                // The factory picks the register-config class for this chip and returns its mask.
                // The request is non-broadcast and has no complete handler.
                ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty).GetMask(out arrRegisteryConfigForMask);

                packReq = TGProtocolParser.Set5359RegAddress(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set5359ConfigRegister", false, arrRegisteryConfigForMask, new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packReq);
            }
            #endregion

            #region 驱动芯片2038S和2038都必须下发的RDelayTime参数
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_ICN2038S || ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_ICND2046 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_ICN2038S_Common)
            {
                // Three ICN chip types send RDelayTime from their extended property. ChipPropey
                // must be a ChipICN2038SExtendProperty for the as cast to succeed.
                packReq = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime",
                    bBroadcast, (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packReq);
            }
            #endregion


            #region 设置自动复位参数
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_MBI5252)
            {
                byte[] reserved3 = new byte[3];
                // Each time field is printed in decimal and then parsed as hex, so hour 12 becomes
                // 0x12 and minute 45 becomes 0x45. Bit 0x80 of the first byte holds the auto-reset
                // switch, so 23:00 with auto on gives 0xA3. An interval of 100 or more yields
                // three hex digits, and the byte cast keeps only the low two.
                reserved3[0] = (byte)((ScanBoardProp.AutoOrManual5252ResetSwitch == true ? 0x80 : 0) | int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber));
                reserved3[1] = (byte)int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
                reserved3[2] = (byte)int.Parse(ScanBoardProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);
                packReq = TGProtocolParser.SetMBI5252AutoResetTime(_selectedPortName, senderAddr,
                portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252AutoResetTime",
                false, reserved3, null, null);
                SendRequestWritePack(packReq);
            }
            #endregion

            #region 配置芯片2200的寄存器列表
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == Chip_ICND2200)
            {
                Chip2200ExtendProperty czProperty = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                // The register list is sent only when ChipPropey really is a
                // Chip2200ExtendProperty and its list is set.
                if (czProperty != null && czProperty.RegisterList != null)
                {
                    packReq = TGProtocolParser.SetConfigRegisterFor2200(_selectedPortName, senderAddr, portAddr, scanBdAddr,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2200",
               bBroadcast, czProperty.RegisterList, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packReq);
                }
            }
            #endregion

            #region 驱动芯片电流增益
            // Current gain is skipped for Chip_ICND2055 and Chip_SM16169S. For other chips, each
            // of the four parts returned by GetDriverChipCurrentGainData is sent only when its
            // IsSuccess is true, and the whole block needs the overall IsSuccess.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != Chip_ICND2055 && _scanBdProperty.StandardLedModuleProp.DriverChipType != Chip_SM16169S)
            {
                ScannerPropertyDataProcess.DriverChipCurrentGainInfo driverChipCurGainInfo = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);

                if (null != driverChipCurGainInfo && driverChipCurGainInfo.IsSuccess)
                {
                    if (driverChipCurGainInfo.OneDriverMask.IsSuccess)//一级驱动是对应FFF00相关的
                    {
                        // A part without IsExtendCfgCmd, or any part for Chip_SM16237 and
                        // Chip_SM16237P, goes through the plain SetConfigRegister command. Other
                        // extended parts use SetConfigRegisterWriteType2.
                        if (!driverChipCurGainInfo.OneDriverMask.IsExtendCfgCmd)
                        {
                            packReq = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverMask.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16237
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16237P)
                        {
                            //SM16237和SM16237P Mask发送与传统模式一致 其中Gain将会采用扩展格式发送
                            packReq = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverMask.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        else
                        {
                            //IC采用扩展格式，如9965      
                            packReq = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverMask.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        SendRequestWritePack(packReq);
                        OutputDebugInfo("****发送电流增益掩码:" + driverChipCurGainInfo.OneDriverMask.Data);
                    }

                    if (driverChipCurGainInfo.OneDriverGain.IsSuccess)//一级驱动是对应FFF00相关的
                    {
                        if (!driverChipCurGainInfo.OneDriverGain.IsExtendCfgCmd)
                        {
                            packReq = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverGain.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16237
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16237P)
                        {
                            //SM16237和SM16237P Mask发送与传统模式一致 其中Gain将会采用扩展格式发送
                            packReq = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverMask.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        else
                        {
                            //IC采用扩展格式，如9965      
                            packReq = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                            driverChipCurGainInfo.OneDriverGain.Data, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        }
                        SendRequestWritePack(packReq);
                        OutputDebugInfo("发送电流增益：" );
                    }

                    // The second-level mask and gain both go through SetConfigRegisterWrite3, in
                    // that order, regardless of the extended flag.
                    if (driverChipCurGainInfo.TwoDriverMask.IsSuccess)
                    {
                        packReq = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast, driverChipCurGainInfo.TwoDriverMask.Data,
                            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        SendRequestWritePack(packReq);
                    }

                    if (driverChipCurGainInfo.TwoDriverGain.IsSuccess)
                    {
                        packReq = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast, driverChipCurGainInfo.TwoDriverGain.Data,
                            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        SendRequestWritePack(packReq);
                    }
                }
            }
            #endregion

            #region 异形屏
            //把发异形的下载操作放到标准箱体中，因为设配置也需要用到异形
            ScanBoardProperty _scanBdPropertyModify = (ScanBoardProperty)_scanBdProperty.Clone();
            // ResetCabinetInfo works on a clone, so the irregular-cabinet reset does not change
            // _scanBdProperty. GetIrData reads the clone, and its result is used only if it exists
            // and fits in 4096 bytes.
            ResetCabinetInfo(ref _scanBdPropertyModify);
            byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref _scanBdPropertyModify);
            if (irData != null && irData.Length <= 4096)
            {
                // arrOff is a 4096-byte buffer whose bytes repeat 0 to 255, so index 300 holds 44.
                // irData is then copied over its start. The request itself still sends irData,
                // non-broadcast, with the file timeout.
                byte[] arrOff = new byte[4096];
                for (int i = 0 ; i < arrOff.Length ; i++)
                {
                    arrOff[i] = (byte)i;
                }

                IrRegularCabinetProperty ircp = null;
                Array.Copy(irData, arrOff, irData.Length);
                CustomTransform.LoadIrCabinetPropFromData(irData, out ircp);
                CustomTransform.LoadIrCabinetPropFromData(arrOff, out ircp);
                packReq = TGProtocolParser.SetScannerIrCabientCfg(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScannerIrCabientCfg", false,
                    irData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            #endregion

            // The two light-plank flash topology blocks are built from _scanBdProperty and sent
            // one after the other.
            byte[] packData1 = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
            packReq = TGProtocolParser.SetLightPlankFlashTopology(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology", bBroadcast, packData1,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);


            packData1 = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData1(ref _scanBdProperty);
            packReq = TGProtocolParser.SetLightPlankFlashTopology1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology1", bBroadcast, packData1,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            // The non-short-circuit & evaluates both flags. Monitor group order and cabinet info
            // are sent only outside smart mode and when isSendSomeScanbdParam is set. These three
            // writes pass no begin handler.
            if (!isSmartMode & isSendSomeScanbdParam)
            {
                #region 配置监控数据组序
                packReq = TGProtocolParser.WriteMonitorDataSwapInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendGroupSwapInfo", bBroadcast, _scanBdProperty.MonitorGroupSwapEnable,
                    _scanBdProperty.MonitorGroupSwapInfo, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
                #endregion

                #region 箱体信息配置

                byte[] arrCabinetInfo = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                packReq = TGProtocolParser.WriteCabinetInfo(_selectedPortName, senderAddr, portAddr,
                    scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendCabinetInfo",
                    bBroadcast, arrCabinetInfo, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

                // After the cabinet info write, a one-byte 0x05 command is sent through
                // WriteSaveCabinetInfo.
                byte[] arrSaveCabinetInfo = new byte[1] { 0x05 };
                packReq = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName, senderAddr, portAddr,
                    scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveCabinetInfo",
                    bBroadcast, arrSaveCabinetInfo, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

                #endregion
            }

            // The optional NewFeaturePackageSend hook receives the address, mode flags and the
            // usual handlers. Only the items it yields that are PackageRequestWriteData are sent,
            // and any other request type is ignored.
            if (_accessorNew.NewFeaturePackageSend != null)//供新项目，实现扩展功能，根据业务需求灵活增减
            {
                SendNewFeaturePackageParams sendNewFeaturePackageParams = new SendNewFeaturePackageParams()
                {
                    SelectCom = _selectedPortName,
                    SenderAddr = senderAddr,
                    PortAddr = portAddr,
                    ScanBdAddr = scanBdAddr,
                    IsSmartMode = isSmartMode,
                    IsBroadcast = bBroadcast,
                    BeginEventHandler = new BeginPackageRequestEventHandler(BeginRequestDealing),
                    CompleteEventHandler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest)
                };

                foreach (var packb in _accessorNew.NewFeaturePackageSend(sendNewFeaturePackageParams))
                {
                    if (packb is PackageRequestWriteData)
                        SendRequestWritePack(packb as PackageRequestWriteData);
                }
            }

            #region 发送RT5958瞬态控制参数
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MBI5153 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SUM2033 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2053 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICND2055 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2065 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2050 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2038 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICN2038S ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICND2046 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_ICND2047 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_FM6126 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_FM6127 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MY9866 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MY9866_Common ||          
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SM16218 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_MBI5124 ||
               _scanBdProperty.StandardLedModuleProp.DriverChipType == Chip_SUM2028
               )
            {
                // For the listed driver chips, two single-byte transient parameters are sent:
                // TinyAfterglowMoment first, then TinyLineFeedMoment. Both reuse the same
                // arrMonitorTag array.
                byte[] arrMonitorTag = new byte[1];
                arrMonitorTag[0] = (byte)_scanBdProperty.TinyAfterglowMoment;
                packReq = TGProtocolParser.WriteScannerRT5958TinyAfterglow(_selectedPortName, senderAddr, portAddr,
                    scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, arrMonitorTag,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);

                arrMonitorTag[0] = (byte)_scanBdProperty.TinyLineFeedMoment;
                packReq = TGProtocolParser.WriteScannerRT5958TinyLineFeed(_selectedPortName, senderAddr, portAddr,
                    scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, arrMonitorTag,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }
            #endregion

            // Both register-write helpers and SendDecodeParam take the same broadcast flag and
            // address triple as this method.
            SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
            //发送掩码(必须先发send value,后send mask,否则芯片不亮)
            SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
            //发送解码基本参数
            SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);

            #region 发送加载能力扩展控制参数
            // GetExtendLoadData builds the load-capacity extension payload from _scanBdProperty,
            // and it is sent unchanged.
            byte[] arrLoadData = ExtendLoadProperty.GetExtendLoadData(_scanBdProperty);
            packReq = TGProtocolParser.SetExtendLoadData(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetExtendLoadData", bBroadcast, arrLoadData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            #endregion

            //设置黑屏参数SetKillMode
            packReq = TGProtocolParser.SetKillMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetSetKillModeData, new BeginPackageRequestEventHandler(BeginRequestDealing),
                new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // The configured kill mode and lock mode bytes are both read from
            // ScannerPropertyDataProcess properties.
            SendRequestWritePack(packReq);

            packReq = TGProtocolParser.SetLockMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLockMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetSetLockModeData, new BeginPackageRequestEventHandler(BeginRequestDealing),
                new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            strTag = "";
            // This is the only place isLastOne has any effect. The last board gets a completion
            // tag, _strSmartCompleteTag in smart mode or "SetSelfTestMode_Complete" otherwise, and
            // every other board gets "SetSelfTestMode".
            if (isLastOne)
            {
                if (isSmartMode)
                {
                    strTag = _strSmartCompleteTag;
                }
                else
                {
                    strTag = "SetSelfTestMode_Complete";
                }
            }
            else
            {
                strTag = "SetSelfTestMode";
            }

            // The first self-test write always uses the plain tag and the Reserved1 byte. The
            // second carries strTag and the Reserved2 byte, so it is the packet that marks the end
            // of the sequence.
            packReq = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetReserved1_ModeData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            packReq = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                ScannerPropertyDataProcess.Instance.GetReserved2_ModeData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);
            // Half-frequency mode is set to 0x00 on every call, non-broadcast.
            packReq = TGProtocolParser.SetHalfFreqSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetHalfFreqSetMode", false,
                0x00, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packReq);

            SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);

            //发送 扩展走线表序号

            if (isSmartMode)
            {
                // In smart mode the linear run-line table index is set to 0x00.
                packReq = TGProtocolParser.SetGenLinearScanBoardRunLineTable(_selectedPortName, senderAddr,
                                            portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGenLinearScanBoardRunLineTable",
                                            bBroadcast, 0x00, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packReq);
            }

            if (_isRecordNoSend)
            {
                // In record-only mode a single recalculation position is built with each index at
                // its type's all-ones value. SendRecaculateParams then runs, and Succeed is
                // reported through InvokeCallBack before the method returns.
                ScanBoardPosition recalPos = new ScanBoardPosition();
                recalPos.SenderIndex = 0xFF;
                recalPos.PortIndex = 0xFF;
                recalPos.ScanBdIndex = 0xFFFF;
                List<ScanBoardPosition> recalPosList = new List<ScanBoardPosition>();
                recalPosList.Add(recalPos);
                SendRecaculateParams(false, recalPosList);
                InvokeCallBack(WriteConfigRes.Succeed);
            }
        }


        #endregion
    }

}
