using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 扫描板参数下发
    /// </summary>
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 下发设置扫描板参数
        /// </summary>
        /// <param name="bBroadcast">广播标志</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">扫描板地址</param>
        /// <param name="isLastOne">是否为最后一个扫描板</param>
        /// <param name="isSendSomeScanbdParam">是否发送部分小屏参数</param>
        private void SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, bool isLastOne, bool isSendSomeScanbdParam, ScanBoardDataType scanBoardDataType)
        {
            // tag keeps this empty value until near the end of the second non-append block, where
            // it names the second SetSelfTestMode package; no earlier step reads it.
            string tag = string.Empty;
            // Cleared at the start of every call. This method never sets it back to true itself,
            // so any failure state it ends up holding comes from outside this body.
            _bWriteFailed = false;
            // In record-no-send mode the recorded parameter list is emptied for each board group.
            // The same flag at the end of the method triggers SendRecaculateParams and an
            // immediate success callback instead of relying on a tagged completion package.
            if (_isRecordNoSend)
                ScanBdRdNoSendParamsList.Clear();
            // AppendEditableData skips this block and the second non-append block below, so for
            // that type only the run-line branch in between runs. Every other data type passes
            // through both non-append blocks in order.
            if (scanBoardDataType != ScanBoardDataType.AppendEditableData)
            {
                // Smart mode skips this first write. In non-smart mode the occupancy write is the
                // very first package queued for the board, ahead of any parameter data.
                if (!isSmartMode)
                {
                    // Uses the raw-argument overload of SendRequestWritePack: 25,
                    // DataType.Parameter, the scan board device type and the SelfTestModeOccupancy
                    // address, writing the single byte 0x20 with an empty trailing tag and 0.
                    SendRequestWritePack(25, DataType.Parameter, _selectedPortName, 
                        DeviceTypes.ScanBoard, senderAddr, portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeOccupancy, 
                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast, new byte[] { 0x20 }, "", 0);             
                    // Pause after the occupancy write, before the property is prepared and the
                    // first parameter packages are built.
                    Common.CustomTransform.Delay(100, 10);
                }
                // This call must come before anything reads _scanBdProperty. The property is
                // passed by ref, so the callee may replace or adjust it using _minOE and the mode,
                // and every package below is built from the result.
                ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);
                // Only a property reporting Support22BitModel gets this package. It is built with
                // the literal arguments false and 0x64 and queued through the two-argument
                // SendRequestWritePack overload with 50, unlike the single-argument calls used
                // elsewhere.
                if (_scanBdProperty.Support22BitModel)
                {
                    var pack =
                        Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerxBitEnable(_selectedPortName, senderAddr,
                            portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 0x64,
                            BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("SendAllScanDBSendParams : 关闭22bit");
                    SendRequestWritePack(pack, 50);
                }
                // This pause runs whether or not the 22-bit package was queued. It separates that
                // step from the auto refresh rate write.
                CustomTransform.Delay(50, 2);
                //设置自刷新频率
                byte[] autoData = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty);
                // The refresh bytes come from GetDataAutoData, which derives them from the current
                // property and mode and takes the property by ref, so it can also reassign it.
                var autoPack =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_AutoRefreshRate(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetScanner_AutoRefreshRate", bBroadcast, autoData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(autoPack);
                //智能模式需求：设置智能模式
                byte smartModeData = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref _scanBdProperty);

                // GetSmartModeData supplies the single byte queued here as SetSmartSetMode. The
                // log line below prints ScanBoardProp.SmartSetMode, not this byte.
                var setSmartModePack =
                      Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSmartSetMode(_selectedPortName,
                          senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          "SetSmartSetMode", bBroadcast, smartModeData, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + ScanBoardProp.SmartSetMode.ToString());
                Debug.Assert(setSmartModePack != null);
                // Debug.Assert checks only in debug builds. In release builds the package goes to
                // SendRequestWritePack whatever its value.
                SendRequestWritePack(setSmartModePack);
                // This flag must be set before GetDataSendData below, which takes the property by
                // ref. Smart mode turns the extra refresh-number parameters off and any other mode
                // turns them on, so the two branches amount to assigning !isSmartMode.
                if (isSmartMode)//调节屏额外行数的显示效果
                {
                    _scanBdProperty.IsEnableOtherRefreshNumParams = false;
                }
                else
                {
                    _scanBdProperty.IsEnableOtherRefreshNumParams = true;
                }
                // Indexes 0 to 5 are read without a length check, so GetDataSendData has to return
                // at least six groups. Each group carries its own high and low target address and
                // payload, and they are written in list order.
                List<ScannerPropertyDataProcess.SendDataGroup> sendDatas = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);
                ScannerPropertyDataProcess.SendDataGroup data1 = sendDatas[0];
                // Every fixed group goes out the same way: a PackageRequestWriteData aimed at the
                // scan board device type with the group's AddrHigh and AddrLow, its full Data
                // length and the shared begin and complete handlers. Only the tag string differs
                // between them.
                var pack0 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data1.AddrHigh, data1.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams", bBroadcast, data1.Data, data1.Data.Length,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(pack0);
                // The second group follows the first, so the board receives the groups in the
                // order GetDataSendData produced them.
                ScannerPropertyDataProcess.SendDataGroup data2 = sendDatas[1];
                var pack1 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data2.AddrHigh, data2.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams1", bBroadcast, data2.Data, data2.Data.Length,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(pack1);
                
                ScannerPropertyDataProcess.SendDataGroup data3 = sendDatas[2];
                var pack2 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data3.AddrHigh, data3.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams2", bBroadcast, data3.Data, data3.Data.Length,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(pack2);

                ScannerPropertyDataProcess.SendDataGroup data4 = sendDatas[3];
                var pack3 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data4.AddrHigh, data4.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams3", bBroadcast, data4.Data, data4.Data.Length,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(pack3);

                ScannerPropertyDataProcess.SendDataGroup data5 = sendDatas[4];
                var pack4 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data5.AddrHigh, data5.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams4", bBroadcast, data5.Data, data5.Data.Length,//高低位及灰度级数有效
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置高低位及灰度级数有效");
                SendRequestWritePack(pack4);

                // Index 5 is the last fixed group. The tag names go from SendScannerParams4
                // straight to SendScannerParams6, so a search by tag should not expect a
                // SendScannerParams5.
                ScannerPropertyDataProcess.SendDataGroup data6 = sendDatas[5];
                var pack5 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                    scanBdAddr, data6.AddrHigh, data6.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams6", bBroadcast, data6.Data, data6.Data.Length,//发送ABCDE信号延迟至备用2
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置ABCDE信号延迟时间");
                SendRequestWritePack(pack5);

                //LS9918双区模式由扫描板数据区表提供包信息 ，7开始时双区模式数据
                if (sendDatas != null && sendDatas.Count >= 7)
                {
                    // Entries from index 6 on are written in this loop. With nine groups, i runs
                    // from 0 to 2 and sends groups 6, 7 and 8; with exactly six groups the guard
                    // above skips the loop.
                    for (int i = 0; i < sendDatas.Count - 6; i++)
                    {
                        ScannerPropertyDataProcess.SendDataGroup data7 = sendDatas[i + 6];
                        // These extra packages carry an empty tag and no begin or complete
                        // handler, unlike the six fixed groups above.
                        var pack7 = new PackageRequestWriteData(_selectedPortName, 0xfe, senderAddr, (byte)DeviceTypes.ScanBoard, portAddr,
                            scanBdAddr, data7.AddrHigh, data7.AddrLow, 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "", bBroadcast, data7.Data, data7.Data.Length,
                            null, null);
                        SendRequestWritePack(pack7);
                    }
                }
                //设置去除芯片后
                var pack6 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRemoveChipChannelData(_selectedPortName,
                    senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetRemoveChipChannelData", bBroadcast, _scanBdProperty.StandardLedModuleProp.ChannelData,
                    BeginRequestDealing, OnWriteCompleteRequest);
                // The channel data for removed chips comes from StandardLedModuleProp.ChannelData
                // and is queued for every chip type that reaches this block.
                OutputDebugInfo("SetRemoveChipChannelData");
                SendRequestWritePack(pack6);

                //flash加速模式
                if (!(_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0))
                {
                    // This branch is reached only when FlashWriteSpeed is nonzero. The speed is
                    // matched by exact equality: 0.75 maps to 0x03, 1.5 to 0x02, 3 to 0x00 and 6
                    // to 0x01. Any other nonzero value keeps the array's initial 0x00, the same
                    // byte that 3 produces.
                    byte[] data = new byte[1];
                    if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                    {
                        data[0] = 0x03;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                    {
                        data[0] = 0x02;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                    {
                        data[0] = 0x00;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                    {
                        data[0] = 0x01;
                    }

                    var pack7 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerSpiSpeedAdjust(
                        _selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetScannerSpiSpeedAdjust", data, false,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScannerSpiSpeedAdjust");
                    SendRequestWritePack(pack7);
                }

                // The display mode goes to the fixed address pair 0x200 and 0x168 rather than one
                // supplied by a TGProtocolParser helper. The same one-byte array is reused below
                // for the decode-type byte.
                byte[] displayParam = new byte[1];
                displayParam[0] = _scanBdProperty.DisplayMode;
                var packDisplay = new PackageRequestWriteData(_selectedPortName, 0xfe,
                    senderAddr, (byte)DeviceTypes.ScanBoard,
                    portAddr, scanBdAddr, 0x200, 0x168, 0,
                    Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParamsDisplayMode",
                    bBroadcast, displayParam, 1, BeginRequestDealing,
                    OnWriteCompleteRequest);
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(packDisplay);

                // The byte is cleared before the decode-type branches because the EimagineCode11
                // and EimagineCode9 branches OR bits into it. For decode types not listed below,
                // this byte is not sent.
                displayParam[0] = 0;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode8 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode23 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode19)
                {
                    // This is the base layout for the three listed decode types: mode shifted left
                    // by 2, potential in the low bits. With EliminateMode 1 and EliminatePotential
                    // 3 the byte is 0x04 | 0x03 = 0x07. The branches below overwrite it for
                    // EimagineCode23 and EimagineCode19, so only EimagineCode8 keeps this value.
                    displayParam[0] = (byte)((_scanBdProperty.EliminateMode << 2) |  // 0：自动消影，1：强制消影、2：禁止消影
                                            _scanBdProperty.EliminatePotential);     // 消影电位级
                    //如果是镜游系列的特殊消影逻辑
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode23)
                    {
                        // For EimagineCode23 only the mode itself is sent, and the potential is
                        // left out.
                        displayParam[0] = (byte)(_scanBdProperty.EliminateMode);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode19)
                    {
                        // Mode 2 is folded to 0 on _scanBdProperty itself, so the change persists
                        // after this call. The byte then puts the mode at bit 1 and the potential
                        // from bit 2: mode 1 with potential 3 gives 0x02 | 0x0C = 0x0E.
                        if (_scanBdProperty.EliminateMode == 2)
                            _scanBdProperty.EliminateMode = 0;
                        displayParam[0] = (byte)((_scanBdProperty.EliminateMode << 1) |  // 0：自动消影，1：强制消影、2：禁止消影
                           (_scanBdProperty.EliminatePotential << 2));     // 消影电位级
                    }
                    // All three decode types send their byte through this one SetSpecialParam
                    // call, which passes the literal false where most calls in this method pass
                    // bBroadcast.
                    var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                    Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,"SetSatrtScan1", false, displayParam[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParams");
                    SendRequestWritePack(pack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode11)
                {
                    // With enhanced elimination the potential level plus 8 is sent, so level 5
                    // gives 13 (0x0D). Otherwise bit 0x10 is set and the raw level is ORed in, so
                    // level 5 gives 0x15.
                    if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                    {
                        displayParam[0] &= 0x00;
                        displayParam[0] = (byte)(displayParam[0] | (_scanBdProperty.ShadowEliminationPotentialLevel + 8));
                    }
                    else
                    {
                        displayParam[0] |= (byte)(0x10);
                        displayParam[0] = (byte)(displayParam[0] | (_scanBdProperty.ShadowEliminationPotentialLevel));
                    }
                    var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                  Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, displayParam[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParamsDecodeData");
                    SendRequestWritePack(pack);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EimagineCode9)
                {
                    // Only the low five bits of StartScan2 are kept, so a value of 0x25 is sent as
                    // 0x05.
                    displayParam[0] = (byte)(displayParam[0] | (_scanBdProperty.StartScan2 & 0x1F));
                    var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                     Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, displayParam[0], BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SendScannerParamsDecodeData");
                    SendRequestWritePack(pack);
                }

                //智能模式需求
                if (isSmartMode)
                {
                    // Smart mode adds a SetScaleInfo write with value 0, tagged
                    // SetScanner_MutiChipRamA, ahead of the chip-specific data.
                    PackageRequestWriteData packSmartModel = TGProtocolParser.SetScaleInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                      Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast, 0,
                      BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packSmartModel);
                }
                // Chip_LS9960 sends its PM, first DM and second DM data straight from _ls9960Data,
                // in that order. Its third DM block and WSP data are sent later, in the second
                // non-append block.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    var packPM = TGProtocolParser.SetScanner_DMPM(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast,
                        _ls9960Data.PmData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packPM != null);
                    SendRequestWritePack(packPM);

                    var packFirst = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast,
                        _ls9960Data.DmFirstData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packFirst != null);
                    SendRequestWritePack(packFirst);

                    var packSecond = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast,
                        _ls9960Data.DmSecondData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packSecond != null);
                    SendRequestWritePack(packSecond);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // Chip_LS9929, LS9935, LS9930 and LS9926 first assign their PmData and
                    // DmFirstData into _ls9918Data, because the shared code after these branches
                    // reads only _ls9918Data. The field keeps those values after this call. Each
                    // chip then sends its DmSecondData as DMThird and its DmThridData as DMFirst.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        _ls9918Data.PmData = _ls9929Data.PmData;
                        _ls9918Data.DmFirstData = _ls9929Data.DmFirstData;
                        var packSecond = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast,
                        _ls9929Data.DmSecondData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);

                        var packFirst = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast,
                            _ls9929Data.DmThridData,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packFirst != null);
                        SendRequestWritePack(packFirst);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        // Same pattern as Chip_LS9929, reading from _ls9935Data.
                        _ls9918Data.PmData = _ls9935Data.PmData;
                        _ls9918Data.DmFirstData = _ls9935Data.DmFirstData;
                        var packSecond = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast,
                        _ls9935Data.DmSecondData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);

                        var packFirst = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast,
                            _ls9935Data.DmThridData,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packFirst != null);
                        SendRequestWritePack(packFirst);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        // Same pattern again, reading from _ls9930Data.
                        _ls9918Data.PmData = _ls9930Data.PmData;
                        _ls9918Data.DmFirstData = _ls9930Data.DmFirstData;
                        var packSecond = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast,
                        _ls9930Data.DmSecondData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);

                        var packFirst = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast,
                            _ls9930Data.DmThridData,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packFirst != null);
                        SendRequestWritePack(packFirst);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        // Same pattern again, reading from _ls9926Data.
                        _ls9918Data.PmData = _ls9926Data.PmData;
                        _ls9918Data.DmFirstData = _ls9926Data.DmFirstData;
                        var packSecond = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMPM", bBroadcast,
                        _ls9926Data.DmSecondData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);

                        var packFirst = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr,
                            scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", bBroadcast,
                            _ls9926Data.DmThridData,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packFirst != null);
                        SendRequestWritePack(packFirst);
                    }
                    //根据芯片地址的区分，拆分增量数据
                    int PmLenghth = _ls9918Data.PmData.Length;
                    // The front half of PmData, rounded down, is copied into this array: 8 bytes
                    // give indexes 0 to 3 and 7 bytes give 0 to 2. Only the Chip_LS9918 path below
                    // sends this half; the other four chips send the whole array.
                    byte[] pmBigAddITem = new byte[PmLenghth / 2];
                    for (int i = 0; i < PmLenghth / 2; i++)
                    {
                        pmBigAddITem[i] = _ls9918Data.PmData[i];
                    }
                    //发送LS9929需要默认发送T4 T5
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                        //发送LS9935需要默认发送T4 T5
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                        //发送LS9926需要默认发送T4 T5
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                         //发送LS9930需要默认发送T4 T5
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        // The four chips that assigned their data into _ls9918Data send the full
                        // PmData as DMSecond.
                        var packSecond = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast,
                        _ls9918Data.PmData, BeginRequestDealing, OnWriteCompleteRequest);
                    
                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);
                    }
                    else
                    {
                        // Chip_LS9918 itself lands here and sends only the front half built above.
                        var packSecond = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr,
                        scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMSecond", bBroadcast,
                        pmBigAddITem, BeginRequestDealing, OnWriteCompleteRequest);

                        Debug.Assert(packSecond != null);
                        SendRequestWritePack(packSecond);
                    }

                    // Every chip in this group ends with DMWSP carrying _ls9918Data.DmFirstData.
                    // For the four chips that assigned into _ls9918Data, that is their own
                    // DmFirstData.
                    var newpackSecond = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr,
                    scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast,
                    _ls9918Data.DmFirstData, BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(newpackSecond != null);
                    SendRequestWritePack(newpackSecond);
                }

                // GW6808 configuration bytes are sent only when the chip extension property yields
                // a non-empty ConfigArray. A null or empty array sends nothing.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] bArray = null;

                    bArray = (ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty).ConfigArray;
                    if (bArray != null && bArray.Length > 0)
                    {
                        var packGw6808 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName,
                            senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB",
                             bBroadcast, bArray, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("GW6808芯片特殊数据发送:" + bArray?.ToString());
                        Debug.Assert(packGw6808 != null);
                        SendRequestWritePack(packGw6808);
                    }
                }

                if ((ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common) ||
                    (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866))
                {
                    // ICNumber is ShiftUnitNum divided by 6, rounded up, then times 3, and it is
                    // stored back on ScanBoardProp. A value of 13 gives 2 + 1 = 3 and then 9; 12
                    // gives exactly 2 and then 6; 0 gives 0. The result is cast to byte.
                    ScanBoardProp.ICNumber = (byte)((ScanBoardProp.ShiftUnitNum / 6 + (ScanBoardProp.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);
                    // The count goes out through the Set2038SDelayTime command with null as the
                    // completion handler.
                    var packIcNumber = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast, ScanBoardProp.ICNumber, BeginRequestDealing, null);
                    SendRequestWritePack(packIcNumber);
                }

                //RAM表选择
                string sRamFileName = ConstValue.CHIP_RAMTABLE_FILENAME;
                // The file name only changes the log text below. The RAM tables themselves come
                // from GetRamData.
                if (ScanBoardProp.IsOpenClearBlankLine)
                    sRamFileName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                // A non-null result must hold at least four arrays, read by index as the A, B, C
                // and D tables and queued in that order. A null result skips all four.
                List<byte[]> ramDataParams = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);
                if (ramDataParams != null)
                {
                    byte[] tempRamAData = ramDataParams[0];
                    var packRamA = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_MutiChipRamA(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA",
                        bBroadcast, tempRamAData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + sRamFileName);
                    Debug.Assert(packRamA != null);
                    SendRequestWritePack(packRamA);
                    byte[] tempRamBData = ramDataParams[1];
                    var packRamB = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB",
                        bBroadcast, tempRamBData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + sRamFileName);
                    Debug.Assert(packRamB != null);
                    SendRequestWritePack(packRamB);
                    byte[] tempRamCData = ramDataParams[2];
                    var packRamC = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamC",
                        bBroadcast, tempRamCData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + sRamFileName);
                    Debug.Assert(packRamC != null);
                    SendRequestWritePack(packRamC);
                    byte[] tempRamDData = ramDataParams[3];
                    var packRamD = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_MutiChipRamD(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamD",
                        bBroadcast, tempRamDData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + sRamFileName);
                    Debug.Assert(packRamD != null);
                    SendRequestWritePack(packRamD);
                }

                // Both blank optimization levels receive the same value, BlankOptimizationLevel
                // times 4, so level 3 sends 12 to each.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                {
                    var packBlank1 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2038SBlankOptimizationLevel1(_selectedPortName,
                   senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel1", bBroadcast,
                   _scanBdProperty.BlankOptimizationLevel  * 4, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packBlank1);

                    var packBlank2 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2038SBlankOptimizationLevel2(_selectedPortName,
                   senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel2", bBroadcast,
                   _scanBdProperty.BlankOptimizationLevel * 4, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packBlank2);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                {
                    // This second set of chips gets the same two writes at the same scaled value,
                    // through the 9868A variants of the command.
                    var packBlank1 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set9868ABlankOptimizationLevel1(_selectedPortName,
                   senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel1", bBroadcast,
                   _scanBdProperty.BlankOptimizationLevel * 4, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packBlank1);

                    var packBlank2 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set9868ABlankOptimizationLevel2(_selectedPortName,
                   senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel2", bBroadcast,
                   _scanBdProperty.BlankOptimizationLevel * 4, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packBlank2); 
                }

                // For MBI5125 chips, OEPlusWidth is sent through the Set2038SDelayTime command,
                // also with a null completion handler.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
                {
                    int oePlusWidth = (ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth;
                    var packOePlus = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast, oePlusWidth, BeginRequestDealing, null);
                    SendRequestWritePack(packOePlus);
                }

                //发送扫描板行列交换设置
                if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
                {
                    // The scan sequence is sent only when NewScanABCDCode is set and
                    // CommonCaculator turns it into a non-null byte array.
                    byte[] setNewScanAbcd = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                    if (setNewScanAbcd != null)
                    {
                        var packSetNewScanAbcd = TGProtocolParser.SetModuleScanSequenceInfo(_selectedPortName,
                            senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetModuleScanSequenceInfo", bBroadcast, setNewScanAbcd, BeginRequestDealing, OnWriteCompleteRequest);
                        Debug.Assert(packSetNewScanAbcd != null);
                        SendRequestWritePack(packSetNewScanAbcd);
                    }
                }

                //数据区点表，增量数据
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);
                // GetPointTableData1 runs just before this package is built. The package sends the
                // file at ConstValue.TEMP_MODULE_RUNLINE_FILE and uses the file timeout rather
                // than the command timeout.
                PackageRequestWriteFile pack17 = TGProtocolParser.SetModuleRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleRunLineTable", bBroadcast,
                    ConstValue.TEMP_MODULE_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(pack17);
                // This builds a log string with a trailing separator, so a table of 3, 1, 2 prints
                // as 3-1-2-. It reads PointTableData.Length, so the array must not be null.
                string pointTableDataTemp = string.Empty;
                for (int i = 0; i < _scanBdProperty.StandardLedModuleProp.PointTableData.Length; i++)
                {
                    pointTableDataTemp += _scanBdProperty.StandardLedModuleProp.PointTableData[i].ToString() + "-";
                }
                OutputDebugInfo("走线表：" + pointTableDataTemp);
            }
            // For AppendEditableData only, irregular cabinets send the newer run-line table, and
            // regular ones report success on the last board without sending anything.
            if (scanBoardDataType == ScanBoardDataType.AppendEditableData)
            {
                if (_scanBdProperty.IsIrRegular)
                {
                    // Only the last board's package gets a tag; earlier boards send with an empty
                    // tag. This package also uses its own completion handler,
                    // OnWriteCompleteRequest_SetScanBoardRunLineTableNew.
                    string runLineTag = "";
                    if (isLastOne)
                        runLineTag = "SetScanBoardRunLineTableNew";
                    // If the temporary scanner run-line file is missing, nothing is sent and this
                    // branch raises no callback.
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        PackageRequestWriteFile pack17New = TGProtocolParser.SetScanBoardRunLineTableNew(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                              Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, runLineTag, bBroadcast,
                              ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest_SetScanBoardRunLineTableNew);
                        // The pause comes before the package is queued, as in the EditableData
                        // path below.
                        Common.CustomTransform.Delay(200, 5);
                        SendRequestWritePack(pack17New);
                    }
                }
                else
                {
                    // For regular cabinets in an append pass, earlier boards send nothing here,
                    // and success is reported once, for the last board.
                    if (isLastOne)
                        InvokeCallBack(WriteConfigRes.Succeed);
                }
            }

            if (scanBoardDataType != ScanBoardDataType.AppendEditableData)
            {
                // EditableData on an irregular cabinet sends the older run-line table first, ahead
                // of the physical group data below. Other data types skip it.
                if (_scanBdProperty.IsIrRegular && scanBoardDataType == ScanBoardDataType.EditableData)
                {
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        PackageRequestWriteFile pack17Old = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScanBoardRunLineTable", bBroadcast,
                            ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                        //等待下发点表完成
                        CustomTransform.Delay(200, 5);
                        SendRequestWritePack(pack17Old);
                    }
                }
                #region 异形部分
                if (_scanBdProperty.IsIrRegular)
                {
                    // Standard and Common irregular modes send PhysicalDataGroupNum followed by
                    // the identity list 0 to N-1, so N = 4 sends 0, 1, 2, 3. The count and each
                    // entry are cast to byte, so values above 255 keep only their low byte.
                    if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Standard ||
                        _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Common)
                    {
                        SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                        byte[] groups = new byte[_scanBdProperty.PhysicalDataGroupNum];
                        for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; i++)
                        {
                            groups[i] = (byte)i;
                        }
                        PackageRequestWriteData packRealGroup = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName,
                           senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                           "SetIrregularCabinetRealGroup", bBroadcast, groups, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(packRealGroup);
                    }
                    else
                    {
                        // Other irregular modes send RealPhysicalGroupNum, then the group list
                        // built by GetRealPhysicalGroup. The list is sent only if that call
                        // returns true and the list is non-empty, while the count is sent in every
                        // case.
                        SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);
                        //发送异形物理数据组
                        List<byte> groups = null;
                        if (GetRealPhysicalGroup(out groups, ref _scanBdProperty))
                        {
                            byte[] currgroups = groups.ToArray();
                            if (currgroups.Length > 0)
                            {
                                PackageRequestWriteData packRealGroup = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName,
                                   senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                   "SetIrregularCabinetRealGroup", bBroadcast, currgroups, BeginRequestDealing, OnWriteCompleteRequest);
                                SendRequestWritePack(packRealGroup);
                            }
                        }
                    }
                }
                else
                {
                    // Regular cabinets send only the physical group count, with no group list.
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                }
                if (_scanBdProperty.IsIrRegular)
                {
                    byte[] data = null;
                    // The output info is computed from a Clone of the property, cast back to
                    // ScanBoardProperty. A null result skips the package.
                    data = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)_scanBdProperty.Clone());

                    if (data != null)
                    {
                        PackageRequestWriteData packGroupSwapInfo = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(_selectedPortName,
                            senderAddr, portAddr, scanBdAddr,
                            Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            "SetIrregularCabinetDataGroupOutputInfo", bBroadcast, data, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(packGroupSwapInfo);
                    }
                }
                //发送组交换数据
                if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)
                {
                    // Only bytes past the first 32 of GroupSwapInfo go out here, starting at index
                    // 32. With 64 bytes, indexes 32 to 63 are copied into a 32-byte array. Shorter
                    // arrays, or properties without Is64DataGroup, send nothing.
                    int length = _scanBdProperty.GroupSwapInfo.Length - 32;

                    byte[] groupSwapData = new byte[length];
                    Array.Copy(_scanBdProperty.GroupSwapInfo, 32, groupSwapData, 0, length);
                    PackageRequestWriteData packGroupSwapInfo = TGProtocolParser.SetCabinetData64GroupOutputInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetCabinetData64GroupOutputInfo",
                        bBroadcast, groupSwapData, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packGroupSwapInfo);
                }
                #endregion
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    // Chip_LS9960 sends its third DM block here, after the group data, rather than
                    // with its other DM blocks in the first block.
                    var packThird = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, _ls9960Data.DmThridData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packThird != null);
                    SendRequestWritePack(packThird);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // Each of the five chips picks its own OE array from its chip data field, and
                    // that array is then sent through SetScanner_OE.
                    byte[] oeData = new byte[512];
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                    {
                        oeData = _ls9918Data.LS9918OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        oeData = _ls9929Data.LS9929OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        oeData = _ls9935Data.LS9935OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        oeData = _ls9926Data.LS9926OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        oeData = _ls9930Data.LS9930OEData;
                    }
                    var packThird = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_OE(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                     Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", bBroadcast, oeData,
                    BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packThird != null);
                    SendRequestWritePack(packThird);
                }
                else
                {
                    // For all other chips, GetOEData receives the temp OE file path and returns
                    // true when an OE table should be sent. The file then goes out as SetOETable,
                    // and a non-empty out array follows it as SetScanner_NewOETable.
                    byte[] tempOEData = null;
                    //OE表选择
                    if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out tempOEData))
                    {
                        PackageRequestWriteFile pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetOETable(_selectedPortName,
                            senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetOETable", bBroadcast,
                           ConstValue.TEMP_OE_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(pack);
                        if (tempOEData != null && tempOEData.Length > 0)
                        {
                            var pack21 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScanner_NewOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable",
                                      bBroadcast, tempOEData, BeginRequestDealing, OnWriteCompleteRequest);
                            SendRequestWritePack(pack21);
                        }
                    }
                    else
                    {
                        // When GetOEData returns false, the only effect is a log line. Because of
                        // the null-conditional call, a null DriverChipType leaves the chip name
                        // out of the text.
                        OutputDebugInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType?.ToString() + "不发送OE表");
                    }
                }

                //发送18Bit模式可用信息
                Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);
                // In this block the red table is sent every time, from ConstValue.TEMP_GAMMA_FILE,
                // right after GetGammaData runs with the mode and IsInCalibration.
                ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                var pack22 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRedGammaTable(_selectedPortName, senderAddr,
                    portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    "SetRedGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SetRedGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                Debug.Assert(pack22 != null);
                SendRequestWritePack(pack22);

                // When GetGammaType is true, green and blue each get their own data step and their
                // own file. Otherwise both reuse the red table's file, so all three channels are
                // sent the same file.
                if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
                {
                    // GetGreenGammaData and GetBlueGammaData each run just before the package that
                    // sends their file.
                    ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    var pack23 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr,
                        portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast,
                        ConstValue.TEMP_GREEN_GAMMA_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GREEN_GAMMA_FILE);
                    Debug.Assert(pack23 != null);
                    SendRequestWritePack(pack23);

                    ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    var pack24 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr,
                       portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast,
                       ConstValue.TEMP_BLUE_GAMMA_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetBlueGammaTable：" + ConstValue.TEMP_BLUE_GAMMA_FILE);
                    Debug.Assert(pack24 != null);
                    SendRequestWritePack(pack24);
                }
                else
                {
                    var pack23 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr,
                        portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast,
                        ConstValue.TEMP_GAMMA_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                    SendRequestWritePack(pack23);
                    var pack24 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr,
                       portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast,
                       ConstValue.TEMP_GAMMA_FILE, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置SetGreenBlueTable：" + ConstValue.TEMP_GAMMA_FILE);
                    SendRequestWritePack(pack24);
                }

                // Chip_LS9960 sends its WSP data. Every other chip instead sends the low-gray
                // table when GetLowGrayQueryData returns non-null.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    var packWSP = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                     Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", bBroadcast, _ls9960Data.WspData,
                    BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(packWSP != null);
                    SendRequestWritePack(packWSP);
                }
                else
                {
                    byte[] oeDataInfo = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                    if (oeDataInfo != null)
                    {
                        var packThird = TGProtocolParser.SetScanner_LowGrayCodeTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetScanner_NewOETable", bBroadcast, oeDataInfo, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(packThird);
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // For MBI5359, the register mask comes from the config object the factory
                    // picks for this property.
                    ChipRegistorConfigBase baseScannerProperty = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                    byte[] byteMask;
                    // GetMask hands the mask back through an out parameter. It is sent unchanged,
                    // with broadcast given as false and no completion handler.
                    baseScannerProperty.GetMask(out byteMask);

                    var pack6 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set5359RegAddress(_selectedPortName,
                       senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set5359ConfigRegister",
                       false, byteMask, BeginRequestDealing, null);
                    SendRequestWritePack(pack6);
                }

                // These three chip types send RDelayTime from the ICN2038S extension property,
                // again with no completion handler.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
                {
                    var pack15 = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast,
                        (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime, BeginRequestDealing, null);
                    SendRequestWritePack(pack15);
                }

                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Each value is written as decimal digits in hex nibbles: its decimal text is
                    // parsed as hex. Hour 23 becomes 0x23, and with the auto switch on the first
                    // byte is 0x80 | 0x23 = 0xA3. Minute 59 becomes 0x59.
                    byte[] autoResetTimeParam = new byte[3];
                    autoResetTimeParam[0] = (byte)((ScanBoardProp.AutoOrManual5252ResetSwitch ? 0x80 : 0x00) |
                                                      int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(),
                                                      NumberStyles.HexNumber));
                    autoResetTimeParam[1] = (byte)int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                    // IntervalDate5252 follows the same rule. A value of 100 or more parses to
                    // more than one byte and the cast keeps the low byte, so 150 parses as 0x150
                    // and is sent as 0x50.
                    autoResetTimeParam[2] = (byte)int.Parse(ScanBoardProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                    // This package is queued with neither a begin nor a complete handler.
                    var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetMBI5252AutoResetTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252AutoResetTime", false, autoResetTimeParam,
                        null, null);
                    SendRequestWritePack(pack);
                }

                // The register list is sent only when the chip extension property is a
                // Chip2200ExtendProperty with a non-null RegisterList.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)//发送LED节能模式
                {
                    var chip2200 = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                    if(chip2200 !=null && chip2200.RegisterList !=null)
                    {
                        var packSetLEDAutoSaver = TGProtocolParser.SetConfigRegisterFor2200(_selectedPortName, senderAddr,
                        portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2200",
                        bBroadcast, chip2200.RegisterList, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(packSetLEDAutoSaver);
                    }
                }

                // Current gain data is built for every chip except ICND2055 and SM16169S. Each of
                // its four parts is sent only if its own IsSuccess is set, with the mask before
                // the gain and the one-driver parts before the two-driver parts.
                if (!(_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S))
                {
                    // ChipBuildInAttributeDict is passed along with the property. A null result
                    // skips every current gain write, and so does IsSuccess being false on the
                    // whole result.
                    ScannerPropertyDataProcess.DriverChipCurrentGainInfo driverChipStream = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);
                    if (driverChipStream != null)
                    {
                        if (driverChipStream.IsSuccess)
                        {
                            // A non-extended mask always goes through SetConfigRegister. An
                            // extended mask also uses SetConfigRegister for SM16237 and SM16237P,
                            // and SetConfigRegisterWriteType2 for any other chip.
                            if (driverChipStream.OneDriverMask.IsSuccess)
                            {
                                //SM16237PX下发非扩展指令，19指令包C2指令
                                if (!driverChipStream.OneDriverMask.IsExtendCfgCmd)
                                {
                                    var packMask = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                        driverChipStream.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                                    SendRequestWritePack(packMask);
                                }
                                else
                                {
                                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                    {
                                        var packMask = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                        driverChipStream.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);
                                        SendRequestWritePack(packMask);

                                    }
                                    else
                                    {
                                        var packwrite2 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                          driverChipStream.OneDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);

                                        SendRequestWritePack(packwrite2);
                                    }
                         
                                }
                                OutputDebugInfo("****发送电流增益掩码:" + driverChipStream.OneDriverMask.Data.ToString());
                            }
                            // The gain follows the same three-way choice as the mask above.
                            if (driverChipStream.OneDriverGain.IsSuccess)
                            {
                                if (!driverChipStream.OneDriverGain.IsExtendCfgCmd)
                                {
                                    var packGain = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                       Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                       driverChipStream.OneDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);
                                    SendRequestWritePack(packGain);
                                }
                                else
                                {
                                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                    {
                                        var packMask = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                       Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                       driverChipStream.OneDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);
                                        SendRequestWritePack(packMask);

                                    }
                                    else
                                    {
                                        var packwrite2 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                         Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast,
                                         driverChipStream.OneDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);

                                        SendRequestWritePack(packwrite2);
                                    }

                                }
                                OutputDebugInfo("发送电流增益：");
                            }
                            // The two-driver mask and gain both use SetConfigRegisterWrite3, with
                            // no choice based on the extended-command flag.
                            if (driverChipStream.TwoDriverMask.IsSuccess)
                            {
                                var packwrite3 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                           Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast,
                                           driverChipStream.TwoDriverMask.Data, BeginRequestDealing, OnWriteCompleteRequest);

                                SendRequestWritePack(packwrite3);
                            }
                            if (driverChipStream.TwoDriverGain.IsSuccess)
                            {
                                var packwrite3 = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                           Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast,
                                           driverChipStream.TwoDriverGain.Data, BeginRequestDealing, OnWriteCompleteRequest);

                                SendRequestWritePack(packwrite3);
                            }
                        }
                    }
                }

                #region IC校准参数下发
                // ResetCabinetInfo and GetIrData both work on calTemp, the Clone result, rather
                // than on _scanBdProperty directly.
                ScanBoardProperty calTemp = (ScanBoardProperty)_scanBdProperty.Clone();
                ResetCabinetInfo(ref calTemp);
                byte[] data1 = ScannerPropertyDataProcess.Instance.GetIrData(ref calTemp);

                if (data1 != null)
                {
                    // IC configuration data longer than 4096 bytes is not sent and nothing is
                    // logged; a null result is skipped as well.
                    if (data1.Length <= 4096)
                    {
                        PackageRequestWriteData packsetReadICData = TGProtocolParser.SetScannerIrCabientCfg(_selectedPortName, senderAddr,
                             portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                             "SetScannerIrCabientCfg", false, data1, BeginRequestDealing, OnWriteCompleteRequest);
                        SendRequestWritePack(packsetReadICData);
                    }
                }
                #endregion
                #region 发送背板闪烁数据
                // The light plank package is built from whatever GetLightPlankFlashData returns,
                // without a null or length check.
                byte[] lightPlankFlashData = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
                var packLightPlank = TGProtocolParser.SetLightPlankFlashTopology(_selectedPortName, senderAddr,
                    portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology", bBroadcast,
                    lightPlankFlashData, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packLightPlank);
                #endregion

                // This runs only in non-smart mode when isSendSomeScanbdParam is set. The
                // non-short-circuit & evaluates both sides but gives the same result as &&. None
                // of the three packages has a begin handler.
                if (!isSmartMode & isSendSomeScanbdParam)
                {
                    //组切换
                    PackageRequestWriteData packGroupSwap = TGProtocolParser.WriteMonitorDataSwapInfo(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SendGroupSwapInfo", bBroadcast, _scanBdProperty.MonitorGroupSwapEnable,
                        _scanBdProperty.MonitorGroupSwapInfo, null, OnWriteCompleteRequest);
                    SendRequestWritePack(packGroupSwap);

                    //箱体信息
                    byte[] paramsData = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                    //发送箱体信息
                    PackageRequestWriteData packCiniet = TGProtocolParser.WriteCabinetInfo(_selectedPortName, senderAddr,
                        portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SendCabinetInfo", bBroadcast, paramsData, null, OnWriteCompleteRequest);
                    SendRequestWritePack(packCiniet);
                    //保存箱体信息
                    PackageRequestWriteData packSaveCiniet = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SaveCabinetInfo", bBroadcast, new byte[] { 5 }, null, OnWriteCompleteRequest);
                    // The save command follows the cabinet info write and carries the single byte
                    // 5.
                    SendRequestWritePack(packSaveCiniet);
                }

                #region 发送监控软件生成的十个规格参数
                // Extra packages come from the NewFeaturePackageSend delegate on _accessorNew,
                // which is given this board's addresses, mode and handlers. Only results that are
                // PackageRequestWriteData are sent; any other package type is ignored.
                if (this._accessorNew.NewFeaturePackageSend != null)
                {
                    SendNewFeaturePackageParams iPackageParam = new SendNewFeaturePackageParams()
                    {
                        SelectCom = this._selectedPortName,
                        SenderAddr = senderAddr,
                        PortAddr = portAddr,
                        ScanBdAddr = scanBdAddr,
                        IsSmartMode = isSmartMode,
                        IsBroadcast = bBroadcast,

                        BeginEventHandler = this.BeginRequestDealing,
                        CompleteEventHandler = this.OnWriteCompleteRequest,
                    };
                    List<PackageBase> npackages = this._accessorNew.NewFeaturePackageSend(iPackageParam);
                    foreach (PackageBase ipb in npackages)
                    {
                        if (ipb is PackageRequestWriteData)
                        {
                            SendRequestWritePack(ipb as PackageRequestWriteData);
                        }
                    }
                }
                #endregion

                // The chips listed here get two one-byte afterglow values, TinyAfterglowMoment and
                // then TinyLineFeedMoment, each cast to byte.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028) //发送余晖消除量
                {
                    byte[] AfterglowParam = new byte[1];
                    AfterglowParam[0] = (byte)_scanBdProperty.TinyAfterglowMoment;
                    var packAfterglow = TGProtocolParser.WriteScannerRT5958TinyAfterglow(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SendTinyMomentParams", bBroadcast, AfterglowParam, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packAfterglow);

                    AfterglowParam[0] = (byte)_scanBdProperty.TinyLineFeedMoment;
                    var packAfterglow2 = TGProtocolParser.WriteScannerRT5958TinyLineFeed(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SendTinyMomentParams", bBroadcast, AfterglowParam, BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(packAfterglow2);
                }

                // These three helpers run for every board that reaches this block, after the
                // chip-specific data and before the kill, lock and self-test mode writes.
                SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);

                // The kill and lock mode values come from properties of the
                // ScannerPropertyDataProcess singleton rather than from _scanBdProperty, and are
                // cast to int.
                var packSetKillModeParam = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetKillMode(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetKillMode", bBroadcast, (int)ScannerPropertyDataProcess.Instance.GetSetKillModeData,
                        BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packSetKillModeParam);
                var packSetLockCodeParam = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetLockMode(_selectedPortName,
                    senderAddr, portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetLockMode", bBroadcast,(int) ScannerPropertyDataProcess.Instance.GetSetLockModeData,
                    BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packSetLockCodeParam);

                // Two SetSelfTestMode writes close the parameter set: first the Reserved1 value
                // with a fixed tag, then the Reserved2 value with the tag chosen below.
                var packFlashEndSelfTestMode = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr,
                portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetSelfTestMode", bBroadcast, ScannerPropertyDataProcess.Instance.GetReserved1_ModeData,
                BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packFlashEndSelfTestMode);

                // The tag marks completion. The last board gets _strSmartCompleteTag in smart mode
                // or SetSelfTestMode_Complete otherwise, while earlier boards reuse the plain
                // SetSelfTestMode tag.
                tag = "";
                if (isLastOne)
                {
                    if (isSmartMode)
                    {
                        tag = _strSmartCompleteTag;
                    }
                    else
                    {
                        tag = "SetSelfTestMode_Complete";
                    }
                }
                else
                {
                    tag = "SetSelfTestMode";
                }

                var packFlashSelfTestMode = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr,
               portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag, bBroadcast, ScannerPropertyDataProcess.Instance.GetReserved2_ModeData,
               BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packFlashSelfTestMode);
                // Half-frequency mode is written as 0, with the literal false where most calls
                // pass bBroadcast. It is queued after the tagged self-test write, so the tagged
                // package is not the last one this call queues.
                var packHalfFreqMode = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetHalfFreqSetMode(_selectedPortName, senderAddr,
                    portAddr, scanBdAddr, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetHalfFreqSetMode", false, 0,
                    BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(packHalfFreqMode);

                // SendDirectModeEnable follows the half-frequency write for every board in this
                // block.
                SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);
                // Smart mode ends with a request to generate the linear run-line table, with value
                // 0.
                if (isSmartMode)
                {
                    var setLinearRCPack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser
                        .SetGenLinearScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetGenLinearScanBoardRunLineTable", bBroadcast, 0,
                            BeginRequestDealing, OnWriteCompleteRequest);
                    SendRequestWritePack(setLinearRCPack);
                }

                // In record-no-send mode, a single position with every field at its type's maximum
                // (0xff, 0xff, 0xffff) is passed to SendRecaculateParams. Success is then reported
                // at once on every call, not only for the last board.
                if (_isRecordNoSend)
                {
                    var tyPosition = new List<ScanBoardPosition>();
                    var ipTp = new ScanBoardPosition();
                    ipTp.SenderIndex = 0xff;
                    ipTp.PortIndex = 0xff;
                    ipTp.ScanBdIndex = 0xffff;
                    //监控端不下发，模拟监控端下发
                    tyPosition.Add(ipTp);
                    SendRecaculateParams(false, tyPosition);
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
            }
        }
    }
}
