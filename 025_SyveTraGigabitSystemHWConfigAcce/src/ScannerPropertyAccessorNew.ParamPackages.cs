/*
 * Builds write packages that push scan-board parameters to one board and sends each package as
 * soon as it is built. Every method takes the board's sender, port and scan-board indexes from
 * ScanBoardPosition and reads its values from ScanDBAccessParams or AllScanDBSendParam. Some
 * methods build the package through a TGProtocolParser helper, some call GetWriteDataPack with a
 * 32-bit address, and others call the PackageRequestWriteData constructor with the address split
 * into high and low words. Each package goes through SendRequestWritePack with a delay and the
 * IsRecordNoSend flag, and is then returned so the caller can collect it. When the input is
 * missing, some methods return null and others return an empty list, so callers have to handle
 * both.
 */
#region using

using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// Writes LowGrayXbitClose as the low-gray setting through SetLowGrayPull. The board
        /// indexes are narrowed to byte, byte and ushort.
        /// </summary>
        private PackageBase GetLowGrayPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = null;

            writeData = TGProtocolParser.SetLowGrayPull(_selectPortName,
                (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetLowGrayPull", false, accessParam.ScanBdProperty.LowGrayXbitClose,
                BeginRequestDealing, OnWriteCompleteRequest);

            // Sends with delay 0 and passes IsRecordNoSend through unchanged. The method returns
            // the same package after sending it, so the caller holds a request that is already
            // queued.
            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }

        /// <summary>
        /// Gathers the port name, indexes, timeout and tag into one TGScanPostionInfo for the
        /// parser overloads that take it. The casts keep only the low bits, so a SenderIndex of 256
        /// would become 0; indexes are expected to fit in byte and ushort.
        /// </summary>
        private TGScanPostionInfo GetTGScanInfo(ScanBoardPosition scanBd, string tag)
        {

            return new TGScanPostionInfo()
            {
                PortName = _selectPortName,
                SenderIndex = (byte)scanBd.SenderIndex,
                PortIndex = (byte)scanBd.PortIndex,
                ScanIndex = (ushort)scanBd.ScanBdIndex,
                TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                Tag = tag
            };
        }

        /// <summary>
        /// Builds a two-byte payload in a fixed order: WhiteBrightEx first, then WhiteBright. Each
        /// value is cast to byte and keeps only its low 8 bits, so 300 would be sent as 44.
        /// </summary>
        private PackageBase GetWhiteBrightValue(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            byte[] dataAry = new byte[2];

            dataAry[0] = (byte)accessParam.ScanBdProperty.WhiteBrightEx;
            dataAry[1] = (byte)accessParam.ScanBdProperty.WhiteBright;

            PackageRequestWriteData writeData = TGProtocolParser.SetWhiteBrightValue(GetTGScanInfo(scanBd, "GetWhiteBrightValue"), false,
                    dataAry,
                   BeginRequestDealing,
                   OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);
            return writeData;
        }

        /// <summary>
        /// The whole payload comes from GetCorrectionThresholdStateArr, and this method does not
        /// check its length.
        /// </summary>
        private PackageBase GetCorrectionThresholdState(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = TGProtocolParser.SetCorrectionThresholdState(GetTGScanInfo(scanBd, "SetCorrectionThresholdState"), false,
                 accessParam.ScanBdProperty.ScanCorrectParams.GetCorrectionThresholdStateArr(),
                  BeginRequestDealing,
                 OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }

        /// <summary>
        /// Sends the AutoHotCorrectLightUpload value through SetAutoHotCorrectUpload. The port name
        /// is taken from the _selectedPortName field.
        /// </summary>
        private PackageBase GetAutoHotCorrectUpload(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = TGProtocolParser.SetAutoHotCorrectUpload(_selectedPortName,
                    (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   "SetAutoHotCorrectUpload", false,
                   accessParam.ScanBdProperty.AutoHotCorrectLightUpload,
                   BeginRequestDealing,
                   OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);
            return writeData;
        }

        /// <summary>
        /// Sends the bytes from GetHighThresholdData, tagged with the label passed to
        /// GetTGScanInfo.
        /// </summary>
        private PackageBase GetHighThreshold(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = TGProtocolParser.SetHighThreshold(GetTGScanInfo(scanBd, "SetCorrectionMulitCoef"), false,
             accessParam.ScanBdProperty.ScanCorrectParams.GetHighThresholdData(),
             BeginRequestDealing,
             OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);
            return writeData;
        }

        /// <summary>
        /// Sends the correction paint-threshold bytes that ScanCorrectParams returns, using the
        /// same build-send-return steps as the other single-package writers.
        /// </summary>
        private PackageBase GetCorrectPaintThresholdValue(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = TGProtocolParser.SetCorrectPaintThresholdValue(GetTGScanInfo(scanBd, "SetCorrectPaintThresholdValue"), false,
             accessParam.ScanBdProperty.ScanCorrectParams.GetSendCorrectionPaintThresholdArr(),
             BeginRequestDealing,
             OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);
            return writeData;
        }

        /// <summary>
        /// The payload is whatever GetLSGammatParameter returns on ScanBdProperty, sent through
        /// SetLSGammatParameter.
        /// </summary>
        private PackageBase GetLSGammatParameterPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = TGProtocolParser.SetLSGammatParameter(_selectPortName,
                    (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLSGammatParameter", false,
                    accessParam.ScanBdProperty.GetLSGammatParameter(), BeginRequestDealing, OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }

        /// <summary>
        /// Builds a three-byte payload in this order: LowPayXbitClose, LowGrayXbitOpen,
        /// LowPayXbitOpen. SetSoftSpacePull sends it under the tag "SetLowPayData".
        /// </summary>
        private PackageBase GetLowPayPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData writeData = null;

            byte[] dataAry = new byte[3];
            dataAry[0] = accessParam.ScanBdProperty.LowPayXbitClose;
            dataAry[1] = accessParam.ScanBdProperty.LowGrayXbitOpen;
            dataAry[2] = accessParam.ScanBdProperty.LowPayXbitOpen;
            writeData = TGProtocolParser.SetSoftSpacePull(_selectPortName,
                                (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                      "SetLowPayData", false, dataAry,
                                                      BeginRequestDealing,
                                                      OnWriteCompleteRequest);


            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }
        /// <summary>
        /// 组发送扫描板数据包
        /// </summary>
        /// <param name="accessParam"></param>
        /// <param name="sendData"></param>
        /// <param name="scanBd"></param>
        /// <returns></returns>
        private List<PackageBase> GetGroupScanBdDataPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // The list keeps send order, one entry per group followed by the trailing IC-number
            // package.
            List<PackageBase> returnList = new List<PackageBase>();

            List<GroupData> subGroupList = sendData.GroupDataList;

            // A null or empty group list skips the loop, but the trailing package is still sent.
            // The returned list therefore always has at least one entry.
            if (subGroupList != null && subGroupList.Count > 0)
            {
                for (int i = 0; i < subGroupList.Count; i++)
                {
                    GroupData groupData = subGroupList[i];

                    // Each group supplies its own address words and data. Data must be non-null,
                    // because its Length is passed as the length argument. These packages pass
                    // null as the begin callback and keep OnWriteCompleteRequest.
                    PackageRequestWriteData writeData = new PackageRequestWriteData(_selectPortName,

                                        254,
                                        (byte)scanBd.SenderIndex,
                                        1,
                                        (byte)scanBd.PortIndex,
                            (ushort)scanBd.ScanBdIndex,
                             groupData.AddrHigh,
                              groupData.AddrLow,
                              0,// 0为仅接收应答
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                              "SendScannerParams",
                          false,//是否根据接收的应答数据来判断
                                groupData.Data,//数据
                                groupData.Data.Length,//长度
                               null,
                              OnWriteCompleteRequest);
                    // Logs once for every group package that is sent.
                    OutputDebugInfo("设置SendScannerParams");
                    SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);
                    returnList.Add(writeData);
                }
            }
            // The constant splits into two address words. 0x02000105 >> 16 gives high word 0x0200,
            // and the ushort cast keeps low word 0x0105.
            int highBright_LowPaly = 0x02000105;
            ushort addrHigh = (ushort)(highBright_LowPaly >> 16);
            ushort addrLow = (ushort)highBright_LowPaly;
            // The payload is the single ICNumber byte.
            byte[] aryStatus = new byte[] { accessParam.ScanBdProperty.ICNumber };
            // Unlike the per-group packages, this one passes BeginRequestDealing as its begin
            // callback.
            PackageRequestWriteData writeData1 = new PackageRequestWriteData(_selectPortName,

                                        254,
                                        (byte)scanBd.SenderIndex,
                                        1,
                                        (byte)scanBd.PortIndex,
                            (ushort)scanBd.ScanBdIndex,
                             addrHigh,
                              addrLow,
                              0,// 0为仅接收应答
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                              "SendScannerParams4",
                          false,//是否根据接收的应答数据来判断
                                aryStatus,//数据
                                aryStatus.Length,//长度
                               BeginRequestDealing,
                              OnWriteCompleteRequest);
            OutputDebugInfo("设置SendScannerParams");
            SendRequestWritePack(writeData1, 0, accessParam.IsRecordNoSend);
            returnList.Add(writeData1);

            return returnList;
        }

        #region 特有功能（调色模式，5959的持芯片相关的、DDP 1旁除波长）
        /// <summary>
        /// Builds a three-byte version payload from StandardLedModuleProp and writes it to one
        /// fixed address.
        /// </summary>
        private PackageBase GetChipVersionPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            byte data = accessParam.ScanBdProperty.StandardLedModuleProp.MainVersion;
            byte B = accessParam.ScanBdProperty.StandardLedModuleProp.BVersion;
            byte C = accessParam.ScanBdProperty.StandardLedModuleProp.CVersion;

            byte[] dataAry = new byte[3];

            // Keeps the low nibble of MainVersion and sets the high nibble to 5. For example,
            // MainVersion 0x23 becomes 0x53 and 0x0A becomes 0x5A.
            dataAry[0] = (byte)((data & 0xF) | 0x50);
            dataAry[1] = B;
            dataAry[2] = C;

            // GetWriteDataPack takes the full 32-bit address directly and passes an empty tag
            // here.
            return GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, 0x06000387u, dataAry, "");
        }

        private List<PackageBase> GetGroupRegGoupsPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Returns null, not an empty list, when sendData or RegGoups is null or empty.
            if (sendData == null || sendData.RegGoups == null || sendData.RegGoups.Length == 0)
            {
                return null;
            }

            // Sends all register groups in one package through Set5359RegAddress, so the returned
            // list holds exactly one entry.
            PackageRequestWriteData writeData = TGProtocolParser.Set5359RegAddress(_selectPortName,
            (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRegGoupsPackage", false, sendData.RegGoups,
            BeginRequestDealing, OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            List<PackageBase> returnList = new List<PackageBase>();

            returnList.Add(writeData);

            return returnList;
        }

        private List<PackageBase> GetChipAutoRefreshPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Any null link in the chain accessParam, ScanBdProperty,
            // ChipAutoAdjustRefreshRateParam gives null.
            if (accessParam == null || accessParam.ScanBdProperty == null || accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam == null)
            {
                return null;
            }

            byte[] dataAry;
            // This default address is always replaced inside the interface branch, because every
            // other path returns null before the package is built.
            uint address = 0x2D000000u;

            List<PackageBase> returnList = new List<PackageBase>();

            // Only an IChipAutoAdjustRefreshRateConfig supplies both the payload bytes and the
            // target address. Any other parameter type returns null.
            if (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
            {
                dataAry = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).GetAutoAdjustParamBytes();
                address = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress;

                // A null or empty payload gives null, so no package is ever built with zero
                // length.
                if (dataAry == null || dataAry.Length == 0)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // Splits the config's 32-bit address into high (address >> 16) and low (the cast)
            // words. For example, 0x2D000000 gives 0x2D00 and 0x0000.
            PackageRequestWriteData writeData = new PackageRequestWriteData(_selectPortName,
                254,
                (byte)scanBd.SenderIndex,
                1,
                (byte)scanBd.PortIndex,
                (ushort)scanBd.ScanBdIndex,
                (ushort)(address >> 16),
                (ushort)address,
                0,// 0为仅接收应答
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendChipAutoRefreshData",
                false,//是否根据接收的应答数据来判断
                dataAry,//数据
                dataAry.Length,//长度
                null,
                OnWriteCompleteRequest);

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            returnList.Add(writeData);

            return returnList;
        }
        /// <summary>
        /// Sends chip scan-parameter register commands, one package per command, each with its own
        /// delay.
        /// </summary>
        private List<PackageBase> GetScanParamSendPackageList(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Returns null when there is no chip property to read commands from.
            if (accessParam == null || accessParam.ScanBdProperty == null || accessParam.ScanBdProperty.ChipPropey == null)
            {
                return null;
            }

            List<ScanParamRegisterSendCmd> outputList = new List<ScanParamRegisterSendCmd>();

            // Chip types that implement ILSChipParamRegistor supply their own list first. The
            // common list is then appended, so chip-specific registers are written before common
            // ones.
            if (accessParam.ScanBdProperty.ChipPropey is ILSChipParamRegistor)
            {
                outputList = (accessParam.ScanBdProperty.ChipPropey as ILSChipParamRegistor).GetScanParamPackageList();
            }
            // The common list is read from ChipPropey whatever its type. A null or empty result
            // adds nothing.
            List<ScanParamRegisterSendCmd> commondPackage = accessParam.ScanBdProperty.ChipPropey.GetScanParamSendPackageList();
            if (commondPackage != null && commondPackage.Count > 0)
            {
                foreach (var item in commondPackage)
                {
                    outputList.Add(item);
                }
            }

            // With no commands at all, the method returns null instead of an empty list.
            if (outputList == null || outputList.Count == 0)
            {
                return null;
            }

            List<PackageBase> returnList = new List<PackageBase>();

            for (int i = 0; i < outputList.Count; i++)
            {
                PackageRequestWriteData writeData = new PackageRequestWriteData(_selectPortName,

                       254,
                       (byte)scanBd.SenderIndex,
                       1,
                       (byte)scanBd.PortIndex,
                       (ushort)scanBd.ScanBdIndex,
                       outputList[i].Address.HightAddress,
                       outputList[i].Address.LowAddress,
                       0,// 0为仅接收应答
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SendScannerDecodeParams",
                      false,//是否根据接收的应答数据来判断
                      outputList[i].ScanParamDataBytes,//数据
                      outputList[i].ScanParamDataBytes.Length,//长度
                      null,
                       OnWriteCompleteRequest);

                // Unlike the other writers, this passes each command's DelayTimeMilllSecond as the
                // send delay, in place of 0.
                SendRequestWritePack(writeData, outputList[i].DelayTimeMilllSecond, accessParam.IsRecordNoSend);

                returnList.Add(writeData);
            }
            return returnList;
        }


        /// <summary>
        /// Writes each decode-chip parameter as a separate package at its own address, in list
        /// order, with delay 0.
        /// </summary>
        private List<PackageBase> GetDecodeChipParamPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Returns null when sendData is null or DecodeChipParam is null or empty.
            if (sendData == null || sendData.DecodeChipParam == null || sendData.DecodeChipParam.Count == 0)
            {
                return null;
            }

            List<PackageBase> returnList = new List<PackageBase>();

            for (int i = 0; i < sendData.DecodeChipParam.Count; i++)
            {
                // Every entry needs a non-null ScanParamDataBytes, because its Length is read for
                // the length argument.
                PackageRequestWriteData writeData = new PackageRequestWriteData(_selectPortName,

                       254,
                       (byte)scanBd.SenderIndex,
                       1,
                       (byte)scanBd.PortIndex,
                       (ushort)scanBd.ScanBdIndex,
                       sendData.DecodeChipParam[i].Address.HightAddress,
                       sendData.DecodeChipParam[i].Address.LowAddress,
                       0,// 0为仅接收应答
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SendScannerDecodeParams",
                      false,//是否根据接收的应答数据来判断
                      sendData.DecodeChipParam[i].ScanParamDataBytes,//数据
                       sendData.DecodeChipParam[i].ScanParamDataBytes.Length,//长度
                      null,
                       OnWriteCompleteRequest);

                SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

                returnList.Add(writeData);
            }

            return returnList;
        }
        #endregion

        #region 智能设置( 0: 可编辑  1: 只读;)

        /// <summary>
        /// sendData is not checked for null here; SmartSetMode is read from it directly.
        /// </summary>
        private PackageBase GetSmartSetModePackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // The mode byte is sent unchanged and also logged, which helps match a sent package to
            // its log line.
            byte pluginSmartSetMode = sendData.SmartSetMode;

            PackageRequestWriteData writeData = TGProtocolParser.SetSmartSetMode(_selectPortName,
                (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSmartSetMode", false, pluginSmartSetMode, BeginRequestDealing, OnWriteCompleteRequest);

            OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + pluginSmartSetMode.ToString());

            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }

        #endregion

        //解决“卡下多屏，行插值屏的刷新率问题”
        private PackageBase GetAutoRefreshRatePackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Returns null when there is no refresh-rate payload. An empty array still passes this
            // check and is sent.
            if (sendData.AutoRefreshRate == null)
            {
                return null;
            }

            // The array is passed to SetScanner_AutoRefreshRate as it is; this method neither
            // copies nor checks its length.
            byte[] autoRefreshRate = sendData.AutoRefreshRate;

            PackageRequestWriteData writeData = TGProtocolParser.SetScanner_AutoRefreshRate(_selectPortName,
            (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_AutoRefreshRate", false,
            autoRefreshRate, BeginRequestDealing, OnWriteCompleteRequest);
            SendRequestWritePack(writeData, 0, accessParam.IsRecordNoSend);

            return writeData;
        }

        //求解21帧率计算参数
        private List<PackageBase> GetFrequency21ParamClearPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            // Returns an empty list, not null, whenever nothing is sent.
            List<PackageBase> returnList = new List<PackageBase>();

            // Only cabinet-tool chip types get this clear write. A null _chipInfo skips it as
            // well.
            if (_chipInfo == null || !_chipInfo.ChipType.IsCabinetToolChip)
            {
                return returnList;
            }

            // Writes the single byte 3 to RecaculateFreParameterAddr through GetWriteDataPack.
            returnList.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, AddressMapping.RecaculateFreParameterAddr, new byte[] { 3 }, "SetScanner_Frequency21ParamClear"));

            return returnList;
        }
        private List<PackageBase> GetFrequency21ParamPackage(ScanDBAccessParams accessParam, ScanBoardPosition scanBd)
        {
            // Same empty-list rule as the clear method above.
            List<PackageBase> returnList = new List<PackageBase>();

            // Skips the write unless the chip is a cabinet-tool chip and Frequency21Param has at
            // least one byte.
            if (_chipInfo == null || !_chipInfo.ChipType.IsCabinetToolChip || accessParam.ScanBdProperty.Frequency21Param == null || accessParam.ScanBdProperty.Frequency21Param.Length == 0)
            {
                return returnList;
            }

            // Writes the whole Frequency21Param array to Frequency21ParamAddr in one package.
            returnList.Add(GetWriteDataPack(accessParam.IsRecordNoSend, scanBd, AddressMapping.Frequency21ParamAddr, accessParam.ScanBdProperty.Frequency21Param, "SetScanner_Frequency21Param"));

            return returnList;
        }
    }
}
