/*
 * Reads the full parameter set of one scan board through ApplicationService: one board is
 * addressed by a sender, port and board index, and the replies fill a single ScanBoardProperty
 * that the class owns. ReadScanBdInfo drives the work in two stages. ReadScanBd200ParasInfo first
 * parses the base parameter table into that shared property. ReadOtherParametersFromScanBoardGroup
 * then issues a fixed sequence of further reads, and the chip type, decode type and cabinet mode
 * found in the base table decide which of them run. Each helper reports failure by setting the
 * shared result code and language key and returning false, and the first failure ends the whole
 * read. Later steps use values that earlier steps wrote, so the order of the steps matters.
 */
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataExtendProperty;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9935Caculater;
using Nova.Lct.Framework.Common.LSChipBase.Common;
using SyveTra.GigabitSystem.ChipDataExtendProperty.Decode;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.LS9930Caculater;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 扫描板参数读取类
    /// </summary>
    public class ScannerPropertyReaderNew
    {
        #region Member
        /// <summary>
        /// 软件系统类型(LCT与LCT8000S互锁)
        /// </summary>
        private readonly Lct.Framework.Common.SoftwareSystemType _systemType = (SoftwareSystemType)0;

        /// <summary>
        /// 通讯类型：串口或网口
        /// </summary>
        private readonly string _selectedPortName = string.Empty;

        /// <summary>
        /// 扫描板组所有设置信息集合
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 扫描板所在位置
        /// </summary>
        private ScanBoardPosition _pos;
        /// <summary>
        /// 扫描板所在位置
        /// </summary>
        public ScanBoardPosition Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }


        /// <summary>
        /// Feature flags for the board, read only through IsSupport. A key that is missing or set
        /// to false counts as unsupported, and so does an empty or null dictionary. At present only
        /// the new-gamma readback step consults these flags.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        /// <summary>
        /// 接收卡功能支持集合
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            get { return _scannerFunctionDic; }
            set { _scannerFunctionDic = value; }
        }

        /// <summary>
        /// 当前箱体对应的GammaAddrInfo集合
        /// </summary>
        public List<GammaAddrInfo> GammaAddrInfoList { get; set; }


        #region XML保存节点信息
        /// <summary>
        /// 读取扫描板属性参数
        /// </summary>
        private const string STR_TAG_ReadScannerParameters = "ReadScannerParameters";
        /// <summary>
        /// Each tag constant is passed as the tag argument of CommonReceiveCommand, so it only
        /// labels that request. The value of a tag does not change which address is read or how
        /// many bytes.
        /// </summary>
        private const string STR_TAG_SpecialRegister = "SpecialRegister";
        private const string STR_TAG_ReadScannerParametersSc9960Special = "ReadScannerParametersSc9960Special";
        private const string STR_TAG_ReadScannerParametersSc9918Special = "ReadScannerParametersSc9918Special";
        private const string STR_TAG_ReadModuleRunLine = "ReadModuleRunLine";
        private const string STR_TAG_ReadScanBoardRunLineTable = "ReadScanBoardRunLineTable";
        private const string STR_TAG_ReadRedGammaTable = "ReadRedGammaTable";
        private const string STR_TAG_ReadGreenGammaTable = "ReadGreenGammaTable";
        private const string STR_TAG_ReadBlueGammaTable = "ReadBlueGammaTable";
        private const string STR_TAG_ReadOETable = "ReadOETable";
        private const string STR_TAG_ReadLightPlankFlashTopology = "ReadLightPlankFlashTopology";
        private const string STR_TAG_ReadIrCabinetConfig = "ReadIrCabinetConfig";
        private const string STR_TAG_ReadGW6808FromRamB = "ReadGW6808FromRamB";
        private const string STR_TAG_ReadDoubleLock = "STR_TAG_ReadDoubleLock";
        private const string STR_TAG_ReadModuleScanSequence = "ReadModuleScanSequence";
        private const string STR_TAG_ReadBlankOptimizationLevel = "ReadBlankOptimizationLevel";

        /// <summary>
        /// These tags label reads whose address and length come from the chip or decode extension
        /// objects through their interfaces, not from fixed protocol constants.
        /// </summary>
        private const string STR_TAG_ISpecialRegister = "ISpecialRegister";
        private const string STR_TAG_IDecodeChipSpecialRegister = "IDecodeChipSpecialRegister";
        private const string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";
        private const string STR_TAG_IChipAutoAdjustRefreshRateParam = "IChipAutoAdjustRefreshRateParam";
        #endregion
        #endregion

        #region Ctor
        /// <summary>
        /// The system type and port name are stored once and reused in every command this instance
        /// sends. The target board is not set here: it comes from Pos, which must be assigned
        /// before any read.
        /// </summary>
        public ScannerPropertyReaderNew(SoftwareSystemType systemType, string selectedPortName)
        {
            _systemType = systemType;
            _selectedPortName = selectedPortName;
            // The empty property object is filled by ReadScanBd200ParasInfo through CopyTo and
            // then changed in place by every later step. The same instance is returned to callers
            // as GetDataObject.
            _scanBdProperty = new ScanBoardProperty();
        }
        #endregion

        #region Method
        /// <summary>
        /// Runs the base-table read and then the secondary reads. When the base read fails, its
        /// result is returned unchanged and nothing else is sent to the board.
        /// </summary>
        public ResultData ReadScanBdInfo(object[] a)
        {
            // The chip-specific steps that follow decide what to do from the DriverChipType and
            // extension objects this call leaves in _scanBdProperty, so this call must come first.
            ResultData result = ReadScanBd200ParasInfo(a);
            // 读取参数未成功，直接返回
            if (result.ReplyPackageResult != ReplyPackageResult.READ_PARAMETER_SUCCESS_0)
            {
                return result;
            }
            // The secondary read returns its own ResultData. On success that result carries the
            // same _scanBdProperty instance that the base read returned.
            return ReadOtherParametersFromScanBoardGroup();
        }

        /// <summary>
        /// 读取屏显示接收卡参数信息。
        /// </summary>
        /// <param name="a">[0]senderAddr,[1]portAddr,[2]scanBdAddr</param>
        /// <returns></returns>
        public ResultData ReadScanBd200ParasInfo(object[] a)
        {
            // Every path returns a ResultData, and any exception becomes READ_PARAMETER_ERROR_1
            // with the "ReadScannerError" key. GetDataObject is non-null only when both the fetch
            // and the parse succeed.
            try
            {
                // The result starts out as success. It changes only when the reply is null or
                // cannot be parsed.
                var result = ReplyPackageResult.READ_PARAMETER_SUCCESS_0;

                string resultMsgLanguageKey = "ReadScannerSuccessful";
                string tag = STR_TAG_ReadScannerParameters;
                // Narrowing casts in C#'s default unchecked context keep only the low bits. For
                // example, a SenderIndex of 300 becomes 44, because 300 − 256 = 44, and a
                // ScanBdIndex of 70000 becomes 4464.
                byte senderAddr = (byte)_pos.SenderIndex;
                byte portAddr = (byte)_pos.PortIndex;
                ushort scanBdAddr = (ushort)_pos.ScanBdIndex;
                // Reads up to MAX_PARAMETER_TABLE_LEN bytes starting at address 0x02000000 as a
                // package. A null reply is treated as a failed read.
                var bytArDataPacket = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                    DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                    0x02000000, CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT,
                    tag, MaxValueInfo.MAX_PARAMETER_TABLE_LEN);
                // With a null reply, the code skips the parse and falls through to the common
                // failure return below. _scanBdProperty is left exactly as it was.
                if (bytArDataPacket == null)
                {
                    result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                    resultMsgLanguageKey = "ReadScannerError";
                }
                else
                {
                    // Parsing goes into a new object first. A reply that fails to parse therefore
                    // never overwrites the state held in _scanBdProperty.
                    ScanBoardProperty sbProperty = new ScanBoardProperty();

                    // FromArray returning false leaves sbProperty discarded and sends the result
                    // down the failure path.
                    if (!sbProperty.FromArray(bytArDataPacket))
                    {
                        result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                        resultMsgLanguageKey = "ReadScannerError";
                    }
                    else
                    {
                        // 处理新接收卡芯片解析特殊偏移的情况
                        if (sbProperty.ChipPropey != null && sbProperty.ChipPropey.IsUseNewModule)
                        {
                            // The chip extension parses the same raw buffer a second time, using
                            // its own offsets, and writes back into sbProperty through ref. This
                            // runs only when the extension says it uses the new module layout.
                            sbProperty.ChipPropey.FromArray(bytArDataPacket, ref sbProperty);
                        }

                        // The decode-chip extension gets the same second pass, and only when it
                        // reports the new decode type. Both passes run after the general parse, so
                        // they can overwrite fields that the general parse set.
                        if (sbProperty.DecodeChipParamExtendProp != null &&
                            sbProperty.DecodeChipParamExtendProp.IsNewDecodeType)
                        {
                            sbProperty.DecodeChipParamExtendProp.FromArray(bytArDataPacket, ref sbProperty);
                        }

                        // The parsed values are copied into the long-lived property rather than
                        // swapping references. Any caller that already holds _scanBdProperty sees
                        // the update.
                        sbProperty.CopyTo(_scanBdProperty);
                        // Success hands back the shared _scanBdProperty, not sbProperty. Every
                        // later secondary read changes this same object.
                        return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = _scanBdProperty
                            };
                    }
                }
                // Reached only through the null-reply or parse-failure branches. The result there
                // is always READ_PARAMETER_ERROR_1 with the "ReadScannerError" key.
                return new ResultData()
                    {
                        ReplyPackageResult = result,
                        ResultMsg = result.ToString(),
                        ResultMsgLanguageKey = resultMsgLanguageKey,
                        GetDataObject = null
                    };
            }
            catch (Exception e)
            {
                // The exception is logged with a fixed message and then converted into an error
                // result instead of being thrown again.
                Log.LogError("ScannerPropertyReader : 读取接收卡02000000地址空间出现异常!");
                Log.LogException(e);
                return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.READ_PARAMETER_ERROR_1,
                        ResultMsg = ReplyPackageResult.READ_PARAMETER_ERROR_1.ToString(),
                        ResultMsgLanguageKey = "ReadScannerError",
                        GetDataObject = null
                    };
            }
        }

        /// <summary>
        /// Runs about twenty reads in a fixed order against the board named by Pos and changes
        /// _scanBdProperty in place. It assumes ReadScanBd200ParasInfo has already filled
        /// StandardLedModuleProp and the extension objects, because nearly every branch reads them.
        /// </summary>
        public ResultData ReadOtherParametersFromScanBoardGroup()
        {
            // The board address is worked out once here and passed to every helper, so the whole
            // sequence talks to the same board even if Pos changes on another thread part-way
            // through.
            byte senderAddr = (byte)_pos.SenderIndex;
            byte portAddr = (byte)_pos.PortIndex;
            ushort scanBdAddr = (ushort)_pos.ScanBdIndex;
            try
            {
                // result and resultMsgLanguageKey are passed by ref to each helper. A helper
                // overwrites them only on failure, so after a full run they still hold the success
                // values.
                var result = ReplyPackageResult.READ_PARAMETER_SUCCESS_0;
                string resultMsgLanguageKey = "ReadScannerSuccessful";
                // At most one of the five chip-specific reads runs. The checks are an else-if
                // chain, and the specific driver chip types are tested before the interface checks
                // on ChipPropey.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    if (!Read2200RegValueAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        // Returning with a null GetDataObject tells the caller the read failed.
                        // Values that earlier steps already wrote into _scanBdProperty are not
                        // rolled back.
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    if (!Read5359RegAddressAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    if (!ReadGW6808ConfigFromRamBAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }
                else if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
                {
                    // This branch is reached only when the driver chip is none of the three types
                    // tested above and ChipPropey implements ISpecialGroupRegistor.
                    if (!ReadSpecialRegistorAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }
                else if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
                {
                    // This branch is taken only when the ISpecialGroupRegistor test above has
                    // failed, so an extension that implements both interfaces reads only its
                    // special group.
                    if (!ReadPMDataRegisterAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }

                // The decode-chip register read does not depend on the driver-chip chain above. It
                // runs whenever the decode extension implements IDecodeChipSpecialRegistor.
                if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                {
                    if (!ReadDecodeChipRegistorDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }

                // The infrared cabinet read must come before the module scan-sequence read. It
                // sets ScanSequenceAdjustEn and NewScanABCDCode, and the scan-sequence step checks
                // that flag to decide whether to keep those values or compute new ones.
                if (!ReadIrCabinetConfigAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                }

                /************ 线性校正 ************/

                if (!ReadModuleRunLineAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // A failed module run-line read stops the sequence before the scan order,
                    // gamma tables or any later data are fetched.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }
                // 读取单模组的扫描序信息，要用来跟行序表比对
                if (!ReadModuleScanSequenceAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The scan-sequence read must succeed even when its data goes unused. That
                    // happens when the infrared step has already set ScanSequenceAdjustEn.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ 闪光灯屏拓扑 ************/
                if (!ReadLightPlankFlashTopologyAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // A topology read failure ends the sequence here. The FlashWriteSpeed that was
                    // in place before this call stays in the property.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ 低灰开关&亮度调节 ************/
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                    if (!ReadBlankOptimizationLevelAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        // This check belongs to the single if statement above, which has no
                        // braces. The blank-optimization read therefore happens only for the seven
                        // listed driver chips, and a failure returns from the whole method.
                        return new ResultData()
                                {
                                    ReplyPackageResult = result,
                                    ResultMsg = result.ToString(),
                                    ResultMsgLanguageKey = resultMsgLanguageKey,
                                    GetDataObject = null
                                };
                    }
                /************ 红 GAMMA ************/
                if (!ReadRedGammaTableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The red table is stored in RedGammaTable. The LS99xx post-processing later
                    // copies it into the chip data, so this read must come before the PM-data
                    // step.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ 绿 GAMMA ************/
                _scanBdProperty.GreenGammaTable = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.FILE, _selectedPortName,
                    DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                    (int)TGProtocol.AddressMapping.GreenGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    STR_TAG_ReadGreenGammaTable, TGProtocol.AddressMapping.GreenGammaTableOccupancy, ConstValue.TEMP_GREEN_GAMMA_FILE);

                /************ 蓝 GAMMA ************/
                _scanBdProperty.BlueGammaTable = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.FILE, _selectedPortName,
                    DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                    (int)TGProtocol.AddressMapping.BlueGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    STR_TAG_ReadBlueGammaTable, TGProtocol.AddressMapping.BlueGammaTableOccupancy, ConstValue.TEMP_BLUE_GAMMA_FILE);
                // Both the green and the blue table are requested before either is checked, so a
                // failed green read still causes a blue request. Either table being null fails the
                // whole read.
                if (_scanBdProperty.GreenGammaTable == null || _scanBdProperty.BlueGammaTable == null)
                {
                    result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                    resultMsgLanguageKey = "ReadScannerError";
                    // result is set here, inside this method, because the green and blue reads are
                    // inline calls and not helpers that set it through ref.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }
                /************ OE 校正表 ************/
                if (!ReadOETableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The OE table is read as a file transfer to a temporary file, like the gamma
                    // tables. A null reply fails the read.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ 扫描板线性校正 ************/
                if (!ReadScanBoardRunLineTableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The board-level run-line table goes into _scanBdProperty.PointTableData.
                    // That is a different field from the module-level
                    // StandardLedModuleProp.PointTableData set earlier.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }
                /************ double lock 扫描间隔锁定 ************/
                if (!ReadScanBoardDoubleLockAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The double-lock word is split into mode, position and phase inside the
                    // helper. Only a null reply fails the read.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }
                /************ 行消隐 ************/
                if (!ReadScanBoardDelayTimeAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The delay value is kept only for the ICN2038S extension. For other chips the
                    // read must still succeed, but its value is thrown away.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }
                /************ 各点通道交换 ************/
                if (!ReadMonitorDataSwapInfoAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // A failure here stops the sequence before the single-byte write below is
                    // sent.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ 闪光屏柜体识别 ************/
                var isFlashScreenSuccess = ApplicationService.Instance().CommonSendCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                                    DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                                    (int)TGProtocol.AddressMapping.FlashCabinetAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    "SetCabinetInfo", false, new byte[] { 0XA5 });
                // A single 0xA5 byte is written to FlashCabinetAddr, and the sequence continues
                // only if the send succeeds. The cabinet information read comes only after this
                // write.
                if (!isFlashScreenSuccess)
                {
                    result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                    resultMsgLanguageKey = "ReadScannerError";
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                // This step cannot fail the sequence. A null reply leaves a default
                // CabinetInfomation in the property instead of an error.
                ReadCabinetInfoAndHandleIt(senderAddr, portAddr, scanBdAddr);

                /************ 芯片通道屏蔽参数 ************/
                if (!ReadScannerChipChannelAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The chip channel read returns true without touching the board when channel
                    // masking is disabled or the channel count is zero.
                    return new ResultData()
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = null
                            };
                }

                /************ LS9918芯片参数 ************/
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    // The six LS99xx chips read PM data and may post-process it. Because this is
                    // an if/else-if, the auto-refresh-rate read is skipped for these chips even if
                    // they have that parameter object.
                    if (!ReadPmDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }

                }
                else if (_scanBdProperty.ChipAutoAdjustRefreshRateParam != null
                    && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                {
                    // Runs only for non-LS99xx chips whose ChipAutoAdjustRefreshRateParam
                    // implements IChipAutoAdjustRefreshRateConfig. The is test already excludes
                    // null.
                    if (!ReadChipAutoAdjustRefreshRateDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }

                /************ 64组寻址回读 ************/
                if (_scanBdProperty.Is64DataGroup)
                {
                    // The 64-group read fills the upper part of GroupSwapInfo from offset 32
                    // onward, so GroupSwapInfo must already be long enough.
                    if (!ReadCabinetData64GroupOutputInfo(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }
                /************ 新gamma回读 ************/
                if (IsSupport(ScannerFunctionListEnum.SETTING_GAMMATABLE_NEW) && (_scanBdProperty.GammaValue == (int)TGProtocol.DataFlag_Value.BIN_FILE_GAMMATBL_20BIT || _scanBdProperty.GammaValue == (int)TGProtocol.DataFlag_Value.BIN_FILE_GAMMATBL_22BIT))
                {
                    // VedioMode packs two fields into one value. The low nibble selects the video
                    // source mode and the next bits select the gamma state. For example, 0x12
                    // gives source mode 2 and gamma state 1. The address lookup needs
                    // GammaAddrInfoList to be set.
                    GetReadGammaAddr((VideoSourceMode)(_scanBdProperty.VedioMode & 0x0F),
                        (GammaState)(_scanBdProperty.VedioMode >> 4), _scanBdProperty.Enable22BitModel, out int readGammaAddr, out int gammaTableLength);
                    // When no entry matched, both the address and the length are 0. The read then
                    // asks for zero bytes at address 0, and NewGammaTable becomes an empty array
                    // if a reply arrives.
                    if (!ReadCustomGammaNew(senderAddr, portAddr, scanBdAddr, readGammaAddr, gammaTableLength, ref result, ref resultMsgLanguageKey))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = null
                        };
                    }
                }

                // Success returns the shared property, now carrying every secondary table that was
                // read.
                return new ResultData()
                        {
                            ReplyPackageResult = result,
                            ResultMsg = result.ToString(),
                            ResultMsgLanguageKey = resultMsgLanguageKey,
                            GetDataObject = _scanBdProperty
                        };
            }
            catch (Exception e)
            {
                // The logged text is the same as in the base read, so the log alone does not show
                // which of the two stages threw.
                Log.LogError("ScannerPropertyReader : 读取接收卡02000000地址空间出现异常!");
                Log.LogException(e);
                return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.READ_PARAMETER_ERROR_1,
                            ResultMsg = ReplyPackageResult.READ_PARAMETER_ERROR_1.ToString(),
                            ResultMsgLanguageKey = "ReadScannerError",
                            GetDataObject = null
                        };
            }
        }

        /// <summary>
        /// Chooses the readback address and length for the new-format gamma table from
        /// GammaAddrInfoList by scanning it in order, and the first qualifying entry wins.
        /// </summary>
        private void GetReadGammaAddr(VideoSourceMode videoSourceMode, GammaState gammaState, bool switch22bit, out int gammaAddr, out int gammaTableLength)
        {
            // Both outputs start at 0, and that is what the method returns when no entry
            // qualifies.
            gammaAddr = 0;
            gammaTableLength = 0;
            // GammaAddrInfoList is enumerated directly, so it must be assigned before this method
            // is called.
            foreach (GammaAddrInfo item in GammaAddrInfoList)
            {
                if (videoSourceMode == item.SourceMode)
                {
                    // In the SOURCEMODE gamma state, an entry must match both the source mode and
                    // the 22-bit switch. In any other state, the first entry with a matching
                    // source mode is used and the switch is ignored.
                    if (gammaState == GammaState.SOURCEMODE)
                    {
                        if (switch22bit == item.Switch22bit)
                        {
                            gammaAddr = item.GammaAddr;
                            gammaTableLength = item.GammaTableLength;
                            break;
                        }
                    }
                    else
                    {
                        gammaAddr = item.GammaAddr;
                        gammaTableLength = item.GammaTableLength;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A feature counts as supported only when the dictionary exists, is not empty, contains
        /// the key and maps it to true.
        /// </summary>
        private bool IsSupport(ScannerFunctionListEnum scannerFunctionListEnum)
        {
            // The null and count checks come first, so a null dictionary returns false instead of
            // throwing.
            return _scannerFunctionDic != null && _scannerFunctionDic.Count != 0 && _scannerFunctionDic.ContainsKey(scannerFunctionListEnum) && _scannerFunctionDic[scannerFunctionListEnum];
        }

        /// <summary>
        /// 继电器ON/继电器OFF状态回读
        /// </summary>
        /// <returns></returns>
        private bool Read2200RegValueAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads the ICND2200 configuration register block as a package, with a length equal to
            // the protocol's register occupancy for that chip.
            byte[] regValues = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.WriteConfigRegisterAddrFor2200,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "Read2200RegValue", TGProtocol.AddressMapping.WriteConfigRegisterOccupancyFor2200);
            // On a null reply the register list on the extension is left unchanged.
            if (regValues == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            ((Chip2200ExtendProperty)_scanBdProperty.ChipPropey).RegisterList = regValues;
            // The direct cast above expects ChipPropey to be a Chip2200ExtendProperty whenever the
            // driver chip is ICND2200. Any other type throws, and the caller's catch turns that
            // into an error result.
            return true;
        }

        /// <summary>
        /// 特殊寄存器回读(清数据锁存 刷新频率 3.8k)
        /// </summary>
        /// <returns></returns>
        private bool Read5359RegAddressAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // A fixed 54-byte block is read from the MBI5359 register address.
            byte[] regValues = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr, (int)TGProtocol.AddressMapping.Register5359Addres,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_SpecialRegister, 54);
            if (regValues == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // The config object is given the extension, through an as cast that gives null if the
            // type differs, and the board property. FromBytes then decodes the register bytes into
            // both.
            ChipMBI5359RegistorConfig registor = new ChipMBI5359RegistorConfig(
                   _scanBdProperty.ChipPropey as Chip5359RGBExtendProperty, _scanBdProperty);
            registor.FromBytes(regValues);
            #region 将配置读取到的GraphData.ScanBoard结构体
            // The decoded values are copied back in two steps: board-level fields into
            // _scanBdProperty and chip-level fields into ChipPropey. This keeps the same object
            // references that callers hold.
            registor.ScanBdPrpperty.CopyTo(_scanBdProperty);
            // 扩展属性里面的赋值
            registor.ExtendProperty.CopyTo(_scanBdProperty.ChipPropey);
            #endregion
            return true;
        }

        /// <summary>
        /// 读取GW6808配置
        /// </summary>
        private bool ReadGW6808ConfigFromRamBAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads 32 bytes from the multi-chip RAM B address. GetGW6808Config indexes bytes 0 to
            // 31, so the reply needs at least 32 bytes.
            byte[] value = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                 _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr, (int)TGProtocol.AddressMapping.Scanner_MutiChipRamBAddr,
                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadGW6808FromRamB, 32);
            if (value == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // When ChipPropey is not a ChipGW6808ExtendProperty, the parse does nothing, but the
            // read is still reported as successful.
            GetGW6808Config(value);
            return true;
        }

        /// <summary>
        /// 读取特殊寄存器
        /// </summary>
        private bool ReadSpecialRegistorAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The length normally comes from the extension through ISpecialGroupRegistor, and
            // MBI5850 is the one chip that overrides it.
            int specialDataLen = ((ISpecialGroupRegistor)_scanBdProperty.ChipPropey).SpecialDataLen;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
            {
                // For MBI5850 the length grows with the IC count: 48 fixed bytes, plus 4 bytes per
                // IC, plus 4 more. For example, 16 ICs give 48 + 64 + 4 = 116 bytes.
                specialDataLen = 48 + _scanBdProperty.ICNumber * 4 + 4;
            }

            // The register address also comes from the extension, and it is cast to int for the
            // command call.
            uint specialRegisterAddr = ((ISpecialGroupRegistor)_scanBdProperty.ChipPropey).SpecialRegisterAddr;
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)specialRegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ISpecialRegister, specialDataLen);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // The as cast cannot give null here, because the caller reaches this method only after
            // an is ISpecialGroupRegistor test on the same ChipPropey.
            ISpecialGroupRegistor registor = _scanBdProperty.ChipPropey as ISpecialGroupRegistor;
            if (registor != null)
            {
                registor.FromSpecialGroupBytes(item);
            }
            return true;
        }

        /// <summary>
        /// 读取功能章控制信息
        /// </summary>
        private bool ReadPMDataRegisterAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Both the PM data length and the register address come from the ILSChipParamRegistor
            // extension.
            int specialDataLen = ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).ReadPMDataLen;
            uint specialRegisterAddr = ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).ReadPMDataRegisterAddr;
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)specialRegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ILSChipParamRegister, specialDataLen);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            ILSChipParamRegistor registor = _scanBdProperty.ChipPropey as ILSChipParamRegistor;
            if (registor != null)
            {
                // The module's decode type is passed along with the bytes, so the extension can
                // decode them according to DecType.
                registor.FromLSChipPMDataBytes(item, _scanBdProperty.StandardLedModuleProp.DecType);
            }
            return true;
        }

        /// <summary>
        /// 解码芯片特殊寄存器配置
        /// </summary>
        private bool ReadDecodeChipRegistorDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Both the address and the length come from the decode-chip extension, which the
            // caller has already confirmed implements IDecodeChipSpecialRegistor.
            int specialDataLen = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
            uint specialRegisterAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)specialRegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_IDecodeChipSpecialRegister, specialDataLen);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).FromDecodeChipSpecialGroupBytes(item);
            // Parsing is left entirely to the decode extension, and this method only checks that a
            // reply arrived.
            return true;
        }

        /// <summary>
        /// 读取红外异形屏配置
        /// </summary>
        private bool ReadIrCabinetConfigAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The whole infrared cabinet configuration area is read as one package with a length
            // equal to its protocol occupancy.
            byte[] data = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.ScannerIrCanbinetCfgAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STR_TAG_ReadIrCabinetConfig,(int)TGProtocol.AddressMapping.ScannerIrCanbinetCfgOccupancy);
            if (data == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            IrRegularCabinetProperty regularCabinetProp;
            // A parse failure is fatal only when the board is an infrared regular cabinet and
            // CommonIrCabinetMode is None. It then reports "IrCabinetNotSupportRead". In every
            // other case the method carries on with whatever regularCabinetProp holds.
            if (!CustomTransform.LoadIrCabinetPropFromData(data, out regularCabinetProp)
                && _scanBdProperty.IsIrRegular && _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.None)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "IrCabinetNotSupportRead";
                return false;
            }
            // Every module in the cabinet is given a fresh ChipType built from the board's driver
            // chip code, so the module entries report the board's chip.
            if (regularCabinetProp != null && regularCabinetProp.ModuleListInCabinet != null)
            {
                foreach (var irRegularCabinet in regularCabinetProp.ModuleListInCabinet)
                {
                    irRegularCabinet.ModuleProperty.DriverChipType = new ChipType(_scanBdProperty.StandardLedModuleProp.DriverChipType.ChipCode);
                }
            }
            // The parsed cabinet, possibly null, is stored first. The check at the end of this
            // method may clear it again.
            _scanBdProperty.IrCabinetProp = regularCabinetProp;
            // The scan-sequence flag is reset on every read. It becomes true again only when the
            // cabinet has at least one module with a property, and
            // ReadModuleScanSequenceAndHandleIt checks it next.
            _scanBdProperty.ScanSequenceAdjustEn = false;
            if (_scanBdProperty.IrCabinetProp != null && _scanBdProperty.IrCabinetProp.ModuleListInCabinet != null
                && _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count > 0
                && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty != null)
            {
                // The first module's scan code becomes the board's NewScanABCDCode. The
                // scan-sequence step then keeps this code instead of computing one from the point
                // list.
                _scanBdProperty.ScanSequenceAdjustEn = true;
                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode =
                    _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.NewScanABCDCode;
                // ICN2065类型走旧解码箱体，普通箱体给到新解码箱体时驱动类型不是同一类型,
                // 版本间数据不能兼容即使是同类型芯片，给到新解码箱体类型，后面识别箱体类型会用到
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                     && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DriverChipType != ChipType.Chip_ICN2065)
                {
                    // For an ICN2065 board whose first module reports another chip type, every
                    // module is set to ICN2065, which is the type later cabinet-type checks look
                    // for.
                    for (int i = 0; i < _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        _scanBdProperty.IrCabinetProp.ModuleListInCabinet[i].ModuleProperty.DriverChipType = ChipType.Chip_ICN2065;
                    }
                }
            }

            // The cabinet property is kept only when IsIrRegular is true and CommonIrCabinetMode
            // is neither Normal nor Invalid. In all other cases it is set to null, even though
            // ScanSequenceAdjustEn and NewScanABCDCode may already have been set from it.
            if (!(_scanBdProperty.IsIrRegular && _scanBdProperty.CommonIrCabinetMode != CommonIrCabinetType.Normal)
                || _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Invalid)
            {
                _scanBdProperty.IrCabinetProp = null;
            }
            return true;
        }

        /// <summary>
        /// 读取模组线性修正表
        /// </summary>
        private bool ReadModuleRunLineAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads the module run-line table at address 0x03000000. It uses two bytes per table
            // point, so for example a table of 1024 points is read as 2048 bytes.
            byte[] data = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                0x03000000,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ReadModuleRunLine, _scanBdProperty.StandardLedModuleProp.TotalPointInTable * 2);
            if (data == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            // The raw bytes are stored without any check on their length or content.
            _scanBdProperty.StandardLedModuleProp.PointTableData = data;
            return true;
        }

        /// <summary>
        /// 读取模组扫描序
        /// </summary>
        private bool ReadModuleScanSequenceAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The scan sequence is read on every call, even when the infrared step has already
            // fixed the scan code, so a read failure here still fails the whole sequence.
            byte[] data = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.Module_ScanSequenceInfoAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadModuleScanSequence,
                TGProtocol.AddressMapping.Module_ScanSequenceInfoOccupancy);
            if (data == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            // 不管是解码设备还是普通箱体，读到的扫描序不对，用默认扫描序
            if (!_scanBdProperty.ScanSequenceAdjustEn)
            {
                // When no cabinet data has already set the scan order, the first point's position
                // is checked against the scan type to decide whether the read order can be
                // trusted.
                if (!CommonCaculator.FirstPointPosInScanIsValid(data, _scanBdProperty.StandardLedModuleProp.ScanType))
                {
                    _scanBdProperty.ScanSequenceAdjustEn = false;
                    // When the read order is invalid, the code builds a MAX_SCAN_NEW-length array
                    // and copies the existing ScanABCDCode into its start. Any bytes past that
                    // length stay zero.
                    _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
                    Array.Copy(_scanBdProperty.StandardLedModuleProp.ScanABCDCode,
                        _scanBdProperty.StandardLedModuleProp.NewScanABCDCode, _scanBdProperty.StandardLedModuleProp.ScanABCDCode.Length);
                }
                else
                {
                    // When the first point is valid, the new scan code is built from the read
                    // point list together with the module's current properties.
                    _scanBdProperty.StandardLedModuleProp.NewScanABCDCode =
                        CommonCaculator.GetNewScanABCDCodeFromPointList(_scanBdProperty.StandardLedModuleProp, data);
                }
            }
            return true;
        }

        /// <summary>
        /// 读取闪光灯屏结构和拓扑
        /// </summary>
        private bool ReadLightPlankFlashTopologyAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The light-plank flash topology area is read as one package and replaces the current
            // topology object.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                DeviceTypes.Scan, senderAddr, portAddr,
                scanBdAddr, (int)TGProtocol.AddressMapping.LightPlankFlashTopologyAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadLightPlankFlashTopology, TGProtocol.AddressMapping.LightPlankFlashTopologyOccupancy);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            // The write speed is saved before the replacement and restored after it, so the speed
            // in effect before this read survives in the newly parsed topology.
            float currentFlashWriteSpeed = _scanBdProperty.FlashPTopology.FlashWriteSpeed;
            _scanBdProperty.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(item);
            _scanBdProperty.FlashPTopology.FlashWriteSpeed = currentFlashWriteSpeed;
            return true;
        }

        /// <summary>
        /// 读取低灰开关
        /// </summary>
        private bool ReadBlankOptimizationLevelAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // ICN2038S and SM16237 use one level address, and the other chips that reach this
            // method use a second one. The read length is the same for both.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr,
                scanBdAddr, (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                ? (int)TGProtocol.AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1
                : (int)TGProtocol.AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadBlankOptimizationLevel, TGProtocol.AddressMapping.Scanner_BlankOptimizationLevelOccupancy);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // Only the first byte is used, divided by 4 with integer division. For example, 13
            // gives 3 and 3 gives 0.
            _scanBdProperty.BlankOptimizationLevel = (byte)(item[0] / 4);
            return true;
        }


        /// <summary>
        /// 读取红色Gamma表
        /// </summary>
        private bool ReadRedGammaTableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The red table is fetched as a file transfer to a temporary file. On success the
            // returned bytes are stored as they are.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.FILE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.RedGammaTableAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadRedGammaTable, TGProtocol.AddressMapping.RedGammaTableOccupancy, ConstValue.TEMP_GAMMA_FILE);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            _scanBdProperty.RedGammaTable = item;
            return true;
        }

        /// <summary>
        /// 读取OE校正表
        /// </summary>
        private bool ReadOETableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The OE table is read the same way, as a file transfer to its own temporary file.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.FILE,
                _selectedPortName, DeviceTypes.Scan, senderAddr,
                portAddr, scanBdAddr, (int)TGProtocol.AddressMapping.OETableAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadOETable,
                TGProtocol.AddressMapping.OETableOccupancy, ConstValue.TEMP_OE_FILE);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            _scanBdProperty.OEData = item;
            return true;
        }

        /// <summary>
        /// 读取64组参数
        /// </summary>
        private bool ReadCabinetData64GroupOutputInfo(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The 64-group output information is read as a package with its protocol-defined
            // length.
            byte[] data = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.Data64GroupOutputInfoAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCabinetData64GroupOutputInfo", TGProtocol.AddressMapping.Data64GroupOutputInfoAddr_length);
            if (data == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                LEDScreenConfigLog.LogInfo("ScannerPropertyReaderNew >> ReadCabinetData64GroupOutputInfo : 64组数据回读失败！");
                return false;
            }

            // The data is written into the existing GroupSwapInfo starting at index 32, so bytes 0
            // to 31 keep their earlier values and the array must hold 32 plus the read length.
            // This step logs to LEDScreenConfigLog on failure, which the other steps do not.
            Array.Copy(data, 0, _scanBdProperty.GroupSwapInfo, 32, TGProtocol.AddressMapping.Data64GroupOutputInfoAddr_length);
            return true;
        }

        private bool ReadCustomGammaNew(byte senderAddr, byte portAddr, ushort scanBdAddr, int gammaAddr, int gammaTableLength,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The address and length were chosen by GetReadGammaAddr from the current video source
            // mode, gamma state and 22-bit switch.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                gammaAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCustomGammaNew", gammaTableLength);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                LEDScreenConfigLog.LogInfo("ScannerPropertyReaderNew >> ReadCustomGammaNew : 新gamma(TBS)回读失败！");
                return false;
            }
            // A new array of exactly gammaTableLength bytes is filled from the start of the reply.
            // A reply shorter than that throws in Array.Copy, and the caller's catch reports it as
            // an error.
            _scanBdProperty.NewGammaTable = new byte[gammaTableLength];
            Array.Copy(item, 0, _scanBdProperty.NewGammaTable, 0, gammaTableLength);
            return true;
        }

        /// <summary>
        /// 读取扫描板线性修正表
        /// </summary>
        private bool ReadScanBoardRunLineTableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The board-level run-line table is read as a file transfer and stored as it is.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.FILE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.ScanBoardRunLineTableAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadScanBoardRunLineTable, TGProtocol.AddressMapping.ScanBoardRunLineTableOccupancy,
                ConstValue.TEMP_SCANNER_RUNLINE_FILE);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            _scanBdProperty.PointTableData = item;
            return true;
        }

        /// <summary>
        /// scanner double lock
        /// </summary>
        private bool ReadScanBoardDoubleLockAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The double-lock configuration is read as a package with its protocol occupancy
            // length, and then decoded into a single int.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.ScannerDoubleLockAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadDoubleLock, TGProtocol.AddressMapping.DoubleLockPointOccupancy);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            int dou;
            Global.ParseData(item, out dou);
            // Bits 4 to 6 hold the mode, bits 2 to 3 the position and bits 0 to 1 the phase. For
            // example, 0x5B gives mode (0x50 >> 4) = 5, position (0x08 >> 2) = 2 and phase 3.
            int workMode = (dou & 0x70) >> 4;  //工作模式
            int nPos = (dou & 0x0C) >> 2;   //位置
            int nPhase = (dou & 0x03);   //相位

            // Double lock counts as started only when the mode field equals the protocol's
            // double-lock flag. The position and phase are stored either way.
            _scanBdProperty.IsStartDoubleLock = (workMode == (int)TGProtocol.DataFlag_Value.BIN_FILE_SCANNER_DOUBLE_LOCK);

            _scanBdProperty.CurrentPosition = nPos;
            _scanBdProperty.CurrentPhase = nPhase;
            return true;
        }

        /// <summary>
        /// Scanner板行隐
        /// </summary>
        private bool ReadScanBoardDelayTimeAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The delay time is read for every chip, but the parsed value is used only for
            // ICN2038S below.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.DelayTimeAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "ReadScanBoardDelayTime", TGProtocol.AddressMapping.DelayTimeOccupancy);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            int temp;
            // The reply is turned into an int by Global.ParseData, and the raw bytes are not kept.
            Global.ParseData(item, out temp);

            // 2038S的行消隐单独设置到控制器上
            if (_scanBdProperty.ChipPropey is ChipICN2038SExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICN2038SExtendProperty).RDelayTime = temp;
            }
            // Chips without the ICN2038S extension return true here without storing anything.
            return true;
        }

        /// <summary>
        /// 检测通道以及特殊设置信息输出
        /// </summary>
        private bool ReadMonitorDataSwapInfoAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // A fixed 68-byte block is read. It holds an enable flag in the first byte, three
            // bytes that are not used, and then the swap table from offset 4 onward.
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                (int)TGProtocol.AddressMapping.MonitorGroupSwapInfoAndEnAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadMonitorSwapInfo", 68);
            if (item == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            // The swap table is every byte after the first 4, which is 64 bytes for a full 68-byte
            // reply. The reply must therefore be at least 4 bytes long.
            byte[] groupSwapInfo = new byte[item.Length - 4];
            Array.Copy(item, 4, groupSwapInfo, 0, groupSwapInfo.Length);

            // Swapping counts as enabled only when byte 0 equals the detect-port-swap flag. Any
            // other value counts as disabled.
            _scanBdProperty.MonitorGroupSwapEnable = (item[0] == (int)TGProtocol.DataFlag_Value.BIN_FILE_DETECTPORTSWAPEN);
            _scanBdProperty.MonitorGroupSwapInfo = groupSwapInfo;
            return true;
        }

        /// <summary>
        /// Reads the cabinet information block. This step has no failure return, so
        /// ReadOtherParametersFromScanBoardGroup never stops at it.
        /// </summary>
        private void ReadCabinetInfoAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            byte[] item = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr, (int)TGProtocol.AddressMapping.CabinetAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCabinetInfo",
                TGProtocol.AddressMapping.CabinetOccupancy);
            // A null reply stores a default CabinetInfomation, and a reply of the wrong length
            // also ends up as defaults inside GetCabinetInfo.
            _scanBdProperty.CabinetInfo = item != null ? GetCabinetInfo(item) : new CabinetInfomation();
        }

        /// <summary>
        /// Reads the chip channel mask only when the module's channel-enable word marks masking as
        /// on and gives a channel count above zero.
        /// </summary>
        private bool ReadScannerChipChannelAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            int channelNumber;

            // GetChannelEnable splits the stored word into an enable part and a channel count.
            // When it returns false or a count of 0, the board is not asked for anything.
            if (GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out channelNumber) && channelNumber > 0)
            {
                // The mask uses one bit per channel, rounded up to whole bytes. For example, 24
                // channels need 3 bytes and 25 channels need 4.
                byte[] rlt = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE, _selectedPortName,
                    DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                    (int)TGProtocol.AddressMapping.Module_RemoveChipChannelAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "ReadScanner_ChipChannel", (int)Math.Ceiling(channelNumber / 8.0));
                if (rlt == null)
                {
                    result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                    resultMsgLanguageKey = "ReadScannerError";
                    return false;
                }
                _scanBdProperty.StandardLedModuleProp.ChannelData = rlt;
            }
            return true;
        }

        /// <summary>
        /// 读取LS9918芯片寄存器
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <param name="result"></param>
        /// <param name="resultMsgLanguageKey"></param>
        /// <returns></returns>
        private bool ReadPmDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The PM read length and address depend on the chip. Most chips use 2048 bytes at the
            // second DM address, LS9918 uses half that, and LS9935 uses double.
            const int defaultLen = 2048;
            int readLen = defaultLen;
            byte[] pmData;
            string tagType = STR_TAG_ReadScannerParametersSc9918Special;
            int addr = (int)TGProtocol.AddressMapping.Scanner_DmSecondAddr;
            // The byte array held by each chip's data object is the copy target. The reply is
            // copied into that existing array rather than replacing it.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
            {
                readLen = defaultLen / 2;
                pmData = _scanBdProperty.LS9918Data.PmData;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
            {
                pmData = _scanBdProperty.LS9929Data.PmData;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
            {
                pmData = _scanBdProperty.LS9926Data.PmData;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                pmData = _scanBdProperty.LS9930Data.PmData;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
            {
                // LS9935 reads 4096 bytes, so its PmData array must be at least that long to
                // receive the copy.
                readLen = defaultLen * 2;
                pmData = _scanBdProperty.LS9935Data.PmData;
            }
            else
            {
                // The else branch covers LS9960, the only other chip the caller sends here. It
                // uses the PMA address and its own tag, with the default 2048-byte length.
                tagType = STR_TAG_ReadScannerParametersSc9960Special;
                addr = (int)TGProtocol.AddressMapping.Scanner_DmPMAAddr;
                pmData = _scanBdProperty.LS9960Data.PmData;
            }
            // The request uses the address, tag and length chosen above, with the short command
            // timeout.
            byte[] byPm = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tagType, readLen);

            if (byPm == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // Array.Copy copies byPm.Length bytes, so a reply longer than the target PmData array
            // throws. The caller's catch turns that into an error result.
            Array.Copy(byPm, pmData, byPm.Length);

            // LS9960 stops after the raw copy. The other LS99xx chips go through
            // SaveLS99XXChipConfig, which uses the RedGammaTable read earlier in the sequence.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9960)
            {
                SaveLS99XXChipConfig(ref _scanBdProperty);
            }
            return true;
        }


        /// <summary>
        /// 读取芯片自动调节刷新率的数据
        /// </summary>
        private bool ReadChipAutoAdjustRefreshRateDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Both the address and the length come from the chip's auto-refresh-rate configuration
            // object through the IChipAutoAdjustRefreshRateConfig interface.
            byte[] data = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.PACKAGE,
                 _selectedPortName, DeviceTypes.Scan, senderAddr, portAddr, scanBdAddr,
                 (int)((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamAddress,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_IChipAutoAdjustRefreshRateParam,
                 ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamDataLen);

            if (data == null)
            {
                result = ReplyPackageResult.READ_PARAMETER_ERROR_1;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            // This repeats the caller's type test, so the parse runs whenever the read succeeded.
            if (null != _scanBdProperty.ChipAutoAdjustRefreshRateParam && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
            {
                ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).FromAutoAdjustParamBytes(data);
            }

            return true;
        }

        /// <summary>
        /// 将字节数组转为浮点数
        /// </summary>
        private float RestoreByteArray(byte[] array, int offset)
        {
            // Turns two bytes at offset into a number: the first byte is the whole part and the
            // second supplies the hundredths.
            float value = float.Parse(array[offset].ToString());
            int byteDecimalValue = array[offset + 1];
            // The second byte is padded to two digits and only its first two digits are kept, then
            // divided by 100. For example, [12, 5] gives 12 + 0.05 = 12.05, and [3, 123] keeps
            // "12" and gives 3.12.
            float values = value + Convert.ToSingle(byteDecimalValue.ToString().PadLeft(2, '0').Substring(0, 2)) / 100;
            return values;
        }

        /// <summary>
        /// 获取通道是否使能
        /// </summary>
        /// <param name="ChannelEnableData">通道数据</param>
        /// <param name="ChannelNumber">物理通道数</param>
        private bool GetChannelEnable(byte[] ChannelEnableData, out int ChannelNumber)
        {
            // Reads two bytes from index 0 in the platform's byte order, so ChannelEnableData
            // needs at least two bytes.
            ushort num = System.BitConverter.ToUInt16(ChannelEnableData, 0);
            // The count is the remainder and the enable flag is the quotient when the word is
            // divided by the protocol's channel constant K. For example, a word of K + 24 gives 24
            // channels with enable 1, while a word of 24 gives enable 0.
            ChannelNumber = num % (int)TGProtocol.DataFlag_Value.BIN_FILE_MODULE_CHANNEL;
            var enable = num / (int)TGProtocol.DataFlag_Value.BIN_FILE_MODULE_CHANNEL;
            return enable == 1;
        }

        /// <summary>
        /// 解析gw6808的配置信息
        /// </summary>
        /// <param name="data"></param>
        private void GetGW6808Config(byte[] data)
        {
            // Maps reply bytes 0 to 31 onto ConfigValue1 to ConfigValue32 and stores the whole
            // reply as ConfigArray. When the extension is some other type, nothing is set.
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipGW6808ExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue1 = data[0];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue2 = data[1];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue3 = data[2];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue4 = data[3];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue5 = data[4];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue6 = data[5];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue7 = data[6];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue8 = data[7];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue9 = data[8];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue10 = data[9];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue11 = data[10];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue12 = data[11];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue13 = data[12];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue14 = data[13];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue15 = data[14];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue16 = data[15];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue17 = data[16];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue18 = data[17];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue19 = data[18];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue20 = data[19];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue21 = data[20];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue22 = data[21];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue23 = data[22];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue24 = data[23];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue25 = data[24];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue26 = data[25];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue27 = data[26];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue28 = data[27];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue29 = data[28];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue30 = data[29];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue31 = data[30];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue32 = data[31];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray = data;
            }
        }

        /// <summary>
        /// 读取7pin针脚状态(新)
        /// </summary>
        private CabinetInfomation GetCabinetInfo(byte[] databyte)
        {
            // The default object is built first and returned unchanged unless the data is exactly
            // 16 bytes long.
            CabinetInfomation cabinetInfomation = new CabinetInfomation();
            // Weight, power, voltage, width and height each take two bytes, decoded by
            // RestoreByteArray at their protocol offsets.
            if (databyte != null && databyte.Length == 16)
            {
                cabinetInfomation.Weight = RestoreByteArray(databyte, (int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_WEIGHT_OFFSET0);/*重量*/
                cabinetInfomation.Power = RestoreByteArray(databyte, (int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_POWER_OFFSET2);/*功率*/
                cabinetInfomation.Voltage = RestoreByteArray(databyte, (int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_VOLTAGE_OFFSET4);/*电压*/
                cabinetInfomation.Width = RestoreByteArray(databyte, (int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_WIDTH_OFFSET6);/*宽度*/
                cabinetInfomation.Height = RestoreByteArray(databyte, (int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_HEIGHT_OFFSET8);/*高度*/
                // Pixel width and height are big-endian 16-bit values. For example, bytes 0x01 and
                // 0x40 give 256 + 64 = 320.
                cabinetInfomation.PixelWidth = ((int)databyte[(int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_PIXELWIDTH_OFFSET10] << 8) + databyte[(int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_PIXELWIDTH_OFFSET11];/*像素宽度*/
                cabinetInfomation.PixelHeight = ((int)databyte[(int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_PIXELHIGHT_OFFSET12] << 8) + databyte[(int)TGProtocol.DataFlag_Value.BIN_FILE_CABINET_PIXELHIGHT_OFFSET13];
            }
            // 如果没读取成功数据，或者读取成功的数据无效，则返回默认的箱体信息，避免使用无效箱体信息
            return cabinetInfomation;
        }

        /// <summary>
        /// Recomputes the LS9929, LS9935, LS9926 or LS9930 chip data from the PM bytes just copied
        /// in. Its ref parameter shadows the field of the same name, and the caller passes that
        /// field.
        /// </summary>
        private void SaveLS99XXChipConfig(ref ScanBoardProperty _scanBdProperty)
        {
            // With a null property this returns at once and nothing is recomputed.
            if (_scanBdProperty == null)
            {
                return;
            }
            #region 处理LS99芯片参数数据
            try
            {
                // The four branches repeat the same pattern for their chip. LS9918 matches none of
                // them, so for LS9918 this method changes nothing.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    LS9929SpecialParamterCaculate lS9929SpecialParamterCaculate = new LS9929SpecialParamterCaculate();
                    // Each branch works on a clone of the chip data. It reads the parameters with
                    // the module's decode type, updates the port phase for the physical data group
                    // count, initializes, and then updates the parameters.
                    lS9929SpecialParamterCaculate.ls9929Data = (LS9929Data)_scanBdProperty.LS9929Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    lS9929SpecialParamterCaculate.ReadParamaters(false, decType);
                    lS9929SpecialParamterCaculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    lS9929SpecialParamterCaculate.Initailize(false);
                    lS9929SpecialParamterCaculate.UpdateParamaters(true);

                    // The red gamma table read earlier in the sequence is copied into the chip
                    // data's GameTable, and then the result is copied back into the property's own
                    // chip data object.
                    Array.Copy(_scanBdProperty.RedGammaTable, lS9929SpecialParamterCaculate.ls9929Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    lS9929SpecialParamterCaculate.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    // Same clone, recompute and copy-back steps as the LS9929 branch, using the
                    // LS9935 calculator and data.
                    LS9935SpecialParamterCaculate lS9935SpecialParamterCaculate = new LS9935SpecialParamterCaculate();
                    lS9935SpecialParamterCaculate.ls9935Data = (LS9935Data)_scanBdProperty.LS9935Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    lS9935SpecialParamterCaculate.ReadParamaters(false, decType);
                    lS9935SpecialParamterCaculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    lS9935SpecialParamterCaculate.Initailize(false);
                    lS9935SpecialParamterCaculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, lS9935SpecialParamterCaculate.ls9935Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    lS9935SpecialParamterCaculate.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    // Same clone, recompute and copy-back steps, using the LS9926 calculator and
                    // data.
                    LS9926SpecialParamterCaculate lS9926SpecialParamterCaculate = new LS9926SpecialParamterCaculate();
                    lS9926SpecialParamterCaculate.ls9926Data = (LS9926Data)_scanBdProperty.LS9926Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    lS9926SpecialParamterCaculate.ReadParamaters(false, decType);
                    lS9926SpecialParamterCaculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    lS9926SpecialParamterCaculate.Initailize(false);
                    lS9926SpecialParamterCaculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, lS9926SpecialParamterCaculate.ls9926Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    lS9926SpecialParamterCaculate.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // Same clone, recompute and copy-back steps, using the LS9930 calculator and
                    // data.
                    LS9930SpecialParamterCaculate lS9930SpecialParamterCaculate = new LS9930SpecialParamterCaculate();
                    lS9930SpecialParamterCaculate.ls9930Data = (LS9930Data)_scanBdProperty.LS9930Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    lS9930SpecialParamterCaculate.ReadParamaters(false, decType);
                    lS9930SpecialParamterCaculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    lS9930SpecialParamterCaculate.Initailize(false);
                    lS9930SpecialParamterCaculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, lS9930SpecialParamterCaculate.ls9930Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    lS9930SpecialParamterCaculate.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }
            }
            catch (Exception exc)
            {
                // Any exception is only logged. The PM read still returns true, and the chip data
                // may then hold only the raw PM bytes without the recomputed values.
                Log.LogException(exc);
            }
            #endregion
        }
        #endregion
    }
}
