/*
 * Writes a scan board's full configuration as one long, ordered run of write packages. Each step
 * reads values from the shared _scanBdProperty, which ScannerPropertyDataProcess.Instance mostly
 * shapes, wraps them in a package built by TGProtocolParser or by a direct
 * PackageRequestWriteData, and hands it to SendRequestWritePack with the caller's sender, port and
 * board addresses. Smart mode, the driver chip type, irregular layout and gamma type decide which
 * tables go out. When _isRecordNoSend is set, the run ends by requesting a recalculation and
 * reporting success through InvokeCallBack. The #define DEBUG keeps this file's Debug.Assert calls
 * compiled in under any build configuration.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using SyveTra.GigabitSystem.AsyncDeviceSetting;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Correction.Protocol;
using Nova.Communication.Port;
using Nova.Communication.Port.Imp;
using Nova.Message.Common;
using Nova.Message.Proxy;
using SyveTra.GigabitSystem.SystemLogCtrl;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.SystemProtocolManagement;
using SyveTra.GigabitSystem.ProtocolInfoManagement;
using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.ScanBoardCapabilityOperator;
using SyveTra.UiSearchDeviceQuick.ConfigFileManagement;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 接收卡寄存器配置类
    /// </summary>
    public partial class ScannerPropertyAccessor:HWConfigAccessorBase
    {
        /// <summary>
        /// 向各扫描板元器件发送参数
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <param name="isLastOne"></param>
        /// <param name="isSendSomeScanbdParam"></param>
        private void SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, bool isLastOne, bool isSendSomeScanbdParam)
        {
            // The write-failure flag is cleared right after this, before any package is queued, so
            // it starts clear for this board's run.
            string strLog = string.Empty;

            //重置写失败标志
            _bWriteFailed = false;

            //记录不发送的参数值
            if (_isRecordNoSend)
            {
                // When unsent parameters are being recorded, the list is emptied first so it holds
                // only entries from this call. The same flag triggers the recalculation request at
                // the very end of the method.
                ScanBdRdNoSendParamsList.Clear();
            }

            //非智能模式（当前工作模式）时设置自检状态
            if (!isSmartMode)
            { 
                //强制退出UI自检模式
                PackageRequestWrite packageWriteSelfTest = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast, TestMode.None,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                // Outside smart mode this is the first write of the run: the board is set to
                // TestMode.None before any parameter is sent. It is queued with an extra argument
                // of 25, unlike most later calls.
                SendRequestWritePack(packageWriteSelfTest, 25);

                // This pause is taken only in the non-smart branch, after the self-test write is
                // queued and before the property exchange below.
                CustomTransform.Delay(100, 10);//延时保证一系列色坐标设置命令执行完
            }

            //活动地址和数据
            ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);

            // ScanBdPropertyExchanged has just received _scanBdProperty by ref, together with
            // _minOE and the mode, so Support22BitModel and every later read of the property
            // happen after that call.
            if (_scanBdProperty.Support22BitModel)
            {
                // Boards flagged for the 22-bit model get an xBit-enable write that the debug log
                // describes as turning 22bit off. It carries an empty label and false where most
                // calls pass bBroadcast.
                PackageRequestWriteData packageWrite22bitDatPack = TGProtocolParser.SetScannerxBitEnable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, 100,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("SendAllScanDBSendParams : 关闭22bit");
                SendRequestWritePack(packageWrite22bitDatPack, 50);
            }

            // A short pause is taken in both modes before the auto-refresh-rate write.
            CustomTransform.Delay(50, 2);

            //自动刷新率
            byte[] abAutoSettingData = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty);
            // GetDataAutoData builds the auto-refresh-rate bytes from the property for the current
            // mode, and the write follows the caller's broadcast choice.
            PackageRequestWrite packageWrite1 = TGProtocolParser.SetScanner_AutoRefreshRate(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_AutoRefreshRate", bBroadcast, abAutoSettingData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packageWrite1);

            //智能模式时，信息标志位为全1，接收卡智能处理该值按智能模式处理
            byte SmartModeData = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref _scanBdProperty);
            // The debug line logs ScanBoardProp.SmartSetMode read from the property, not the
            // SmartModeData byte that is actually written.
            PackageRequestWrite packageWrite2 = TGProtocolParser.SetSmartSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSmartSetMode", bBroadcast, SmartModeData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + ScanBoardProp.SmartSetMode.ToString());
            Debug.Assert(packageWrite2 != null);
            SendRequestWritePack(packageWrite2);

            // IsEnableOtherRefreshNumParams is set to the opposite of isSmartMode before
            // GetDataSendData takes the property by ref, so the register groups are built after
            // this flag is set.
            if (isSmartMode)
            {
                _scanBdProperty.IsEnableOtherRefreshNumParams = false;
            }
            else
            {
                _scanBdProperty.IsEnableOtherRefreshNumParams = true;
            }

            // GetDataSendData returns the register groups as address and data pairs. Indexes 0 to
            // 5 are read directly below, so the list must hold at least six groups; any groups
            // past the sixth are written in the loop further down.
            List<ScannerPropertyDataProcess.SendDataGroup> sendData = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);
            //发送第0组
            ScannerPropertyDataProcess.SendDataGroup sengDataClassInstence = sendData[0];
            byte[] currentArray0 = sengDataClassInstence.Data;
            // Each fixed group is written with a PackageRequestWriteData whose AddrHigh and
            // AddrLow come from the group and whose length is the group's own Data length, so
            // GetDataSendData alone decides a group's size. The constants 254, 1 and 0 are the
            // same in every direct PackageRequestWriteData built in this method.
            PackageRequestWrite packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr,
                1, portAddr, scanBdAddr, sengDataClassInstence.AddrHigh, sengDataClassInstence.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendScannerParams", bBroadcast, currentArray0, currentArray0.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packageWrite);

            //发送第1组
            ScannerPropertyDataProcess.SendDataGroup sengDataClassInstence1 = sendData[1];
            // Group 1 is written the same way, reusing the packageWrite variable, which from here
            // on always holds the most recently built package.
            byte[] currentArray1 = sengDataClassInstence1.Data;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                sengDataClassInstence1.AddrHigh, sengDataClassInstence1.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams1", bBroadcast, currentArray1, currentArray1.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packageWrite);

            //发送第2组:
            ScannerPropertyDataProcess.SendDataGroup sendData2 = sendData[2];
            byte[] currentArray2 = sendData2.Data;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                sendData2.AddrHigh, sendData2.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams2", bBroadcast, currentArray2, currentArray2.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packageWrite);

            //发送第3组:ScrambleScan
            ScannerPropertyDataProcess.SendDataGroup sendData3 = sendData[3];
            // Groups 2 to 5 follow in index order; their labels differ, for example group 5 is
            // labelled SendScannerParams6.
            byte[] currentArray3 = sendData3.Data;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                sendData3.AddrHigh, sendData3.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams3", bBroadcast, currentArray3, currentArray3.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packageWrite);

            //发送第4组:DelaySeg / StatusSeg
            ScannerPropertyDataProcess.SendDataGroup sendData4 = sendData[4];
            byte[] currentArray4 = sendData4.Data;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                sendData4.AddrHigh, sendData4.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams4", bBroadcast, currentArray4, currentArray4.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置高低位及灰度级数有效");
            SendRequestWritePack(packageWrite);

            //发送第5组:time sequency
            ScannerPropertyDataProcess.SendDataGroup sendData5 = sendData[5];
            byte[] currentArray5 = sendData5.Data;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                sendData5.AddrHigh, sendData5.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParams6", bBroadcast, currentArray5, currentArray5.Length,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置ABCDE信号延迟时间");
            SendRequestWritePack(packageWrite);

            //发送第6组
            if (sendData != null && sendData.Count >= 7)
            {
                // Groups from index 6 onward are written in list order. With nine groups the loop
                // runs i = 0, 1, 2 and writes indexes 6, 7 and 8. These writes carry an empty
                // label and no begin or complete handler, unlike groups 0 to 5.
                for (int i = 0; i < sendData.Count - 6; i++)
                {
                    var sendData6 = sendData[i + 6];
                    byte[] currentArray6 = sendData6.Data;
                    packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                        sendData6.AddrHigh, sendData6.AddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, bBroadcast, currentArray6, currentArray6.Length,
                        null, null);
                    SendRequestWritePack(packageWrite);
                }
            }
            //去芯片数据通道1
            packageWrite = TGProtocolParser.SetRemoveChipChannelData(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRemoveChipChannelData", bBroadcast, _scanBdProperty.StandardLedModuleProp.ChannelData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("SetRemoveChipChannelData");
            // The channel-removal data is taken straight from StandardLedModuleProp.ChannelData
            // rather than through ScannerPropertyDataProcess.
            SendRequestWritePack(packageWrite);

            // The SPI speed write is skipped when FlashWriteSpeed is 0. Otherwise the value is
            // compared exactly against four speeds: 0.75 gives 3, 1.5 gives 2, 3 gives 0 and 6
            // gives 1. Any other nonzero speed leaves the byte at its default 0, the same code as
            // speed 3.
            if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
            {
                //设置区域灯板spi工作频率
                byte[] abdata = new byte[1];
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                {
                    abdata[0] = 3;
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                {
                    abdata[0] = 2;
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                {
                    abdata[0] = 0;
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                {
                    abdata[0] = 1;
                }
                packageWrite = TGProtocolParser.SetScannerSpiSpeedAdjust(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerSpiSpeedAdjust", abdata, false,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScannerSpiSpeedAdjust");
                SendRequestWritePack(packageWrite);
            }

            //显示模式
            byte[] databyte = new byte[1];
            // The display mode is a single byte written directly at the fixed pair 512 and 360,
            // passed in the positions where the group writes pass AddrHigh and AddrLow.
            databyte[0] = _scanBdProperty.DisplayMode;
            packageWrite = new PackageRequestWriteData(_selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr,
                512, 360, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendScannerParamsDisplayMode", bBroadcast, databyte, 1,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(packageWrite);


            //设置解码参数
            databyte[0] = 0;
            // databyte is reused from the display-mode write and reset to 0 here. Decode types not
            // listed in the branches below get no decode write at all.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewP ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewPR ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewPF)
            {
                // Base encoding for the three NewP types is the mode shifted left two bits, ORed
                // with the potential. For example, mode 1 and potential 2 give 4 | 2 = 6. NewPR
                // and NewPF overwrite this value just below.
                databyte[0] = (byte)((_scanBdProperty.EliminateMode << 2) | (_scanBdProperty.EliminatePotential));
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewPR)
                {
                    // NewPR sends the mode on its own, so mode 2 is sent as 2.
                    databyte[0] = (byte)_scanBdProperty.EliminateMode;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewPF)
                {
                    // For NewPF a mode of 2 is rewritten to 0 on _scanBdProperty itself, so the
                    // change stays on the shared property after this call returns.
                    if (_scanBdProperty.EliminateMode == 2)
                    {
                        _scanBdProperty.EliminateMode = 0;
                    }
                    // The NewPF layout puts the mode at bit 1 and the potential from bit 2. For
                    // example, mode 1 and potential 3 give 2 | 12 = 14.
                    databyte[0] = (byte)((_scanBdProperty.EliminateMode << 1) | (_scanBdProperty.EliminatePotential << 2));
                }
                // The decode byte goes through SetSpecialParam using the SelectedPortName property
                // rather than the _selectedPortName field, with false in the slot after the label
                // where most calls here pass bBroadcast.
                packageWrite = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSatrtScan1", false, databyte[0],
                            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParams");
                SendRequestWritePack(packageWrite);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_K418 )
            {
                // In K418 enhanced mode the byte is the level plus 0x08, so level 3 gives 0x0B. In
                // plain mode bit 0x10 is set and the level is ORed in, so level 3 gives 0x13.
                if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                {
                    databyte[0] &= 0x00;
                    databyte[0] = (byte)(databyte[0] | ((byte)_scanBdProperty.ShadowEliminationPotentialLevel + 0x08));
                }
                else
                {
                    databyte[0] |= 0x10;
                    databyte[0] = (byte)(databyte[0] | ((byte)_scanBdProperty.ShadowEliminationPotentialLevel));
                }

                packageWrite = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, databyte[0],
                            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParamsDecodeData");
                SendRequestWritePack(packageWrite);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Type_NewQD)
            {
                // NewQD keeps only the low five bits of StartScan2, so 0x25 becomes 0x05.
                databyte[0] = (byte)(databyte[0] | (_scanBdProperty.StartScan2 & 0x1f));
                packageWrite = TGProtocolParser.SetSpecialParam(SelectedPortName, senderAddr, portAddr, scanBdAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendScannerParamsDecodeData", false, databyte[0],
                            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SendScannerParamsDecodeData");
                SendRequestWritePack(packageWrite);
            }
            //发送数据标识
            if (isSmartMode)
            {
                // In smart mode a SetScaleInfo write with value 0x00 is queued under the label
                // SetScanner_MutiChipRamA.
                packageWrite = TGProtocolParser.SetScaleInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetScanner_MutiChipRamA", bBroadcast, 0x00, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }

            //9960寄存器解析
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                //发送PM 走线数据
                packageWrite = TGProtocolParser.SetScanner_DMPM(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetScanner_DMPM", bBroadcast, _ls9960Data.PmData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                // LS9960 sends its PM, DMFirst and DMSecond data from _ls9960Data at this point.
                // Its DMThird and WSP data are sent later in the method, after the group output
                // and gamma writes.
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);

                //发送DMFirst 芯片配置数据
                packageWrite = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetScanner_DMFirst", bBroadcast, _ls9960Data.DmFirstData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
                //DMSecond 时间配置数据
                packageWrite = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetScanner_DMSecond", bBroadcast, _ls9960Data.DmSecondData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930
                )
            {
                // For the four LS99xx chips other than LS9918, the chip's PM and DMFirst data are
                // assigned into _ls9918Data, so the shared LS9918 writes below use whichever chip
                // is configured. Each of these chips then has its DmSecondData sent with
                // SetScanner_DMThird and its DmThridData sent with SetScanner_DMFirst.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    // These assignments stay on _ls9918Data after the call until something assigns
                    // them again, so later reads of _ls9918Data see this chip's data.
                    _ls9918Data.PmData = _ls9929Data.PmData;
                    _ls9918Data.DmFirstData = _ls9929Data.DmFirstData;

                    packageWrite = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMPM", bBroadcast, _ls9929Data.DmSecondData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);

                    //DMThird 走线数据
                    packageWrite = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst", bBroadcast, _ls9929Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    _ls9918Data.PmData = _ls9935Data.PmData;
                    _ls9918Data.DmFirstData = _ls9935Data.DmFirstData;

                    packageWrite = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMPM", bBroadcast, _ls9935Data.DmSecondData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);

                    //DMThird 走线数据
                    packageWrite = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst", bBroadcast, _ls9935Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    _ls9918Data.PmData = _ls9930Data.PmData;
                    _ls9918Data.DmFirstData = _ls9930Data.DmFirstData;

                    packageWrite = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMPM", bBroadcast, _ls9930Data.DmSecondData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);

                    //DMThird 走线数据
                    packageWrite = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst", bBroadcast, _ls9930Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    _ls9918Data.PmData = _ls9926Data.PmData;
                    _ls9918Data.DmFirstData = _ls9926Data.DmFirstData;
                    
                    packageWrite = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMPM", bBroadcast, _ls9926Data.DmSecondData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);

                    //DMThird 走线数据
                    packageWrite = TGProtocolParser.SetScanner_DMFirst(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst", bBroadcast, _ls9926Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }

                // abData holds the first half of the PM data by integer division, so 10 bytes give
                // 5 and 11 bytes also give 5. Only LS9918 sends this half; the other four chips
                // send the full PmData.
                int length = _ls9918Data.PmData.Length;
                byte[] abData = new byte[length / 2];
                for (int i = 0; i < length / 2; i++)
                {
                    abData[i] = _ls9918Data.PmData[i];
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930
                    )
                {
                    packageWrite = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                   "SetScanner_DMSecond", bBroadcast, _ls9918Data.PmData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
                else
                {
                    packageWrite = TGProtocolParser.SetScanner_DMSecond(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                   "SetScanner_DMSecond", bBroadcast, abData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }

                // DMWSP carries _ls9918Data.DmFirstData. For LS9929, LS9935, LS9930 and LS9926
                // this is the value assigned above from that chip's own data.
                packageWrite = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetScanner_DMWSP", bBroadcast, _ls9918Data.DmFirstData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }

            //GW6808芯片新增特殊数据
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
            {
                byte[] chipSpecialdata = null;
                // GW6808 extra data comes from the ConfigArray of the chip's extended property and
                // is sent through the RamB command only when it is non-empty. The RamB command is
                // sent again in the Ram table step below whenever GetRamData returns data.
                chipSpecialdata = ((ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty).ConfigArray);
                if (chipSpecialdata != null && chipSpecialdata.Length > 0)
                {
                    packageWrite = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast, chipSpecialdata,
                                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    OutputDebugInfo("GW6808芯片特殊数据发送:" + chipSpecialdata?.ToString());
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
            }

            if ((ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common) || (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866))
            {
                // The MY9866 IC count is ceil(ShiftUnitNum / 6) × 3, stored back into
                // ScanBoardProp.ICNumber. For example, 13 units give (2 + 1) × 3 = 9 and 12 units
                // give 2 × 3 = 6. The count goes out through Set2038SDelayTime with no complete
                // handler.
                ScanBoardProp.ICNumber = (byte)(((ScanBoardProp.ShiftUnitNum) / 6 + (ScanBoardProp.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);
                packageWrite = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast, ScanBoardProp.ICNumber,
                new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packageWrite);
            }

            //配制不同类型驱动芯片Ram表的下发方式
            string strFilePath = ConstValue.CHIP_RAMTABLE_FILENAME;
            // strFilePath only chooses which Ram table file name appears in the debug logs below.
            // GetRamData itself receives only the property.
            if (ScanBoardProp.IsOpenClearBlankLine)//开启去消隐则使用去消隐表
            {
                strFilePath = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
            }
            //写入驱动芯片RamTable 表数据（多通道数据下发Ram表）
            List<byte[]> temp2 = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);

            // GetRamData returns a list whose first four entries are sent as RamA to RamD, in that
            // order. A null list skips all four writes, and a non-null list must hold at least
            // four arrays.
            if (temp2 != null)
            {
                //发送RamA表数据
                byte[] abRamA = temp2[0];
                packageWrite = TGProtocolParser.SetScanner_MutiChipRamA(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamA", bBroadcast, abRamA,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + strFilePath);
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);

                //发送RamB表数据
                byte[] abRamB = temp2[1];
                packageWrite = TGProtocolParser.SetScanner_MutiChipRamB(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamB", bBroadcast, abRamB,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + strFilePath);
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);

                //发送RamC表数据
                byte[] abRamC = temp2[2];
                packageWrite = TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamC", bBroadcast, abRamC,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + strFilePath);
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);

                //发送RamD表数据
                byte[] abRamD = temp2[3];
                packageWrite = TGProtocolParser.SetScanner_MutiChipRamD(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_MutiChipRamD", bBroadcast, abRamD,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + strFilePath);
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }

            // The blank-optimisation level is multiplied by 4 before sending, so level 3 becomes
            // 12, and the same value goes to both the level-1 and level-2 commands. ICN2038S and
            // SM16237 use the 2038S commands; the five chips in the next branch use the 9868A
            // commands.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
            {
                /**
                * 写2038S时间特征参数
                * 消影时间
                **/
                packageWrite = TGProtocolParser.Set2038SBlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel1", bBroadcast,
                _scanBdProperty.BlankOptimizationLevel * 4,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);

                packageWrite = TGProtocolParser.Set2038SBlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SBlankOptimizationLevel2", bBroadcast,
                _scanBdProperty.BlankOptimizationLevel * 4,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
            {
                packageWrite = TGProtocolParser.Set9868ABlankOptimizationLevel1(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel1", bBroadcast,
                _scanBdProperty.BlankOptimizationLevel * 4,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);

                packageWrite = TGProtocolParser.Set9868ABlankOptimizationLevel2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set9868ABlankOptimizationLevel2", bBroadcast,
                _scanBdProperty.BlankOptimizationLevel * 4,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }

            //接收卡Size级联的延迟时间
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 ||
                ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
            {
                // MBI5125 and MBI5125A send the OE plus width from their Chip5125RGBVExtendPropey
                // through Set2038SDelayTime, the same command the MY9866 and ICN2038S branches use
                // for other values. No complete handler is attached.
                int npObeplus = ((ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth);
                packageWrite = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast, npObeplus,
                new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packageWrite);
            }

            // The scan sequence is sent only when NewScanABCDCode is set and CommonCaculator
            // converts it to a non-null array.
            if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
            {
                byte[] tempList = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                if (tempList != null)
                {
                    packageWrite = TGProtocolParser.SetModuleScanSequenceInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetModuleScanSequenceInfo", bBroadcast, tempList, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    Debug.Assert(packageWrite != null);
                    SendRequestWritePack(packageWrite);
                }
            }


            //发送灯板走线表数据
            ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);
            // GetPointTableData1 runs first with the property by ref. The run-line table is then
            // sent as a file package from TEMP_MODULE_RUNLINE_FILE, using the longer file timeout.
            PackageRequestWriteFile packageWriteFile = TGProtocolParser.SetModuleRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetModuleRunLineTable", bBroadcast, ConstValue.TEMP_MODULE_RUNLINE_FILE, 0,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packageWriteFile);
            string pointData = string.Empty;
            // The point table is joined with a trailing dash for the log only, so {3, 1, 2}
            // becomes "3-1-2-".
            for (int i = 0; i < _scanBdProperty.StandardLedModuleProp.PointTableData.Length; i++)
            {
                pointData += _scanBdProperty.StandardLedModuleProp.PointTableData[i] + "-";
            }
            OutputDebugInfo("走线表：" + pointData);

            //不规则屏发送需要发送扫描板走线表
            if (_scanBdProperty.IsIrRegular)
            {
                // Irregular screens also send the scan board run-line table, but only when the
                // temp file exists. The pause is taken after the package is built and before it is
                // queued.
                if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                {
                    PackageRequestWriteFile packageWriteRunLine = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                      "SetScanBoardRunLineTable", bBroadcast, ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0,
                                      new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    CustomTransform.Delay(200, 5);
                    SendRequestWritePack(packageWriteRunLine);
                }
            }

            //不规则屏发送实际物理组 指令
            if (_scanBdProperty.IsIrRegular)
            {
                // For the two all-irregular cabinet modes, the group count is PhysicalDataGroupNum
                // and the group list is simply 0 to n-1, so 4 groups give {0, 1, 2, 3}. Counts are
                // cast to byte before SendRealPhysicalNum.
                if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.AllIrregularDifferential ||
                _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.AllIrregularCommon)
                {
                    //混合模式发送全部物理组
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                    byte[] tempGroup = new byte[_scanBdProperty.PhysicalDataGroupNum];
                    for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; i++)
                    {
                        tempGroup[i] = (byte)(i);
                    }
                    //发送不规则异形柜实际物理组
                    PackageRequestWriteData currentWriteData = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                   "SetIrregularCabinetRealGroup", bBroadcast, tempGroup,
                                   new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(currentWriteData);
                }
                else
                {
                    //不规则单元模组下发实际物理组的数量
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);

                    // Other irregular modes send RealPhysicalGroupNum as the count and take the
                    // group list from GetRealPhysicalGroup. Nothing is sent when that call returns
                    // false or the list is empty.
                    List<byte> realPhysicalGroup;
                    //源卡发送实际物理组数据
                    if (GetRealPhysicalGroup(out realPhysicalGroup, ref _scanBdProperty))
                    {
                        byte[] datas = realPhysicalGroup.ToArray();
                        if (datas.Length > 0)
                        {
                            PackageRequestWriteData currentWriteData = TGProtocolParser.SetIrregularCabinetRealGroup(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                   "SetIrregularCabinetRealGroup", bBroadcast, datas,
                                   new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            SendRequestWritePack(currentWriteData);
                        }
                    }
                }
            }
            else
            {
                //下发有效数据组的数量
                SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
            }

            //发送输出数据组信息
            if (_scanBdProperty.IsIrRegular)
            {
                {
                    // The output layout is computed from a clone of _scanBdProperty and is sent
                    // only when CommonCaculator returns non-null. Regular screens skip this step.
                    byte[] temp = null;
                    //发送自定义布局端子
                    temp = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)this._scanBdProperty.Clone());
                    if (temp != null)
                    {
                        PackageRequestWriteData dataOut = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                         "SetIrregularCabinetDataGroupOutputInfo", bBroadcast, temp,
                                         new BeginPackageRequestEventHandler(BeginRequestDealing),
                                         new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        SendRequestWritePack(dataOut);
                    }

                }
            }

            //发送64组接口顺序7a参数
            if (_scanBdProperty.Is64DataGroup)
            {
                // In 64-group mode only the swap entries past index 31 are sent here. With 64
                // entries, extendMaxCnt is 32 and indexes 32 to 63 are copied; with 32 entries or
                // fewer nothing is sent.
                if (_scanBdProperty.GroupSwapInfo.Length > 32)
                {
                    int extendMaxCnt = _scanBdProperty.GroupSwapInfo.Length - 32;
                    byte[] abdata = new byte[extendMaxCnt];
                    Array.Copy(_scanBdProperty.GroupSwapInfo, 32, abdata, 0, extendMaxCnt);
                    PackageRequestWriteData packageWriteData = TGProtocolParser.SetCabinetData64GroupOutputInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                 "SetCabinetData64GroupOutputInfo", bBroadcast, abdata,
                                 new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packageWriteData);
                }
            }

            // In this second chip-specific step, LS9960 sends its DMThird data, the LS9918 family
            // sends its OE table, and every other chip takes the generic OE table path.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                //发送DMThird 走线数据
                packageWrite = TGProtocolParser.SetScanner_DMThird(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetScanner_DMThird", bBroadcast, _ls9960Data.DmThridData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                // The 512-byte array is only a default. The enclosing condition lists exactly the
                // five chips tested below, so one branch always replaces it with that chip's OE
                // data.
                byte[] abOEData = new byte[512];

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    abOEData = _ls9918Data.LS9918OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    abOEData = _ls9929Data.LS9929OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    abOEData = _ls9935Data.LS9935OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    abOEData = _ls9926Data.LS9926OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    abOEData = _ls9930Data.LS9930OEData;
                }
                //发送OE数据
                packageWrite = TGProtocolParser.SetScanner_OE(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetScanner_DMThird", bBroadcast, abOEData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }
            else
            {
                //发送OE表数据
                byte[] abOE = null;
                // GetOEData decides whether an OE table applies. On true, the TEMP_OE_FILE file
                // package is queued and, if abOE has bytes, a new-format OE table follows it. On
                // false, only a log line names the chip type.
                if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out abOE))
                {
                    PackageRequestWriteFile packageOE = TGProtocolParser.SetOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        "SetOETable", bBroadcast, ConstValue.TEMP_OE_FILE, 0, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packageOE);

                    if (abOE != null && abOE.Length > 0)
                    {
                        packageWrite = TGProtocolParser.SetScanner_NewOETable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable", bBroadcast, abOE,
                                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                        SendRequestWritePack(packageWrite);
                    }
                }
                else
                {
                    OutputDebugInfo($"{_scanBdProperty.StandardLedModuleProp.DriverChipType}不发送OE表");
                }
            }
            ////发送18bit数据数据
            Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);

            ////发送GAMMA表数据
            ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
            // GetGammaData is called with the mode and IsInCalibration just before the red table
            // is queued from TEMP_GAMMA_FILE. The red table uses that file in every case.
            packageWriteFile = TGProtocolParser.SetRedGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetRedGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            OutputDebugInfo("设置SetRedGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
            Debug.Assert(packageWriteFile != null);
            SendRequestWritePack(packageWriteFile);

            // GetGammaType chooses independent per-colour gamma. When it is true, green and blue
            // tables are prepared and sent from their own files. When it is false, green and blue
            // are also sent from TEMP_GAMMA_FILE, so all three colours share one table.
            if (ScannerPropertyDataProcess.Instance.GetGammaType(this._scanBdProperty))
            {
                //是否为独立GAMM校正
                //发送绿色增益表数据
                ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);

                packageWriteFile = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast, ConstValue.TEMP_GREEN_GAMMA_FILE, 0,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GREEN_GAMMA_FILE);
                Debug.Assert(packageWriteFile != null);
                SendRequestWritePack(packageWriteFile);

                //发送蓝色增益表数据
                ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);

                packageWriteFile = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast, ConstValue.TEMP_BLUE_GAMMA_FILE, 0,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetBlueGammaTable：" + ConstValue.TEMP_BLUE_GAMMA_FILE);
                Debug.Assert(packageWriteFile != null);
                SendRequestWritePack(packageWriteFile);
            }
            else
            {
                packageWriteFile = TGProtocolParser.SetGreenGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetGreenGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                   new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenGammaTable：" + ConstValue.TEMP_GAMMA_FILE);
                SendRequestWritePack(packageWriteFile);

                packageWriteFile = TGProtocolParser.SetBlueGammaTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetBlueGammaTable", bBroadcast, ConstValue.TEMP_GAMMA_FILE, 0,
                   new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                OutputDebugInfo("设置SetGreenBlueTable：" + ConstValue.TEMP_GAMMA_FILE);
                SendRequestWritePack(packageWriteFile);
            }

            // LS9960 sends its WSP data at this point. Other chips instead send a low-gray query
            // table, and only when GetLowGrayQueryData returns one.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                //发送WSP数据
                packageWrite = TGProtocolParser.SetScanner_DMWSP(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "SetScanner_DMWSP", bBroadcast, _ls9960Data.WspData, new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                Debug.Assert(packageWrite != null);
                SendRequestWritePack(packageWrite);
            }
            else
            {
                //发送低灰查询表
                byte[] list = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                if (list != null)
                {
                    packageWrite = TGProtocolParser.SetScanner_LowGrayCodeTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_NewOETable", bBroadcast, list,
                                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packageWrite);
                }
            }

            //发送5359寄存器配置数据
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
            {
                // MBI5359 gets a register mask from the factory-made chip config object and sends
                // it with false in the broadcast slot and no complete handler.
                ChipRegistorConfigBase chip = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                byte[] abMask;
                chip.GetMask(out abMask);
                PackageRequestWriteData droppack = TGProtocolParser.Set5359RegAddress(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "Set5359ConfigRegister", false, abMask,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(droppack);
            }

            //3.1.设置Delay参数
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
            {
                // ICN2038S, ICND2046 and ICN2038S_Common send RDelayTime from their ICN2038S
                // extended property through Set2038SDelayTime.
                packageWrite = TGProtocolParser.Set2038SDelayTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", bBroadcast,
                (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime,
                new BeginPackageRequestEventHandler(BeginRequestDealing), null);
                SendRequestWritePack(packageWrite);
            }

            //设置MBI5252自动reset时间
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                // The MBI5252 reset time is packed as three bytes whose decimal digits are reread
                // as hex. Hour 12 becomes 0x12, and with the auto switch on, bit 7 is added to
                // give 0x92. Minute 45 becomes 0x45, and the interval is encoded the same way.
                // This write has no handlers and is not broadcast.
                byte[] dataBuffer = new byte[3];
                //自动复位设置标志
                dataBuffer[0] = (byte)(((ScanBoardProp.AutoOrManual5252ResetSwitch == true ? 128 : 0)) |
                    int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber));
                dataBuffer[1] = (byte)int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
                dataBuffer[2] = (byte)int.Parse(ScanBoardProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);
                packageWrite = TGProtocolParser.SetMBI5252AutoResetTime(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252AutoResetTime", false, dataBuffer,
                null, null);
                SendRequestWritePack(packageWrite);
            }
            //22年新发送命令
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                // The ICND2200 register list is sent only when the extended property is a
                // Chip2200ExtendProperty with a non-null RegisterList. The as-cast yields null for
                // any other type, which skips the write.
                Chip2200ExtendProperty chip2200 = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                if (chip2200 != null && chip2200.RegisterList != null)
                {
                    packageWrite = TGProtocolParser.SetConfigRegisterFor2200(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2200", bBroadcast, chip2200.RegisterList,
                                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    SendRequestWritePack(packageWrite);
                }
            }
            // Current gain is skipped for ICND2055 and SM16169S. For other chips,
            // GetDriverChipCurrentGainData returns up to four parts, and each is sent only when
            // the whole result and its own IsSuccess are both set.
            if ((_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055) &&
                (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S))
            {
                ScannerPropertyDataProcess.DriverChipCurrentGainInfo dc = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);
                if (dc != null)
                {
                    if (dc.IsSuccess)
                    {
                        if (dc.OneDriverMask.IsSuccess)
                        {
                            // One-driver mask and gain use SetConfigRegister unless they are
                            // flagged as extended commands. Extended ones use
                            // SetConfigRegisterWriteType2, except on SM16237 and SM16237P, which
                            // stay on SetConfigRegister.
                            if (!dc.OneDriverMask.IsExtendCfgCmd)
                            {
                                packageWrite = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverMask.Data,
                                           new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            }
                            else
                            {
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                {
                                    packageWrite = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverMask.Data,
                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                                }
                                else
                                {
                                    packageWrite = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverMask.Data,
                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                                }

                            }
                            SendRequestWritePack(packageWrite);
                            OutputDebugInfo("****发送电流增益掩码:" + dc.OneDriverMask.Data.ToString());
                        }
                        if (dc.OneDriverGain.IsSuccess)
                        {
                            if (!dc.OneDriverGain.IsExtendCfgCmd)
                            {
                                packageWrite = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverGain.Data,
                                   new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            }
                            else
                            {
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                {
                                    packageWrite = TGProtocolParser.SetConfigRegister(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverGain.Data,
                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                                }
                                else
                                {
                                    packageWrite = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", bBroadcast, dc.OneDriverGain.Data,
                                        new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                                }
                            }
                            SendRequestWritePack(packageWrite);
                            OutputDebugInfo("发送电流增益：");
                        }
                        if (dc.TwoDriverMask.IsSuccess)
                        {
                            // Two-driver mask and gain always use SetConfigRegisterWrite3, with no
                            // chip-specific choice.
                            packageWrite = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast, dc.TwoDriverMask.Data,
                                           new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            SendRequestWritePack(packageWrite);
                        }
                        if (dc.TwoDriverGain.IsSuccess)
                        {
                            packageWrite = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType3", bBroadcast, dc.TwoDriverGain.Data,
                                           new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                            SendRequestWritePack(packageWrite);
                        }

                    }
                }
            }

            //下载柜体结构
            ScanBoardProperty property = (ScanBoardProperty)this._scanBdProperty.Clone();
            // The cabinet structure is built from a clone: ResetCabinetInfo and GetIrData receive
            // the object returned by Clone, not _scanBdProperty itself. Null data, or data longer
            // than 4096 bytes, is not sent.
            ResetCabinetInfo(ref property);
            byte[] irCabinetData = ScannerPropertyDataProcess.Instance.GetIrData(ref property);
            if (irCabinetData != null && irCabinetData.Length <= 4096)
            {
                // backupData is filled with i cast to byte, so its values run from 0 to 255 and
                // wrap every 256 bytes; the cabinet data is then copied over its start. Both
                // arrays are loaded into cabinetProperty, and only irCabinetData is sent, with
                // false in the broadcast slot and the file timeout.
                byte[] backupData = new byte[4096];
                for (int i = 0; i < backupData.Length; i++)
                {
                    backupData[i] = (byte)i;
                }
                IrRegularCabinetProperty cabinetProperty = null;
                Array.Copy(irCabinetData, backupData, irCabinetData.Length);
                CustomTransform.LoadIrCabinetPropFromData(irCabinetData, out cabinetProperty);
                CustomTransform.LoadIrCabinetPropFromData(backupData, out cabinetProperty);
                packageWrite = TGProtocolParser.SetScannerIrCabientCfg(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetScannerIrCabientCfg", false, irCabinetData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }

            //灯板带flash PCB使能参数
            byte[] fbdata = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
            // The light-plank flash data from GetLightPlankFlashData is sent on every run,
            // whatever the mode or chip type.
            packageWrite = TGProtocolParser.SetLightPlankFlashTopology(_selectedPortName, senderAddr, portAddr, scanBdAddr,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLightPlankFlashTopology", bBroadcast, fbdata,
            new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packageWrite);

            //点触和配置工具不需要下发接收卡组接顺
            if (!isSmartMode & isSendSomeScanbdParam)
            {
                //发送物理组顺序设置参数
                PackageRequestWriteData packData = TGProtocolParser.WriteMonitorDataSwapInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendGroupSwapInfo", bBroadcast, _scanBdProperty.MonitorGroupSwapEnable, _scanBdProperty.MonitorGroupSwapInfo, null,
                new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                // Outside smart mode, and only when the caller asks for it, three writes go out in
                // this order: the monitor group swap settings, the cabinet coordinates, and a save
                // command carrying 0x05. The single & evaluates both bools and gives the same
                // result as && would.
                SendRequestWritePack(packData);
                //发送实际物理组增减的柜体坐标
                byte[] cabinetData = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                // GetCabinetByteInfo turns CabinetInfo into bytes. These three writes pass no
                // begin handler, only OnWriteCompleteRequest.
                PackageRequestWriteData packDataCabinetInfo = TGProtocolParser.WriteCabinetInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendCabinetInfo", bBroadcast, cabinetData, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packDataCabinetInfo);

                byte[] savedata = new byte[1];
                savedata[0] = (byte)0x05;
                //发送实际物理组保存指令
                PackageRequestWriteData packDataSaveCabinetInfo = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SaveCabinetInfo", bBroadcast, savedata, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packDataSaveCabinetInfo);

            }


            //新功能数据
            if (_accessorNew.NewFeaturePackageSend != null)
            {
                // When a new-feature callback is set, it receives the addressing, the mode and the
                // handlers, and returns packages. Only packages that are PackageRequestWriteData
                // are sent; any other package type is skipped.
                SendNewFeaturePackageParams param = new SendNewFeaturePackageParams()
                {
                    SelectCom = _selectedPortName,
                    SenderAddr = senderAddr,
                    PortAddr = portAddr,
                    ScanBdAddr = scanBdAddr,
                    IsSmartMode = isSmartMode,
                    IsBroadcast = bBroadcast,

                    BeginEventHandler = new BeginPackageRequestEventHandler(BeginRequestDealing),
                    CompleteEventHandler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest),
                };
                List<PackageBase> packages = _accessorNew.NewFeaturePackageSend(param);
                foreach (var pak in packages)
                {
                    if (pak is PackageRequestWriteData)
                    {
                        this.SendRequestWritePack(pak as PackageRequestWriteData);
                    }
                }
            }

            // The listed chips get two single-byte writes, tail afterglow first and then line
            // feed, with the byte array reused between them and each moment cast to byte.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
            {
                //发送尾灭消拖
                byte[] arrayData = new byte[1];
                arrayData[0] = (byte)_scanBdProperty.TinyAfterglowMoment;
                packageWrite = TGProtocolParser.WriteScannerRT5958TinyAfterglow(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, arrayData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);

                //发送回扫
                arrayData[0] = (byte)_scanBdProperty.TinyLineFeedMoment;
                packageWrite = TGProtocolParser.WriteScannerRT5958TinyLineFeed(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendTinyMomentParams", bBroadcast, arrayData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }
            //发送5363模式下SetConfigRegisterWrite3参数mask和value值
            SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
            // The SetConfigRegisterWrite3 value is sent before its mask, then the decode
            // parameters, all through helper methods of this class using the same addressing.
            SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
            //发送解码回扫一些参数
            SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);
            //发送Killmode
            packageWrite = TGProtocolParser.SetKillMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetSetKillModeData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // The kill-mode and lock-mode bytes are read from ScannerPropertyDataProcess.Instance
            // properties rather than from _scanBdProperty directly.
            SendRequestWritePack(packageWrite);

            //发送Lockmode
            packageWrite = TGProtocolParser.SetLockMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLockMode", bBroadcast,
                    ScannerPropertyDataProcess.Instance.GetSetLockModeData,
                    new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packageWrite);
            //发送自检状态
            //根据当前工作模式进入对应自检模式
            string strWorkMode = "";
            // Only the Reserved2 write below takes this varying label. The last board in smart
            // mode gets _strSmartCompleteTag, the last board in other modes gets
            // "SetSelfTestMode_Complete", and any other board gets "SetSelfTestMode".
            if (isLastOne)
            {
                if (isSmartMode)
                {
                    strWorkMode = _strSmartCompleteTag;
                }
                else
                {
                    strWorkMode = "SetSelfTestMode_Complete";
                }
            }
            else
            {
                strWorkMode = "SetSelfTestMode";
            }

            //配置模块Reseryte1
            packageWrite = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", bBroadcast,
                ScannerPropertyDataProcess.Instance.GetReserved1_ModeData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // Reserved1 and Reserved2 mode data both go through SetSelfTestMode. Reserved1 always
            // uses the plain SetSelfTestMode label.
            SendRequestWritePack(packageWrite);

            //配置模块Reseryte2
            packageWrite = TGProtocolParser.SetSelfTestMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strWorkMode, bBroadcast,
                ScannerPropertyDataProcess.Instance.GetReserved2_ModeData,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            SendRequestWritePack(packageWrite);

            //清除半数刷新
            packageWrite = TGProtocolParser.SetHalfFreqSetMode(_selectedPortName, senderAddr, portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetHalfFreqSetMode", false,0,
              new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            // Half-frequency mode is cleared with value 0 and false in the broadcast slot, in
            // every mode.
            SendRequestWritePack(packageWrite);

            //接收卡直播模式协议
            SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);

            // In smart mode the run ends with the linear run-line generation command set to 0x00,
            // queued after the direct-mode enable.
            if (isSmartMode)
            {
                //新的不规则算法添加的新协议
                packageWrite = TGProtocolParser.SetGenLinearScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGenLinearScanBoardRunLineTable", bBroadcast, 0x00,
                new BeginPackageRequestEventHandler(BeginRequestDealing), new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                SendRequestWritePack(packageWrite);
            }

            //记录到此结束--发送计算系数的命令
            if (_isRecordNoSend)
            {
                // In recording mode the run ends by building one ScanBoardPosition with every
                // index at its type's maximum, passing it to SendRecaculateParams, and reporting
                // WriteConfigRes.Succeed. That report does not read _bWriteFailed.
                List<ScanBoardPosition> positions = new List<ScanBoardPosition>();
                ScanBoardPosition scanBoardPosition;
                scanBoardPosition.SenderIndex = byte.MaxValue;
                scanBoardPosition.PortIndex = byte.MaxValue;
                scanBoardPosition.ScanBdIndex = ushort.MaxValue;
                positions.Add(scanBoardPosition);
                SendRecaculateParams(false, positions);
                InvokeCallBack(WriteConfigRes.Succeed);
            }
        }
    }
}
