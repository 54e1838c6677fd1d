using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;

using Nova.Message.Common;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using TGDataManager = LCT.DataManager.TGDataManager;
using CommonGlobal = LCT.Global.Global.CommonGlobal;
using RSG;
using SyveTra.GigabitSystem.Assistant;
using Newtonsoft.Json;
using System.IO;
using SyveTra.GigabitSystem.ChipGroupManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        // These fields repeat the ones ScannerPropertyAccessorNew.cs declares (and initializes); kept out of the build.
#if SCANNER_PROPERTY_ACCESSOR_NEW_7_FIELDS
        /// <summary>
        /// 通讯接口
        /// </summary>
        protected SyveTra.Message.Client.ILCTServerBaseProxy _serverProxyOfNew;
        /// <summary>
        /// This chip code is excluded from the AutobyteFrequency21 write in
        /// GetFrequency21ScanCBBPackage.
        /// </summary>
        private const int CHIPID_MBS7264 = 382;//GCT MBS7624 Id
        private ScanBoardPosition _scanerPosition;
        private bool _isCabinetToolChip;
        private ChipInfoBase _chipInfo;
        private ChipSpecialICDataBase _chipSpecialICData;
        protected string _selectPortName;
        /// <summary>
        /// 记录表 for MCU2.0;
        /// </summary>
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList;
#endif

        /// <summary>
        /// This applies only to cabinet-tool chips, and any other chip gets an empty list. The
        /// listed packages have already been sent or recorded by GetWriteDataPack, so callers must
        /// not send them again. The tables go out in four groups: normal, power-on, spot-check and
        /// RB point. Each group runs in the order LatRam, DecodeRAM, RAMA, RAMB, ICReg, ParamReg,
        /// and an empty or null table is skipped.
        /// </summary>
        private List<PackageBase> GetFrequency21ScanCBBRamPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            List<PackageBase> writePack = new List<PackageBase>();
            if (_chipSpecialICData == null || !_chipSpecialICData.ChipType.IsCabinetToolChip)
            {
                return writePack;
            }
            // Without a decode-parameter extension, the decode tables are 1024 zero bytes. This
            // keeps the decode RAM writes below non-empty, so they are still sent.
            byte[] firstMutableScanRamArray = new byte[1024];
            if (accessParam.ScanBdProperty.DecodeChipParamExtendProp != null)
            {
                firstMutableScanRamArray = accessParam.ScanBdProperty.DecodeChipParamExtendProp?.GetDecodeRamTable(accessParam.ScanBdProperty);
                // The RAM table is read before IReplaceFrequency21DecodeParam runs on the same
                // property object. Keep this order if the table must reflect the state before the
                // call.
                accessParam.ScanBdProperty.DecodeChipParamExtendProp?.IReplaceFrequency21DecodeParam(accessParam.ScanBdProperty);
            }

            // The same array goes into all four decode RAM slots, so they share one buffer and a
            // change made through one slot shows in the others. If GetDecodeRamTable returns null,
            // all four decode RAM writes below are skipped.
            _chipSpecialICData.NormalDecodeRAM = firstMutableScanRamArray;
            _chipSpecialICData.PowerOnDecodeRAM = firstMutableScanRamArray;
            _chipSpecialICData.SpotCheckDecodeRAM = firstMutableScanRamArray;
            _chipSpecialICData.RBPointDecodeRAM = firstMutableScanRamArray;
            if (_chipSpecialICData.NormalLatRam?.Length > 0)
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalLatRamAddr, _chipSpecialICData.NormalLatRam,
                    "SetScanner_NormalLatRam"));
            }
            if (_chipSpecialICData.RamHeader?.Length > 0)
            {
                // The RAM header is written after the normal LatRam and before the decode tables.
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.Frequency21RAMHeaderAddr, _chipSpecialICData.RamHeader,
                    "SetScanner_RamHeader"));
            }
            // Frequency21
            if ((_chipSpecialICData.NormalDecodeRAM?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalDecodeRAMAddr, _chipSpecialICData.NormalDecodeRAM,
                    "SetScanner_NormalDecodeRAM"));

                // Frequency21 在芯片 CBB 里缓存了译码参数，需要单独发送一次
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.Frequency21RAM10Addr, _chipSpecialICData.NormalDecodeRAM,
                            "SetScanner_Frequency21RAM10000800"));
            }

            if (((_chipSpecialICData.NormalRAMA?.Length > 0)))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalRAMAAddr, _chipSpecialICData.NormalRAMA,
                    "SetScanner_NormalRAMA"));
            }

            if (((_chipSpecialICData.NormalRAMB?.Length > 0)))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalRAMBAddr, _chipSpecialICData.NormalRAMB,
                    "SetScanner_NormalRAMB"));
            }

            if ((_chipSpecialICData.NormalICReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalICRegAddr, _chipSpecialICData.NormalICReg,
                    "SetScanner_NormalICReg"));
            }
            if ((_chipSpecialICData.NormalParamReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.NormalParamRegAddr, _chipSpecialICData.NormalParamReg,
                    "SetScanner_NormalParamReg"));
            }

            // 上电参数表
            if ((_chipSpecialICData.PowerOnLatRam?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnLatRamAddr, _chipSpecialICData.PowerOnLatRam,
                    "SetScanner_PowerOnLatRam"));
            }
            if ((_chipSpecialICData.PowerOnDecodeRAM?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnDecodeRAMAddr, _chipSpecialICData.PowerOnDecodeRAM,
                    "SetScanner_PowerOnDecodeRAM"));
            }
            if ((_chipSpecialICData.PowerOnRAMA?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnRAMAAddr, _chipSpecialICData.PowerOnRAMA,
                    "SetScanner_PowerOnRAMA"));
            }
            if ((_chipSpecialICData.PowerOnRAMB?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnRAMBAddr, _chipSpecialICData.PowerOnRAMB,
                    "SetScanner_PowerOnRAMB"));
            }
            if ((_chipSpecialICData.PowerOnICReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnICRegAddr, _chipSpecialICData.PowerOnICReg,
                    "SetScanner_PowerOnICReg"));
            }
            if ((_chipSpecialICData.PowerOnParamReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.PowerOnParamRegAddr, _chipSpecialICData.PowerOnParamReg,
                    "SetScanner_PowerOnParamReg"));
            }

            // 抽点参数表
            if ((_chipSpecialICData.SpotCheckLatRam?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckLatRamAddr, _chipSpecialICData.SpotCheckLatRam,
                    "SetScanner_SpotCheckLatRam"));
            }
            if ((_chipSpecialICData.SpotCheckDecodeRAM?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckDecodeRAMAddr, _chipSpecialICData.SpotCheckDecodeRAM,
                    "SetScanner_SpotCheckDecodeRAM"));
            }
            if ((_chipSpecialICData.SpotCheckRAMA?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckRAMAAddr, _chipSpecialICData.SpotCheckRAMA,
                    "SetScanner_SpotCheckRAMA"));
            }
            if ((_chipSpecialICData.SpotCheckRAMB?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckRAMBAddr, _chipSpecialICData.SpotCheckRAMB,
                    "SetScanner_SpotCheckRAMB"));
            }
            if ((_chipSpecialICData.SpotCheckICReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckICRegAddr, _chipSpecialICData.SpotCheckICReg,
                    "SetScanner_SpotCheckICReg"));
            }
            if ((_chipSpecialICData.SpotCheckParamReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.SpotCheckParamRegAddr, _chipSpecialICData.SpotCheckParamReg,
                    "SetScanner_SpotCheckParamReg"));
            }

            // 消隐参数表
            if ((_chipSpecialICData.RBPointLatRam?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointLatRamAddr, _chipSpecialICData.RBPointLatRam,
                    "SetScanner_RBPointLatRam"));
            }
            if ((_chipSpecialICData.RBPointDecodeRAM?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointDecodeRAMAddr, _chipSpecialICData.RBPointDecodeRAM,
                    "SetScanner_RBPointDecodeRAM"));
            }
            if ((_chipSpecialICData.RBPointRAMA?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointRAMAAddr, _chipSpecialICData.RBPointRAMA,
                    "SetScanner_RBPointRAMA"));
            }
            if ((_chipSpecialICData.RBPointRAMB?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointRAMBAddr, _chipSpecialICData.RBPointRAMB,
                    "SetScanner_RBPointRAMB"));
            }
            if ((_chipSpecialICData.RBPointICReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointICRegAddr, _chipSpecialICData.RBPointICReg,
                    "SetScanner_RBPointICReg"));
            }
            if ((_chipSpecialICData.RBPointParamReg?.Length > 0))
            {
                writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.RBPointParamRegAddr, _chipSpecialICData.RBPointParamReg,
                    "SetScanner_RBPointParamReg"));
            }

            return writePack;
        }

        /// <summary>
        /// The autobyte table is written only for cabinet-tool chips other than CHIPID_MBS7264, and
        /// only when the table is non-empty. This check uses _chipInfo, while the RAM tables use
        /// _chipSpecialICData.
        /// </summary>
        private List<PackageBase> GetFrequency21ScanCBBPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            List<PackageBase> writePack = new List<PackageBase>();
            if (_chipInfo == null || !_chipInfo.ChipType.IsCabinetToolChip || _chipInfo.ChipType.ChipCode == CHIPID_MBS7264
                || accessParam.ScanBdProperty.AutobyteFrequency21 == null || accessParam.ScanBdProperty.AutobyteFrequency21.Length == 0)
            {
                return writePack;
            }
            writePack.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, TGProtocol.AddressMapping.AutobyteFrequency21Addr, accessParam.ScanBdProperty.AutobyteFrequency21,
                "SetScanner_AutobyteFrequency21Addr"));
            return writePack;
        }

        /// <summary>
        /// This does more than build the package: it also sends it at once, or records it in record
        /// mode, with no delay. The address is split into a high and a low 16-bit half. For
        /// example, 0x12345678 gives HighAddr 0x1234 and LowAddr 0x5678. Null data returns null,
        /// and nothing is sent or recorded. The send result is not returned.
        /// </summary>
        private PackageBase GetWriteDataPack(bool isRecordNoSend, ScanBoardPosition scanBd, uint registerAddress, byte[] data, string tag)
        {

            if (data == null)
            {
                return null;
            }
            PackageRequestWriteData writePack = new PackageRequestWriteData(_selectPortName,
                    254,
                    (byte)scanBd.SenderIndex,
                    Nova.Equipment.Protocol.TGProtocol.DeviceAddrType.SCAN_BOARD_ADDR,
                    (byte)scanBd.PortIndex,
                    (ushort)scanBd.ScanBdIndex,
                    (ushort)(registerAddress >> 16), (ushort)registerAddress, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag, false, data, data.Length, null, OnWriteCompleteRequest);
            SendRequestWritePack(writePack, 0, isRecordNoSend);

            return writePack;
        }

        /// <summary>
        /// In smart mode nothing is sent and null is returned. Otherwise the test mode from
        /// sendData is sent or recorded with a 25 ms delay.
        /// </summary>
        private PackageBase GetParaFreezeDataPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            if (accessParam.IsSmartMode)
            {
                return null;
            }
            TestMode testMode = sendData.TestMode;
            PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetSelfTestMode(_selectPortName,
                    (byte)scanBd.SenderIndex,
                    (byte)scanBd.PortIndex,
                    (ushort)scanBd.ScanBdIndex,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   "SetSelfTestMode",
                   false, testMode,
                   BeginRequestDealing, OnWriteCompleteRequest);
            SendRequestWritePack(writePack, 25, accessParam.IsRecordNoSend);
            OutputDebugInfo("****锁定参数表：:");
            return writePack;
        }

        private PackageBase GetsendMonitorDataSwapInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writePack = null;
            // The swap info is written only outside smart mode with IsSmartNoSend set. Otherwise
            // null is returned and nothing is sent.
            if (accessParam.IsSmartMode == false && accessParam.IsSmartNoSend == true)
            {
                writePack = TGProtocol.TGProtocolParser.WriteMonitorDataSwapInfo(_selectPortName,
                        (byte)scanBd.SenderIndex,
                        (byte)scanBd.PortIndex,
                        (ushort)scanBd.ScanBdIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SendGroupSwapInfo",
                       false,
                       accessParam.ScanBdProperty.MonitorGroupSwapEnable,
                       accessParam.ScanBdProperty.MonitorGroupSwapInfo,
                       null, OnWriteCompleteRequest);

                SendRequestWritePack(writePack, 25, accessParam.IsRecordNoSend);
                OutputDebugInfo("****发送监控卡数据组交换参数:");
            }
            return writePack;
        }

        private PackageBase GetWriteCabinetInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writePack = null;
            // This has the same mode condition as the swap info, and it also needs CabinetInfo to
            // be non-null. Otherwise null is returned.
            if (accessParam.IsSmartMode == false && accessParam.IsSmartNoSend == true && sendData.CabinetInfo != null)
            {
                byte[] cabinetInfo = sendData.CabinetInfo;
                writePack = TGProtocol.TGProtocolParser.WriteCabinetInfo(_selectPortName,
                        (byte)scanBd.SenderIndex,
                        (byte)scanBd.PortIndex,
                        (ushort)scanBd.ScanBdIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SendCabinetInfo",
                       false,
                       cabinetInfo,
                       null, OnWriteCompleteRequest);
                SendRequestWritePack(writePack, 25, accessParam.IsRecordNoSend);
                OutputDebugInfo("****发送监控卡数据组交换参数:");
            }
            return writePack;
        }

        private PackageBase GetWriteSaveCabinetInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            const int SAVE_PARAMS = 5;
            PackageRequestWriteData writePack = null;
            if (accessParam.IsSmartMode == false && accessParam.IsSmartNoSend == true)
            {
                // The save command carries a single byte with the value SAVE_PARAMS. It uses the
                // same mode condition as the cabinet info write.
                byte[] saveFlag = { SAVE_PARAMS };
                writePack = TGProtocol.TGProtocolParser.WriteSaveCabinetInfo(_selectPortName,
                        (byte)scanBd.SenderIndex,
                        (byte)scanBd.PortIndex,
                        (ushort)scanBd.ScanBdIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SaveCabinetInfo",
                       false,
                       saveFlag,
                       null, OnWriteCompleteRequest);
                SendRequestWritePack(writePack, 25, accessParam.IsRecordNoSend);
                OutputDebugInfo("****发送监控卡数据组交换参数:");
            }
            return writePack;
        }

        private bool SendRecaculateParams(bool isRecordNoSend, List<ScanBoardPosition> scanBdPositionList, ref List<PackageBase> sendPackageList)
        {
            string tag = "";
            if (sendPackageList == null)
                sendPackageList = new List<PackageBase>();

            SpecialPackageRequest spRq = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2));
            int ret;
            // In record mode the special-package start is skipped. When sending directly, a failed
            // start returns false before any recalculation package goes out. With an empty
            // position list nothing is sent, and the method still returns true.
            if (!isRecordNoSend && !_serverProxyOfNew.SendStartRequestSpecialPacke(spRq, out ret))
            {
                return false;
            }

            // 应该发送重算参数
            // 要重算的屏体范围
            for (int i = 0; i < scanBdPositionList.Count; i++)
            {
                ScanBoardPosition sdLog = scanBdPositionList[i];// 值中可能包含-1，即代替所有最大范围
                byte SS;
                byte PP;
                ushort RR;
                #region 【RR DD KK 扫描板索引处理】
                // A -1 at any level means "every index from here down". The sender is checked
                // first, so a -1 sender broadcasts to 255/255/0xFFFF whatever the port and board
                // values are. A -1 port does the same under one sender, and a -1 board does it
                // under one port.
                if (sdLog.SenderIndex == -1)
                {
                    SS = 255;
                    PP = 255;
                    RR = ushort.MaxValue;
                    // _scanerPosition is overwritten on every pass, so after the loop it holds
                    // only the last entry of the list.
                    _scanerPosition.SenderIndex = 255;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = ushort.MaxValue;
                }
                else if(sdLog.PortIndex == -1)
                {
                    SS = (byte)sdLog.SenderIndex;
                    PP = 255;
                    RR = ushort.MaxValue;
                    _scanerPosition.SenderIndex = (byte)sdLog.SenderIndex;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = ushort.MaxValue;
                } 
                else if (sdLog.ScanBdIndex == -1)
                {
                    SS = (byte)sdLog.SenderIndex;
                    PP = (byte)sdLog.PortIndex;
                    RR = ushort.MaxValue;
                    _scanerPosition.SenderIndex = (byte)sdLog.SenderIndex;
                    _scanerPosition.PortIndex = (byte)sdLog.PortIndex;
                    _scanerPosition.ScanBdIndex = 0;
                 }
                else
                {
                    SS = (byte)sdLog.SenderIndex;
                    PP = (byte)sdLog.PortIndex;
                    RR = (ushort)sdLog.ScanBdIndex;
                    _scanerPosition.SenderIndex = (byte)sdLog.SenderIndex;
                    _scanerPosition.PortIndex = (byte)sdLog.PortIndex;
                    _scanerPosition.ScanBdIndex = (ushort)sdLog.ScanBdIndex;
                }
                #endregion

                // Cabinet-tool chips get an extra one-byte zero write to the frequency
                // recalculation address before the general recalculation command. It is followed
                // by a 3000 ms delay.
                if(_isCabinetToolChip)
                {
                    // Only the last entry is tagged with the _Complete suffix, so the final
                    // package of the batch can be told apart from the others.
                    if (i == scanBdPositionList.Count - 1)
                        tag = "SetRecaculateFreParameter_Complete";
                    else
                        tag = "SetRecaculateFreParameter";
                    PackageRequestWriteData packWrite = new PackageRequestWriteData(_selectPortName,
                            254,
                            SS,
                            Nova.Equipment.Protocol.TGProtocol.DeviceAddrType.SCAN_BOARD_ADDR,
                            PP,
                            RR, // 扫描板接收卡索引
                            (ushort)(TGProtocol.AddressMapping.RecaculateFreParameterAddr >> 16),
                            (ushort)TGProtocol.AddressMapping.RecaculateFreParameterAddr,
                            0,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            tag,
                            false,
                            new byte[1],
                            1,
                            null,
                            OnWriteCompleteRequest);
                    SendRequestWritePack(packWrite, 3000, isRecordNoSend);
                }

                if (i == scanBdPositionList.Count - 1)
                    tag = "SetRecaculateParameter_Complete";
                else
                    tag = "SetRecaculateParameter";
                PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetRecaculateParameter(_selectPortName,
                    SS,
                    PP,
                     RR, // 扫描板接收卡索引
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   tag,
                   false,
                   0,
                   null, OnWriteCompleteRequest);
                // This tags the package with the same special-package id that was started above.
                writePack.Reserved2 = SpecialPackID.RECACULATE_PARAMS_ID;
                SendRequestWritePack(writePack, 2000, isRecordNoSend);
            }


            return true;
        }

        /// <summary>
        /// In record mode the package is only turned into a ScanBdRecordNoSendParams entry with its
        /// address, data and delay, and nothing goes to the device. The return value then tells
        /// whether it was recorded.
        /// </summary>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond, bool isRecordNoSend)
        {
            if (isRecordNoSend)
            {
                ScanBdRecordNoSendParams para;
                bool isOk = GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out para);
                if (isOk)
                {
                    _scanBdRdNoSendParamsList.Add(para);
                }
                return isOk;
            }
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData packageRequestWriteData = writePack as PackageRequestWriteData;
                // A data package with null Data is neither sent nor recorded.
                if (packageRequestWriteData.Data == null)
                {
                    return false;
                }
                return _serverProxyOfNew.SendRequestWriteData(packageRequestWriteData);
            }
            else
            {
                PackageRequestWriteFile writeFilePack = writePack as PackageRequestWriteFile;
                uint tempAddr = (uint)(writeFilePack.LowAddr | (writeFilePack.HighAddr << 16));
                // Accelerated sending applies only when the global flag is on and the target is
                // one of these two tables. Every other file goes through the normal file write.
                if (CommonGlobal.IsScanboardAccelerateSend)
                {
                    if (tempAddr == TGProtocol.AddressMapping.ScanBoardRunLineTableAddr ||
                       tempAddr == TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
                    {
                        return SendAcceleratedFilePackAsync(writeFilePack, tempAddr);
                    }
                }
                return _serverProxyOfNew.SendRequestWriteFile(writeFilePack);
            }
        }

        private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, out ScanBdRecordNoSendParams para)
        {
            para = new ScanBdRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            // The address is rebuilt from its halves. For example, HighAddr 0x1234 and LowAddr
            // 0x5678 give 0x12345678.
            para.ScanBdAddr = (((uint)writePack.HighAddr) << 16) + writePack.LowAddr;
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData packageRequestWriteData = writePack as PackageRequestWriteData;
                if (packageRequestWriteData.Data == null)
                {
                    return false;
                }
                // Only DataLength bytes are copied, and into a new array. The record therefore
                // keeps its own snapshot, and any bytes past DataLength are left out.
                para.ParamsData = new byte[packageRequestWriteData.DataLength];
                Array.Copy(packageRequestWriteData.Data, para.ParamsData, packageRequestWriteData.DataLength);
                return true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                PackageRequestWriteFile writeFilePack = writePack as PackageRequestWriteFile;
                try
                {
                    CustomTransform.Delay(50, 1);
                    // FileShare.ReadWrite lets the file be read even while another handle still
                    // has it open for writing. The whole file becomes the recorded parameter data.
                    using (FileStream fileStream = new FileStream(writeFilePack.FileNameWithPath,
                                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        para.ParamsData = buffer;
                        fileStream.Close();
                    }
                    return true;
                }
                catch (System.Exception ex)
                {
                    // Any failure to read the file gives false, so SendRequestWritePack records
                    // nothing for this package.
                    ex.ToString();
                    return false;
                }
            }
            // A package of neither type reports success, but ParamsData is left unset.
            return true;
        }

        #region
        /// <summary>
        /// 参数信息输出窗口调试信息
        /// </summary>
        /// <param name="info"></param>
        public void OutputDebugInfo(string info)
        {
            SystemLogCtrl.Debug(info);
        }
        #endregion

        /// <summary>
        /// This is passed as the begin-request callback for the self-test mode package and does
        /// nothing.
        /// </summary>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }
    }
}
