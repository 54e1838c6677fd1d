/*
 * Writes one receiving card's full display configuration to hardware, addressed by port name,
 * sender, port and board index, using two channels. Protocol packages built by TGProtocolParser go
 * straight out through SendRequestWritePack, with BeginRequestDealing and OnWriteCompleteRequest
 * as their handlers. Every other write is a ModelSend task queued on threadSend, so the order of
 * the enqueue calls is the order the writes are handed on. The shared _scanBdProperty is read
 * throughout, and several ScannerPropertyDataProcess calls take it by ref and can change it before
 * later steps read it. The scanBoardDataType value picks between sending only the
 * irregular-cabinet run-line table and the full module-then-board sequence, and isLastOne decides
 * which writes carry completion tags or trigger the success callback.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Equipment.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctEvents;
using SyveTra.Protocol;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Sends one board's configuration. isSmartMode switches blocks on and off throughout.
        /// bBroadcast is passed only to the TGProtocolParser packages and helper methods; the
        /// queued ModelSend tasks carry only the explicit addresses. isLastOne marks the final
        /// board of a batch. isSendSomeScanbdParam gates the group-swap and cabinet-info writes.
        /// isIrregularity gates only the irregular-cabinet config. For IrregularCabinetData only
        /// the second of the three top-level blocks runs; for any other type the first and third
        /// run, in that order.
        /// </summary>
        private void SendParametersToScanBoardGroupNew(
          bool isSmartMode,
          bool bBroadcast,
          byte senderAddr,
          byte portAddr,
          ushort scanBdAddr,
          bool isLastOne,
          bool isSendSomeScanbdParam,
          ScanBoardDataType scanBoardDataType,
          bool isIrregularity)
        {
            // Clears the write-failed flag at the start of each call, so no earlier call's value
            // is still set when this call's writes begin.
            _bWriteFailed = false;
            PackageRequestWriteData packageRequestWriteData;
            // Module-level part of the non-irregular path. The board-level block further down runs
            // under the same condition, so for these data types both blocks always run, this one
            // first.
            if (scanBoardDataType != ScanBoardDataType.IrregularCabinetData)
            {
                // Must run first. It can rewrite _scanBdProperty through the ref argument, taking
                // _minOE and the mode into account, and every later step reads the property as
                // this call leaves it.
                ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);
                if (!isSmartMode)
                {
                    // In normal mode a single kill-mode value is written before anything else,
                    // under the tag SetKillMode_BlackScreen, and a short CustomTransform delay
                    // follows it.
                    threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.RcfgxKillModeAddr, new byte[1] { AddressMapping.RcfgxKillModeValue }, "SetKillMode_BlackScreen", DeviceTypes.ScanBoard, SendType.WriteData, null, false));
                    CustomTransform.Delay(100, 5);
                }
                // One position record serves the next five protocol packages. Only its Tag is
                // changed between them, so each package reports under its own tag to the
                // completion handler.
                TGScanPostionInfo info = new TGScanPostionInfo();
                info.PortName = _selectedPortName;
                info.SenderIndex = senderAddr;
                info.PortIndex = portAddr;
                info.ScanIndex = scanBdAddr;
                info.TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;

                info.Tag = "SetCorrectionThresholdState";
                // Each of these packages is built with the same two handlers and passed straight
                // to SendRequestWritePack instead of going through threadSend.
                packageRequestWriteData = TGProtocolParser.SetCorrectionThresholdState(info, bBroadcast, _scanBdProperty.ScanCorrectParams.GetCorrectionThresholdStateArr(), new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);

                info.Tag = "SetCorrectionMulitCoef";
                // Sends the high-threshold data from ScanCorrectParams. The tag set on the line
                // above is the one this package carries.
                packageRequestWriteData = TGProtocolParser.SetHighThreshold(info, bBroadcast, _scanBdProperty.ScanCorrectParams.GetHighThresholdData(), new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);
                info.Tag = "SetCorrectPaintThresholdValue";
                packageRequestWriteData = TGProtocolParser.SetCorrectPaintThresholdValue(info, bBroadcast, _scanBdProperty.ScanCorrectParams.GetSendCorrectionPaintThresholdArr(), new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);
                info.Tag = "SetAutoHotCorrectUpload";
                // This overload takes the addresses and timeout as separate arguments rather than
                // the info record. The tag still comes from info.Tag, set just above, so the two
                // must stay in this order.
                packageRequestWriteData = TGProtocolParser.SetAutoHotCorrectUpload(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, info.Tag, bBroadcast, _scanBdProperty.AutoHotCorrectLightUpload, new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);
                //写灯亮度
                if (isSmartMode)
                {
                    // Smart mode overwrites both brightness fields on the shared property itself.
                    // The forced values stay in _scanBdProperty after this call returns, not only
                    // in the bytes sent here.
                    _scanBdProperty.WhiteBright = 0xFF;
                    _scanBdProperty.WhiteBrightEx = 0xF0;
                }
                // Byte order is WhiteBrightEx first, then WhiteBright. Both are cast to byte, so
                // only the low 8 bits of each field are sent.
                byte[] bytes = new byte[2] { (byte)_scanBdProperty.WhiteBrightEx, (byte)_scanBdProperty.WhiteBright };
                packageRequestWriteData = TGProtocolParser.SetWhiteBrightValue(info, bBroadcast, bytes, new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);

                if (!isSmartMode)
                {
                    // Normal mode writes a fixed self-test value here, followed by a pause. The
                    // self-test register is written again twice near the end of the board-level
                    // block.
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, (uint)AddressMapping.SelfTestModeAddr, new byte[1] { 0x20 }, "SetSelfTestMode", DeviceTypes.ScanBoard, SendType.WriteData));
                    CustomTransform.Delay(100, 10);
                }

                // LS gamma parameters are always queued. The 22-bit enable write that follows
                // happens only when the property reports Support22BitModel.
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_LSGammatParameterAddr, this._scanBdProperty.GetLSGammatParameter(), "SetLSGammatParameter", DeviceTypes.ScanBoard));
                if (_scanBdProperty.Support22BitModel)
                {
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner22bitEnableAddr, new byte[1] { 0x64 }, "GetImageEngine22BitSendPackages", DeviceTypes.ScanBoard));
                }

                // Pause before the auto-refresh data. GetDataAutoData can also change
                // _scanBdProperty through ref before it returns the bytes to send.
                CustomTransform.Delay(200, 2);
                byte[] sendBytes = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref this._scanBdProperty);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.AutoRefreshRateAddr, sendBytes, "SetScanner_AutoRefreshRate", DeviceTypes.ScanBoard));

                byte[] SetSmartSetModeBytes;
                // The smart-mode setting is one byte derived from the property. It is written as a
                // single-byte payload at SmartSetModeAddr.
                byte dataSmartSetMode = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref this._scanBdProperty);
                this.PatchDataWithoutUnLockCodes(out SetSmartSetModeBytes, AddressMapping.SmartSetModeOccupancy, dataSmartSetMode);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.SmartSetModeAddr, new byte[1] { dataSmartSetMode }, "SetSmartSetMode", DeviceTypes.ScanBoard));

                //数据参数
                List<ScannerPropertyDataProcess.SendDataGroup> dataGroupList = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref this._scanBdProperty);

                // Indexes 0 to 5 are read directly, so GetDataSendData must return at least six
                // groups; a shorter list throws ArgumentOutOfRangeException here. Each target
                // address joins the two 16-bit halves: AddrHigh 0x0200 with AddrLow 0x0010 gives
                // 0x02000010.
                ScannerPropertyDataProcess.SendDataGroup dg = dataGroupList[0];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg.AddrHigh) << 16) | dg.AddrLow, dg.Data, "SendScannerParams", DeviceTypes.ScanBoard));
                ScannerPropertyDataProcess.SendDataGroup dg1 = dataGroupList[1];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg1.AddrHigh) << 16) | dg1.AddrLow, dg1.Data, "SendScannerParams1", DeviceTypes.ScanBoard));
                ScannerPropertyDataProcess.SendDataGroup dg2 = dataGroupList[2];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg2.AddrHigh) << 16) | dg2.AddrLow, dg2.Data, "SendScannerParams2", DeviceTypes.ScanBoard));
                ScannerPropertyDataProcess.SendDataGroup dg3 = dataGroupList[3];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg3.AddrHigh) << 16) | dg3.AddrLow, dg3.Data, "SendScannerParams3", DeviceTypes.ScanBoard));
                ScannerPropertyDataProcess.SendDataGroup dg4 = dataGroupList[4];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg4.AddrHigh) << 16) | dg4.AddrLow, dg4.Data, "SendScannerParams4", DeviceTypes.ScanBoard));
                // The sixth group, at index 5, is sent under the tag SendScannerParams6.
                ScannerPropertyDataProcess.SendDataGroup dg6 = dataGroupList[5];
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg6.AddrHigh) << 16) | dg6.AddrLow, dg6.Data, "SendScannerParams6", DeviceTypes.ScanBoard));
                // Groups beyond the first six are sent in list order, all under one tag. With
                // Count 9 the loop runs i = 0..2 and sends indexes 6, 7 and 8. With exactly six
                // groups nothing more is sent.
                if ((dataGroupList != null) && dataGroupList.Count >= 7)
                {
                    for (int i = 0; i < dataGroupList.Count - 6; i++)
                    {
                        ScannerPropertyDataProcess.SendDataGroup dg7 = dataGroupList[i + 6];
                        threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, (((UInt32)dg7.AddrHigh) << 16) | dg7.AddrLow, dg7.Data, "SendScannerParams7", DeviceTypes.ScanBoard));
                    }
                }

                //芯片处理
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Module_RemoveChipChannelAddr, _scanBdProperty.StandardLedModuleProp.ChannelData, "SetRemoveChipChannelData", DeviceTypes.ScanBoard));
                //新的灯光调试速度控制
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
                {
                    // FlashWriteSpeed is mapped to a code by exact equality: 0.75→3, 1.5→2, 3→0,
                    // 6→1. Any other non-zero speed leaves the byte at its default 0, the same
                    // code as 3. A speed of 0 skips this write entirely.
                    byte[] speedArred = new byte[1];
                    if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                    {
                        speedArred[0] = 3;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                    {
                        speedArred[0] = 2;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                    {
                        speedArred[0] = 0;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                    {
                        speedArred[0] = 1;
                    }
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ScannerSpiSpeedAdjustAddr, speedArred, "SetScannerSpiSpeedAdjust", DeviceTypes.ScanBoard));
                }
                // Display mode goes to a fixed register address that is given as a literal rather
                // than taken from AddressMapping.
                byte[] data2 = new byte[1];
                data2[0] = _scanBdProperty.DisplayMode;
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, 0x02000168, data2, "SendScannerParamsDisplayMode", DeviceTypes.ScanBoard));
                // The decode byte starts at zero. It is built and sent only for the decode types
                // matched below; for any other DecType nothing goes to StartAutoLinearTableAddr
                // from this block.
                data2[0] = 0x00;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V1_Jump_Line_Decode ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V1_Jump_Line_7th_Generation_Decode ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V2_Jump_Line_7th_Generation_Decode)
                {
                    // Base layout for the jump-line decoders is mode shifted left 2, ORed with the
                    // potential. Mode 1 and potential 2 give 0x04 | 0x02 = 0x06. The two
                    // 7th-generation types then replace this value.
                    data2[0] = (byte)((_scanBdProperty.EliminateMode << 2) | (byte)_scanBdProperty.EliminatePotential);

                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V1_Jump_Line_7th_Generation_Decode)
                    {
                        // V1 7th generation sends the elimination mode on its own, with no
                        // potential bits.
                        data2[0] = (byte)(_scanBdProperty.EliminateMode);
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V2_Jump_Line_7th_Generation_Decode)
                    {
                        // V2 7th generation turns mode 2 into 0 on the shared property, and the
                        // change persists. It then packs mode<<1 with potential<<2: mode 1 and
                        // potential 1 give 0x02 | 0x04 = 0x06.
                        if (_scanBdProperty.EliminateMode == 2)
                        {
                            _scanBdProperty.EliminateMode = 0;
                        }
                        data2[0] = (byte)((_scanBdProperty.EliminateMode << 1) | ((byte)_scanBdProperty.EliminatePotential << 2));
                    }
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.StartAutoLinearTableAddr, new byte[1] { data2[0] }, "SetSatrtScan1", DeviceTypes.ScanBoard));

                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Vertium_V2_Standard_Decode)
                {
                    // V2 standard decode: when enhanced, the level plus 0x08 is sent, so level 3
                    // gives 0x0B. Otherwise bit 0x10 is ORed with the level, so level 3 gives
                    // 0x13.
                    if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                    {
                        data2[0] &= 0x00;
                        data2[0] = (byte)(data2[0] | (_scanBdProperty.ShadowEliminationPotentialLevel + 0x08));
                    }
                    else
                    {
                        data2[0] |= 0x10;
                        data2[0] = (byte)(data2[0] | _scanBdProperty.ShadowEliminationPotentialLevel);
                    }
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.StartAutoLinearTableAddr, new byte[1] { data2[0] }, "SendScannerParamsDecodeData", DeviceTypes.ScanBoard));
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.JL)
                {
                    // JL decode keeps only the low five bits of StartScan2. A value of 0x25 sends
                    // 0x05.
                    data2[0] = (byte)(data2[0] | ((byte)(_scanBdProperty.StartScan2 & 0x1F)));
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.StartAutoLinearTableAddr, new byte[1] { data2[0] }, "SendScannerParamsDecodeData", DeviceTypes.ScanBoard));

                }

                // Low-gamma parameters are handled by a separate method of this class and fall at
                // this point in the send order.
                SendLowGammaParams(isSmartMode, bBroadcast, senderAddr, portAddr, scanBdAddr);

                //处理智能模式下级联信息
                if (isSmartMode)
                {
                    byte[] backoutData;
                    // In smart mode the scale-info register gets a payload built at
                    // ScaleInfoOccupancy size from the value 0.
                    this.PatchDataWithoutUnLockCodes(out backoutData, AddressMapping.ScaleInfoOccupancy, 0);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ScaleInfoAddr, backoutData, "SetScanner_MutiChipRamA", DeviceTypes.ScanBoard));
                }



                //芯片处理
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    // LS9960 sends three tables from _ls9960Data: PM, then DM first, then DM
                    // second. Its DM third and WSP tables are sent later, in the board-level
                    // block.
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmPMAAddr, this._ls9960Data.PmData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmFirstAddr, this._ls9960Data.DmFirstData, "SetScanner_DMFirst", DeviceTypes.ScanBoard));
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmSecondAddr, this._ls9960Data.DmSecondData, "SetScanner_DMSecond", DeviceTypes.ScanBoard));
                }
                else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930))
                {
                    // For LS9929, LS9935, LS9930 and LS9926, the chip's PmData and DmFirstData are
                    // copied into the shared _ls9918Data. The common code below then sends them as
                    // if they were LS9918 data, and the copies stay in _ls9918Data after this
                    // call. Each chip's DM second and DM third tables go out directly here.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        this._ls9918Data.PmData = this._ls9929Data.PmData;
                        this._ls9918Data.DmFirstData = this._ls9929Data.DmFirstData;
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmThirdAAddr, this._ls9929Data.DmSecondData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmFirstAddr, this._ls9929Data.DmThridData, "SetScanner_DMFirst", DeviceTypes.ScanBoard));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        this._ls9918Data.PmData = this._ls9935Data.PmData;
                        this._ls9918Data.DmFirstData = this._ls9935Data.DmFirstData;
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmThirdAAddr, this._ls9935Data.DmSecondData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmFirstAddr, this._ls9935Data.DmThridData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        this._ls9918Data.PmData = this._ls9930Data.PmData;
                        this._ls9918Data.DmFirstData = this._ls9930Data.DmFirstData;
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmThirdAAddr, this._ls9930Data.DmSecondData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmFirstAddr, this._ls9930Data.DmThridData, "SetScanner_DMFirst", DeviceTypes.ScanBoard));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        this._ls9918Data.PmData = this._ls9926Data.PmData;
                        this._ls9918Data.DmFirstData = this._ls9926Data.DmFirstData;
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmThirdAAddr, this._ls9926Data.DmSecondData, "SetScanner_DMPM", DeviceTypes.ScanBoard));
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmFirstAddr, this._ls9926Data.DmThridData, "SetScanner_DMFirst", DeviceTypes.ScanBoard));
                    }
                    // PmData must be non-null here. pmData_1 holds the first half of it, rounded
                    // down: 512 bytes give 256 and 5 bytes give 2. Only LS9918 sends this half.
                    // The other four chip types send the full PmData.
                    int pmDataLen = _ls9918Data.PmData.Length;
                    byte[] pmData_1 = new byte[pmDataLen / 2];
                    for (int i = 0; i < pmDataLen / 2; i++)
                    {
                        pmData_1[i] = _ls9918Data.PmData[i];
                    }
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmSecondAddr, this._ls9918Data.PmData, "SetScanner_DMSecond", DeviceTypes.ScanBoard));
                    }
                    else
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmSecondAddr, pmData_1, "SetScanner_DMSecond", DeviceTypes.ScanBoard));
                    }
                    // For every chip in this group, the DM-first data that now sits in _ls9918Data
                    // goes to the WSP address.
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmWSPAAddr, _ls9918Data.DmFirstData, "SetScanner_DMWSP", DeviceTypes.ScanBoard));
                }

                // This check and the ones that follow read the chip type from ScanBoardProp rather
                // than _scanBdProperty. For GW6808, ChipPropey must be a ChipGW6808ExtendProperty,
                // or the as-cast gives null and reading ConfigArray throws. A null or empty
                // ConfigArray skips the write.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] configData = null;
                    configData = (ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty).ConfigArray;
                    if (configData != null && configData.Length > 0)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_MutiChipRamBAddr, configData, "SetScanner_MutiChipRamB", DeviceTypes.ScanBoard));
                    }
                }
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {
                    // ICNumber is ceil(ShiftUnitNum / 6) × 3. ShiftUnitNum 14 gives (2 + 1) × 3 =
                    // 9; 12 gives 2 × 3 = 6. The result is cast to Byte, so values above 255 wrap
                    // around.
                    ScanBoardProp.ICNumber = (Byte)(((ScanBoardProp.ShiftUnitNum / 6) + (ScanBoardProp.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);
                    byte[] delayTimeData;
                    this.PatchDataWithoutUnLockCodes(out delayTimeData, AddressMapping.DelayTimeOccupancy, ScanBoardProp.ICNumber);
                    // The target address joins the upper 16 bits of DelayTimeAddr with the lower
                    // 16 bits of Scanner_MutiChipRamBAddr.
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, (AddressMapping.DelayTimeAddr & 0xFFFF0000) | (AddressMapping.Scanner_MutiChipRamBAddr & 0xFFFF), delayTimeData, "SetScanner_MutiChipRamB", DeviceTypes.ScanBoard));
                }

                // When not null, the RAM data must hold at least four arrays, for RAM A through D
                // in that order; a shorter list throws ArgumentOutOfRangeException.
                List<byte[]> ramdata = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);
                if (ramdata != null)
                {
                    byte[] data = ramdata[0];
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_MutiChipRamAAddr, data, "SetScanner_MutiChipRamA", DeviceTypes.ScanBoard));
                    byte[] ramData2 = ramdata[1];
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_MutiChipRamBAddr, ramData2, "SetScanner_MutiChipRamB", DeviceTypes.ScanBoard));
                    byte[] data3 = ramdata[2];
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_MutiChipRamCAddr, data3, "SetScanner_MutiChipRamC", DeviceTypes.ScanBoard));
                    byte[] data4 = ramdata[3];
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_MutiChipRamDAddr, data4, "SetScanner_MutiChipRamD", DeviceTypes.ScanBoard));
                }

                if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S) ||
                    (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237))
                {
                    // The blank-optimisation level times 4 goes in the first byte, and the rest of
                    // the occupancy-sized buffer stays zero. Level 3 gives 12. The byte cast wraps
                    // from level 64 upward, which gives 0. The same payload goes to both
                    // chip-specific addresses.
                    byte[] blankOptimizationLevelData1 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    blankOptimizationLevelData1[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1, blankOptimizationLevelData1, "Set2038SBlankOptimizationLevel1", DeviceTypes.ScanBoard));

                    byte[] blankOptimizationLevelData2 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    blankOptimizationLevelData2[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2, blankOptimizationLevelData2, "Set2038SBlankOptimizationLevel2", DeviceTypes.ScanBoard));
                }
                else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A))
                {
                    byte[] blankOptimizationLevelData1 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    blankOptimizationLevelData1[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1, blankOptimizationLevelData1, "Set9868ABlankOptimizationLevel1", DeviceTypes.ScanBoard));

                    byte[] blankOptimizationLevelData2 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    blankOptimizationLevelData2[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2, blankOptimizationLevelData2, "Set9868ABlankOptimizationLevel2", DeviceTypes.ScanBoard));
                }



                if ((ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125) ||
                    (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A))
                {
                    // ChipPropey must be a Chip5125RGBVExtendPropey for MBI5125 and MBI5125A, or
                    // the as-cast gives null and reading OEPlusWidth throws.
                    int oePlusWidth = (ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth;
                    byte[] MBI5125SetOEPulseWidthBytes;
                    PatchDataWithoutUnLockCodes(out MBI5125SetOEPulseWidthBytes, AddressMapping.DelayTimeOccupancy, oePlusWidth);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.DelayTimeAddr, MBI5125SetOEPulseWidthBytes, "Set2038SDelayTime", DeviceTypes.ScanBoard));
                }

                // The scan-sequence info is sent only when NewScanABCDCode is set and the
                // conversion returns bytes.
                if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
                {
                    byte[] sendBytes1 = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                    if (sendBytes1 != null)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Module_ScanSequenceInfoAddr, sendBytes1, "SetModuleScanSequenceInfo", DeviceTypes.ScanBoard));
                    }
                }

                // This call's return value is not used. It matters only for its effect through the
                // ref argument, and PointTableData is read from the property after it runs.
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);

                // The module run-line table goes to the extended address when
                // ShouldUseModuleRunLineTableExt is true for the current property, and to the
                // standard address otherwise.
                UInt32 moduleRunLineTableAddr = ScannerPropertyDataProcess.Instance.ShouldUseModuleRunLineTableExt(_scanBdProperty) ? AddressMapping.ModuleRunLineTableExtAddr : AddressMapping.ModuleRunLineTableAddr;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error($"SendParametersToScanBoardGroupNew -> 小表下发的地址：{moduleRunLineTableAddr}");
                // This write uses WriteFile mode with the module run-line temp file, and also
                // carries PointTableData as its payload.
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, senderAddr, portAddr, scanBdAddr, moduleRunLineTableAddr, _scanBdProperty.StandardLedModuleProp.PointTableData, "SetModuleRunLineTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_MODULE_RUNLINE_FILE));
            }



            // Irregular-cabinet path. It only sends the scanner run-line table from its temp file,
            // and only when the table has changed since the last send to this board.
            if (scanBoardDataType == ScanBoardDataType.IrregularCabinetData)
            {
                if (_scanBdProperty.IsIrRegular)
                {
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        // Key format is sender-port-board, for example "0-1-3". The ModuleData
                        // path below adds the port name to the front of its key, so the two paths
                        // keep separate entries in the same PointTableMD5List.
                        string extrKey = string.Format("{0}-{1}-{2}", senderAddr, portAddr, scanBdAddr);
                        string sendingPointTableMD5 = Nova.Lct.Framework.Global.Global.GetMD5Hash(_scanBdProperty.PointTableData);
                        string sentPointTableMD5 = null;
                        // The MD5 of PointTableData is compared with the hash last recorded for
                        // this key. A board with no entry has a null previous hash, so its first
                        // table is always sent.
                        if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(extrKey))
                        {
                            sentPointTableMD5 = Nova.Lct.Framework.Global.Global.PointTableMD5List[extrKey];
                        }
                        if (sendingPointTableMD5 != sentPointTableMD5)
                        {
                            // The new hash is recorded when the write is queued. A later call with
                            // the same table for the same key then skips the send.
                            if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(extrKey))
                            {
                                Nova.Lct.Framework.Global.Global.PointTableMD5List[extrKey] = sendingPointTableMD5;
                            }
                            else
                            {
                                Nova.Lct.Framework.Global.Global.PointTableMD5List.Add(extrKey, sendingPointTableMD5);
                            }

                            // Only the last board's write carries a tag and isComplete = true.
                            // Earlier boards queue the file write with an empty tag and isComplete
                            // false.
                            string strTag = string.Empty;
                            bool isComplete = false;
                            if (isLastOne)
                            {
                                strTag = "SetScanBoardRunLineTableNew";
                                isComplete = true;
                            }
                            this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.ScanBoardRunLineTableAddrNew, null, strTag, DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_SCANNER_RUNLINE_FILE, isComplete));
                        }
                        else if (isLastOne)
                        {
                            InvokeCallBack(WriteConfigRes.Succeed);
                        }
                    }
                    else if (isLastOne)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                }
                else if (isLastOne)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
            }

            // Board-level part of the non-irregular path. It runs right after the module-level
            // block above.
            if (scanBoardDataType != ScanBoardDataType.IrregularCabinetData)
            {
                ScanBoardProperty origincabinetInfo;
                ScannerPropertyDataProcess.DriverChipCurrentGainInfo currentGainInfo;
                // The scanner run-line table is sent here only for irregular boards with
                // ModuleData, when the temp file exists and PointTableData is not empty. It is
                // skipped when the MD5 already stored for this key, which includes the port name,
                // matches.
                if (_scanBdProperty.IsIrRegular && scanBoardDataType == ScanBoardDataType.ModuleData)
                {
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        if (_scanBdProperty.PointTableData != null && _scanBdProperty.PointTableData.Length > 0)
                        {
                            string extrKey = string.Format("{0}-{1}-{2}-{3}", this._selectedPortName, senderAddr, portAddr, scanBdAddr);
                            string sendingPointTableMD5 = Nova.Lct.Framework.Global.Global.GetMD5Hash(_scanBdProperty.PointTableData);
                            string sentPointTableMD5 = null;
                            if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(extrKey))
                            {
                                sentPointTableMD5 = Nova.Lct.Framework.Global.Global.PointTableMD5List[extrKey];
                            }
                            if (sendingPointTableMD5 != sentPointTableMD5)
                            {

                                if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(extrKey))
                                {
                                    Nova.Lct.Framework.Global.Global.PointTableMD5List[extrKey] = sendingPointTableMD5;
                                }
                                else
                                {
                                    Nova.Lct.Framework.Global.Global.PointTableMD5List.Add(extrKey, sendingPointTableMD5);
                                }

                                // The three-byte physical-table address is used only when both
                                // three-byte global flags are set, _isRecordNoSend is false and
                                // TwentyDataGroupEnable is off. Otherwise the standard scanner
                                // run-line address is used.
                                UInt32 scannerRunLineTableAddr = AddressMapping.ScanBoardRunLineTableAddr;
                                if (global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTable && global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTableByConfig && !_isRecordNoSend && !_scanBdProperty.TwentyDataGroupEnable)
                                {
                                    scannerRunLineTableAddr = AddressMappingScanner.Sender_ThreeBytePhysicalTableData;
                                }
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, senderAddr, portAddr, scanBdAddr, scannerRunLineTableAddr, null, "SetScanBoardRunLineTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_SCANNER_RUNLINE_FILE));
                            }
                        }
                    }
                }


                if (_scanBdProperty.IsIrRegular)
                {
                    // Irregular boards report RealPhysicalGroupNum. Regular boards, in the else
                    // branch, report PhysicalDataGroupNum. Either value is cast to byte.
                    this.SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);

                    if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.CommonCabinetModeWith32Group ||
                        _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.CommonCabinetModeWith16Group)
                    {
                        // In the 32-group and 16-group common cabinet modes, the real groups form
                        // an identity map 0..N-1: PhysicalDataGroupNum 4 gives {0, 1, 2, 3}.
                        // Indexes above 255 wrap around in the byte cast.
                        byte[] realPhysicalGroupData = new byte[this._scanBdProperty.PhysicalDataGroupNum];
                        for (int i = 0; i < this._scanBdProperty.PhysicalDataGroupNum; ++i)
                        {
                            realPhysicalGroupData[i] = (byte)i;
                        }
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.IrRegular_RealPhysicalGroupsAddr, realPhysicalGroupData, "SetIrregularCabinetRealGroup", DeviceTypes.ScanBoard));

                    }
                    else
                    {
                        List<byte> realPhysicalGroupList = null;
                        // In other irregular modes the map comes from GetRealPhysicalGroup. It is
                        // sent only when that call returns true and the list is not empty.
                        if (GetRealPhysicalGroup(out realPhysicalGroupList, ref _scanBdProperty))
                        {
                            byte[] realPhysicalGroupData = realPhysicalGroupList.ToArray();
                            if (realPhysicalGroupData.Length > 0)
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.IrRegular_RealPhysicalGroupsAddr, realPhysicalGroupData, "SetIrregularCabinetRealGroup", DeviceTypes.ScanBoard));
                            }
                        }
                    }
                }
                else
                {
                    this.SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                }

                if (_scanBdProperty.IsIrRegular)
                {
                    byte[] dataGroupData = null;
                    // Each output-info calculator gets its own Clone of the property rather than
                    // _scanBdProperty itself. A null result skips that write. The old-format and
                    // new-format output info go to separate addresses.
                    dataGroupData = SyveTra.GigabitSystem.Common.CommonCaculator.GetIrCabinetGroupDataOutputOnfo(((ScanBoardProperty)_scanBdProperty.Clone()));
                    if (dataGroupData != null)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.IrRegular_DataGroupOutputInfoAddr, dataGroupData, "SetIrregularCabinetDataGroupOutputInfo", DeviceTypes.ScanBoard));
                    }
                    byte[] dataGroupDataNew = null;
                    dataGroupDataNew = SyveTra.GigabitSystem.Common.CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew(((ScanBoardProperty)_scanBdProperty.Clone()));
                    if (dataGroupDataNew != null)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.IrRegular_DataGroupOutputInfoAddrNew, dataGroupDataNew, "SetIrregularCabinetDataGroupOutputInfoNew", DeviceTypes.ScanBoard));
                    }
                }

                //关闭智能温补开关
                threadSend.EnqueueTask(new ModelSend(_selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_CloseThermalCompensationSwitchAddr
                    , new byte[] { 0x50 }, "CloseThermalCompensationSwitch", DeviceTypes.ScanBoard));


                // With 64 data groups, only the part of GroupSwapInfo after its first 32 bytes is
                // sent here. A 64-byte array sends bytes 32 to 63. An array of 32 bytes or fewer
                // sends nothing.
                if (_scanBdProperty.Is64DataGroup)
                {
                    if (_scanBdProperty.GroupSwapInfo.Length > 32)
                    {
                        int countPackage00 = _scanBdProperty.GroupSwapInfo.Length - 32;
                        byte[] dataGroupInfo_1 = new byte[countPackage00];
                        Array.Copy(_scanBdProperty.GroupSwapInfo, 32, dataGroupInfo_1, 0, countPackage00);
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Data64GroupOutputInfoAddr, dataGroupInfo_1, "SetCabinetData64GroupOutputInfo", DeviceTypes.ScanBoard));
                    }

                }

                // LS9960 gets its DM third table here. Its other DM tables were sent in the
                // module-level block above.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmThirdAAddr, this._ls9960Data.DmThridData, "SetScanner_DMThird", DeviceTypes.ScanBoard));
                }
                else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918) ||
                       (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929) ||
                       (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935) ||
                       (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926) ||
                       (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930))
                {
                    // The 512-byte zero array is replaced in every case, because this branch
                    // admits only the five chip types below and each one assigns its own OE table.
                    byte[] oeData = new byte[512];
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                    {
                        oeData = this._ls9918Data.LS9918OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        oeData = this._ls9929Data.LS9929OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        oeData = this._ls9935Data.LS9935OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        oeData = this._ls9926Data.LS9926OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        oeData = this._ls9930Data.LS9930OEData;
                    }
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_OEAAddr, oeData, "SetScanner_DMThird", DeviceTypes.ScanBoard));
                }
                else
                {
                    //发送OE表
                    byte[] oeData_olddriver = null;
                    // All other chips: GetOEData is given the OE temp file path and can update the
                    // property. When it returns true, the OE table is written from that file. An
                    // extra old-driver OE array, if present and not empty, goes to NewOETableAddr.
                    // When it returns false, no OE table is sent and a debug line names the chip
                    // type.
                    if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out oeData_olddriver))
                    {
                        threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.OETableAddr, null, "SetModuleRunLineTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_OE_FILE));
                        if (oeData_olddriver != null && oeData_olddriver.Length > 0)
                        {
                            threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.NewOETableAddr, oeData_olddriver, "SetScanner_NewOETable", DeviceTypes.ScanBoard));
                        }
                    }
                    else
                    {
                        OutputDebugInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType + "不发送OE表");
                    }

                }


                // The 18-bit model setting is sent by a separate method, between the OE table and
                // the gamma tables.
                Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);

                //c.触发灯板伽马拟合
                ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                // The red gamma table is written from its temp file once GetGammaData has run for
                // the current mode and calibration state.
                threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.RedGammaTableAddr, null, "SetRedGammaTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE));
                //箱体增加工作模式判断，智能插灯发红绿蓝基色伽马，非智能插灯只发红色基色伽马
                if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
                {
                    ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.GreenGammaTableAddr, null, "SetGreenGammaTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_GREEN_GAMMA_FILE));
                    ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.BlueGammaTableAddr, null, "SetBlueGammaTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_BLUE_GAMMA_FILE));
                }
                else
                {
                    threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.GreenGammaTableAddr, null, "SetGreenGammaTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE));
                    threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.BlueGammaTableAddr, null, "SetBlueGammaTable", DeviceTypes.ScanBoard, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE));
                }

                // LS9960 sends its WSP table here in place of the low-gray query table. For other
                // chips that table is sent only when GetLowGrayQueryData returns non-null.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Scanner_DmWSPAAddr, this._ls9960Data.WspData, "SetScanner_DMWSP", DeviceTypes.ScanBoard));
                }
                else
                {
                    //d1.发送查询表
                    byte[] sendGrayData = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                    if (sendGrayData != null)
                    {
                        threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.LowGrayCodeTableAddr, sendGrayData, "SetScanner_NewOETable", DeviceTypes.ScanBoard));
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // The MBI5359 register mask comes from the chip-register config that the
                    // factory selects for this property.
                    byte[] chip5359MaskBytes;
                    ChipRegistorConfigFactory.GetChipRegistorConfig(this._scanBdProperty).GetMask(out chip5359MaskBytes);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.Register5359Addres, chip5359MaskBytes, "Set5359ConfigRegister", DeviceTypes.ScanBoard));
                }
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
                {
                    // ChipPropey must be a ChipICN2038SExtendProperty for these three chip types,
                    // or the as-cast gives null and reading RDelayTime throws.
                    byte[] icn2038sDelayTime;
                    PatchDataWithoutUnLockCodes(out icn2038sDelayTime, AddressMapping.DelayTimeOccupancy, (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime);
                    this.threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.DelayTimeAddr, icn2038sDelayTime, "Set2038SDelayTime", DeviceTypes.ScanBoard));
                }
                else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Each value's decimal text is parsed as hex, so hour 23 becomes 0x23. With
                    // the auto switch on, bit 0x80 is added: 23:45 sends 0xA3, 0x45. An interval
                    // of 15 becomes 0x15. An interval whose decimal text has three digits, such as
                    // 100, parses to 0x100 and truncates to 0x00.
                    byte[] mbi5252AutoResetTimeByte = new byte[3];
                    mbi5252AutoResetTimeByte[0] = (byte)((ScanBoardProp.AutoOrManual5252ResetSwitch ? 0x80 : 0) | int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                    mbi5252AutoResetTimeByte[1] = (byte)int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                    mbi5252AutoResetTimeByte[2] = (byte)int.Parse(ScanBoardProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.MBI5252SetAutoResetTimeAddr, mbi5252AutoResetTimeByte, "SetMBI5252AutoResetTime", DeviceTypes.ScanBoard));
                }
                else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    // ICND2200 registers are sent only when ChipPropey is a Chip2200ExtendProperty
                    // with a RegisterList. The address puts the low 16 bits of the base address
                    // into both halves: 0x00012345 becomes 0x23452345.
                    Chip2200ExtendProperty newconfig = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                    if (newconfig != null && newconfig.RegisterList != null && newconfig.RegisterList != null)
                    {
                        //发信写数据操作配置寄存器(盲区优化)
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, ((AddressMapping.WriteConfigRegisterAddrFor2200 & 0xFFFF) << 16) | (AddressMapping.WriteConfigRegisterAddrFor2200 & 0xFFFF), newconfig.RegisterList, "SetConfigRegisterWrite2200", DeviceTypes.ScanBoard));
                    }
                }

                // Every chip except ICND2055 and SM16169S gets the current-gain and mask register
                // writes. Nothing is sent unless the returned info is non-null and IsSuccess is
                // set.
                if ((_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055) &&
                    (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S))
                {
                    currentGainInfo = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);

                    //ConfigRegister
                    if (currentGainInfo != null && currentGainInfo.IsSuccess)
                    {
                        // One-driver mask: a non-extended command goes to WriteConfigRegisterAddr,
                        // and so does an extended one for SM16237 or SM16237P. Other extended
                        // commands go to ConfigRegisterWriteType2Addr.
                        if (currentGainInfo.OneDriverMask.IsSuccess)
                        {
                            if (!currentGainInfo.OneDriverMask.IsExtendCfgCmd)
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.WriteConfigRegisterAddr, currentGainInfo.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                            else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237) ||
                                     (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P))
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.WriteConfigRegisterAddr, currentGainInfo.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                            else
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ConfigRegisterWriteType2Addr, currentGainInfo.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                        }
                        // One-driver gain: all three branches here target WriteConfigRegisterAddr.
                        // Each part is sent only when its own IsSuccess flag is set.
                        if (currentGainInfo.OneDriverGain.IsSuccess)
                        {
                            if (!currentGainInfo.OneDriverGain.IsExtendCfgCmd)
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.WriteConfigRegisterAddr, currentGainInfo.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                            else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237) ||
                                     (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P))
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.WriteConfigRegisterAddr, currentGainInfo.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                            else
                            {
                                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.WriteConfigRegisterAddr, currentGainInfo.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.ScanBoard));
                            }
                        }
                        // The two-driver mask and gain both go to ConfigRegisterWrite3Addr, with
                        // the mask queued first.
                        if (currentGainInfo.TwoDriverMask.IsSuccess)
                        {
                            this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ConfigRegisterWrite3Addr, currentGainInfo.TwoDriverMask.Data, "SetConfigRegisterWriteType3", DeviceTypes.ScanBoard));
                        }
                        if (currentGainInfo.TwoDriverGain.IsSuccess)
                        {
                            this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ConfigRegisterWrite3Addr, currentGainInfo.TwoDriverGain.Data, "SetConfigRegisterWriteType3", DeviceTypes.ScanBoard));
                        }
                    }
                }

                // ResetCabinetInfo works on a Clone, so the IR-cabinet data is computed from a
                // reset copy and _scanBdProperty itself is not changed by the reset.
                origincabinetInfo = (ScanBoardProperty)_scanBdProperty.Clone();
                ResetCabinetInfo(ref origincabinetInfo);
                // The IR-cabinet config is sent only when isIrregularity is false and GetIrData
                // returns at most 4096 bytes. A larger or null result skips it.
                if (isIrregularity == false)
                {
                    byte[] irCabinetInfo = ScannerPropertyDataProcess.Instance.GetIrData(ref origincabinetInfo);
                    if (irCabinetInfo != null && irCabinetInfo.Length <= 4096)
                    {
                        this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ScannerIrCanbinetCfgAddr, irCabinetInfo, "SetScannerIrCabientCfg", DeviceTypes.ScanBoard));
                    }

                }
                // The first flash-topology table is queued on threadSend. The second, from
                // GetLightPlankFlashData1, is sent directly as a protocol package.
                byte[] lightPlankFlashTopology = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.LightPlankFlashTopologyAddr, lightPlankFlashTopology, "SetLightPlankFlashTopology", DeviceTypes.ScanBoard));
                lightPlankFlashTopology = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData1(ref _scanBdProperty);

                packageRequestWriteData = TGProtocolParser.SetLightPlankFlashTopology1(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology1", bBroadcast, lightPlankFlashTopology, new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                this.SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);

                // Only in normal mode, when isSendSomeScanbdParam is set. The group-swap payload
                // has a 4-byte header, 0x05 when MonitorGroupSwapEnable is on and all zero
                // otherwise, followed by MonitorGroupSwapInfo from offset 4. Eight bytes of info
                // give a 12-byte payload.
                if (!isSmartMode && isSendSomeScanbdParam)
                {
                    byte[] groupSwapData = new byte[_scanBdProperty.MonitorGroupSwapInfo.Length + 4];
                    if (_scanBdProperty.MonitorGroupSwapEnable)
                    {
                        groupSwapData[0] = 0x05;
                        groupSwapData[1] = 0x00;
                        groupSwapData[2] = 0x00;
                        groupSwapData[3] = 0x00;
                    }
                    else
                    {
                        groupSwapData[0] = 0x00;
                        groupSwapData[1] = 0x00;
                        groupSwapData[2] = 0x00;
                        groupSwapData[3] = 0x00;
                    }
                    Array.Copy(_scanBdProperty.MonitorGroupSwapInfo, 0, groupSwapData, 4, _scanBdProperty.MonitorGroupSwapInfo.Length);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.MonitorGroupSwapInfoAndEnAddr, groupSwapData, "SendGroupSwapInfo", DeviceTypes.ScanBoard));
                    // The cabinet info is written, then the value 0x05 goes to FlashCabinetAddr,
                    // in that order.
                    byte[] cabinetData = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.CabinetAddr, cabinetData, "SendCabinetInfo", DeviceTypes.ScanBoard));
                    byte[] saveCabinetData = new byte[1];
                    saveCabinetData[0] = 0x05;
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.FlashCabinetAddr, saveCabinetData, "SaveCabinetInfo", DeviceTypes.ScanBoard));
                }

                // For each chip type listed here, TinyAfterglowMoment is cast to one byte, and the
                // same byte goes to two addresses.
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
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
                {
                    byte[] tinyMomentData = new byte[1];
                    tinyMomentData[0] = (byte)_scanBdProperty.TinyAfterglowMoment;
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ReadRT5958TinyAfterglowAddr, tinyMomentData, "SendTinyMomentParams", DeviceTypes.ScanBoard));
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.ReadRT5958TinyLineFeedAddr, tinyMomentData, "SendTinyMomentParams", DeviceTypes.ScanBoard));
                }

                // The write3 value is queued before the write3 mask, and both come before the
                // decode parameters. All three are sent by helper methods of this class.
                SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);

                // Extend-load data goes out directly as a protocol package, not through
                // threadSend.
                byte[] extendLoadData = ExtendLoadProperty.GetExtendLoadData(_scanBdProperty);
                packageRequestWriteData = TGProtocolParser.SetExtendLoadData(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetExtendLoadData", bBroadcast, extendLoadData, new Nova.Message.Common.BeginPackageRequestEventHandler(BeginRequestDealing), new Nova.Message.Common.CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                this.SendRequestWritePack((PackageRequestWrite)packageRequestWriteData);

                byte[] killModeData;
                // The kill-mode and lock-mode payloads are built at their occupancy sizes from
                // values supplied by ScannerPropertyDataProcess.
                PatchDataWithoutUnLockCodes(out killModeData, AddressMapping.KillModeOccupancy, ScannerPropertyDataProcess.Instance.GetSetKillModeData);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.KillModeAddr, killModeData, "SetKillMode", DeviceTypes.ScanBoard));

                byte[] lockModeData;
                PatchDataWithoutUnLockCodes(out lockModeData, AddressMapping.LockModeOccupancy, ScannerPropertyDataProcess.Instance.GetSetLockModeData);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.LockModeAddr, lockModeData, "SetLockMode", DeviceTypes.ScanBoard));

                // The tag here matters only for the second self-test write. The last board gets a
                // completion tag, _strSmartCompleteTag in smart mode or SetSelfTestMode_Complete
                // otherwise. Other boards use the plain tag.
                string selfTestTag = "";
                if (isLastOne)
                {
                    if (isSmartMode)
                    {
                        selfTestTag = _strSmartCompleteTag;
                    }
                    else
                    {
                        selfTestTag = "SetSelfTestMode_Complete";
                    }
                }
                else
                {
                    selfTestTag = "SetSelfTestMode";
                }

                byte[] reserved1ModeData;
                PatchDataWithoutUnLockCodes(out reserved1ModeData, AddressMapping.SelfTestModeOccupancy, (int)ScannerPropertyDataProcess.Instance.GetReserved1_ModeData);
                // The self-test register is written twice in a row, first with the Reserved1 value
                // and then with the Reserved2 value. Only the second write carries the tag chosen
                // above.
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.SelfTestModeAddr, reserved1ModeData, "SetSelfTestMode", DeviceTypes.ScanBoard));

                byte[] reserved2ModeData;
                PatchDataWithoutUnLockCodes(out reserved2ModeData, AddressMapping.SelfTestModeOccupancy, (int)ScannerPropertyDataProcess.Instance.GetReserved2_ModeData);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.SelfTestModeAddr, reserved2ModeData, selfTestTag, DeviceTypes.ScanBoard));

                byte[] halfFreqSetModeData;
                // The half-frequency setting is built at the size of
                // PhysicalTotalDataGroupNumOccupancy from the value 0.
                PatchDataWithoutUnLockCodes(out halfFreqSetModeData, AddressMapping.PhysicalTotalDataGroupNumOccupancy, 0);
                this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.HalfFreqSetModeAddr, halfFreqSetModeData, "SetHalfFreqSetMode", DeviceTypes.ScanBoard));

                SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);

                // In smart mode, a final write of value 0 goes to the generate-linear run-line
                // table register, after the direct-mode enable.
                if (isSmartMode)
                {
                    byte[] genLinearRunLineTableData;
                    PatchDataWithoutUnLockCodes(out genLinearRunLineTableData, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, 0);
                    this.threadSend.EnqueueTask(new ModelSend(this._selectedPortName, (int)senderAddr, (int)portAddr, (int)scanBdAddr, AddressMapping.GenLinearScanBoardRunLineTableAddr, genLinearRunLineTableData, "SetGenLinearScanBoardRunLineTable", DeviceTypes.ScanBoard));
                }

                // Reached every time this path runs, whatever isLastOne is. This differs from the
                // irregular path, which reports success only for the last board.
                InvokeCallBack(WriteConfigRes.Succeed);
            }
        }
    }
}
