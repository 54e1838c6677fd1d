/*
 * Reads the complete configuration of one receiving card through ApplicationService's
 * CommonReceiveCommand and gathers it into one ScanBoardProperty. ReadScanBdInfo runs two stages.
 * ReadScanBd200ParasInfo parses the 0x02000000 parameter block into the shared _scanBdProperty.
 * ReadOtherParametersFromScanBoardGroup then branches on the chip type and sizes held there, and
 * calls helpers that each read one address region and write the decoded values back into that same
 * object. A helper that fails sets the ref result code and language key and returns false, which
 * stops the chain. Pos must be set first, and the finished property is returned as GetDataObject.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.Log;
using HardwareFunctionManager.Mode;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using Lct = Nova.Lct;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 解析类
    /// </summary>
    public class ScannerPropertyReaderNew
    {
        /// <summary>
        /// Supplies the sender, port and receiving-card indexes that every request in this class is
        /// addressed with. Each stage reads it at its start, so it has to be set before
        /// ReadScanBdInfo or either stage is called.
        /// </summary>
        public ScanBoardPosition Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Passed unchanged as the first argument of every CommonReceiveCommand and
        /// CommonSendCommand call made here.
        /// </summary>
        private readonly Lct.Framework.Common.SoftwareSystemType _systemType;
        /// <summary>
        /// Port name handed to every request. It is readonly and set in the constructor, so one
        /// instance talks to one port for its whole life.
        /// </summary>
        private readonly string _selectedPortName = string.Empty;//端口名字 

        /// <summary>
        /// The single result object for this instance. It is created in the constructor, filled by
        /// CopyTo after the first stage and then changed field by field by each later helper. It is
        /// handed out by reference as GetDataObject, so a caller that keeps it sees later reads on
        /// this instance write into the same object.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Backing field for Pos. The helpers never read it directly; they receive its indexes as
        /// the byte and ushort arguments prepared at the start of
        /// ReadOtherParametersFromScanBoardGroup.
        /// </summary>
        private ScanBoardPosition _pos;

        /// <summary>扫描板功能列表</summary>
        public Dictionary<ScanFunction, bool> ScannerFunctionDic
        {
            // The getter and setter pass the dictionary itself, so entries the caller adds after
            // assigning it are seen by the next IsSupport check.
            get { return _scannerFunctionDic; }
            set { _scannerFunctionDic = value; }
        }
        /// <summary>
        /// Starts empty. IsSupport treats an empty dictionary, a null one and a missing key alike
        /// as unsupported; only an entry that is present and set to true enables a function such as
        /// ScanCode1 for the custom gamma read.
        /// </summary>
        Dictionary<ScanFunction, bool> _scannerFunctionDic = new Dictionary<ScanFunction, bool>();

        /// <summary> 自定义gamma表地址信息 </summary>
        public List<GammaAddrInfo> GammaAddrInfoList { get; set; }


        /// <summary>
        /// Passed as the tag argument of CommonReceiveCommand so each request can be told apart.
        /// The Sc9918 and Sc9960 special tags, IChipAutoAdjustRefreshRateParam and
        /// Frequency21Params are also returned as the language key on failure, so renaming one
        /// changes the message key the caller receives.
        /// </summary>
        private const string STR_TAG_ReadScannerParameters = "ReadScannerParameters";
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
        /// These four tags belong to reads whose address and length come from interfaces on the
        /// chip property objects rather than from fixed protocol constants.
        /// </summary>
        private const string STR_TAG_ISpecialRegister = "ISpecialRegister";
        private const string STR_TAG_IDecodeChipSpecialRegister = "IDecodeChipSpecialRegister";
        private const string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";
        private const string STR_TAG_IChipAutoAdjustRefreshRateParam = "IChipAutoAdjustRefreshRateParam";
        private const string STR_TAG_Frequency21Params = "Frequency21Params";

        /// <summary>
        /// Starts with an empty ScanBoardProperty and sends no request. Pos, ScannerFunctionDic and
        /// GammaAddrInfoList are left for the caller to set before a read.
        /// </summary>
        public ScannerPropertyReaderNew(Lct.Framework.Common.SoftwareSystemType systemType,string selectedPortName)
        {
            _systemType = systemType;
            _selectedPortName = selectedPortName;
            _scanBdProperty = new ScanBoardProperty();
        }

        /// <summary>
        /// 读扫描板信息（包括开关屏参数、模组点表、Gamma表、亮度分级表）
        /// </summary>
        public ResultData ReadScanBdInfo(object[] paras)
        {
            // First stage: reads and parses the 0x02000000 block, which fills in the chip type,
            // the chip extension objects and the table sizes that later requests depend on.
            ResultData resultData = this.ReadScanBd200ParasInfo(paras);
            // The reply code is compared with zero. A first stage that ends with any other code,
            // CurrentChipIsNotSupported included, is returned as it is, and the second stage never
            // runs on a property that was not parsed.
            if(resultData.ReplyPackageResult != 0)
            {
                return resultData;
            }
            // The second stage works on the _scanBdProperty that CopyTo has just filled, so it
            // must not run without the first.
            return this.ReadOtherParametersFromScanBoardGroup();
        }

        /// <summary>读接收卡"02000000"地址空间</summary>
        public ResultData ReadScanBd200ParasInfo(object[] paras)
        {
            // Starts as success and is overwritten only in the failure branches below; the
            // successful branch returns from inside the nested else.
            ReplyPackageResult result = ReplyPackageResult.Success;
            string resultMsgLanguageKey = "ReadScannerSuccessful";
            try
            {
                // One SPECIAL_DATA request for up to MAX_PARAMETER_TABLE_LEN bytes at 0x02000000
                // on the receiving card, addressed through the sending card. A null reply is the
                // only sign of a failed transfer here.
                byte[] scanBdInfoArray = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, (byte)_pos.SenderIndex, (byte)_pos.PortIndex,
                                                                                            (ushort)_pos.ScanBdIndex, 0x02000000, CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT,
                                                                                            STR_TAG_ReadScannerParameters, MaxValueInfo.MAX_PARAMETER_TABLE_LEN, "", 0);

                //接收数据无效
                if (scanBdInfoArray == null)
                {
                    result = ReplyPackageResult.Failure;//设置结果为失败
                    resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                }
                else//接收数据有效
                {
                    //解析数据
                    ScanBoardProperty spfn = new ScanBoardProperty();
                    // Parsing goes into a fresh object, so a reply that fails to parse or names an
                    // unsupported chip leaves _scanBdProperty as it was.
                    if (!spfn.FromArray(scanBdInfoArray))
                    {
                        result = ReplyPackageResult.Failure;//设置结果为失败
                        resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                    }
                    else
                    {
                        // A parsed block whose driver chip is not supported gets its own reply
                        // code and language key, distinct from a transfer or parse failure, so the
                        // caller can show a specific message.
                        if (!spfn.IsSupportIC)//判断是否支持驱动芯片
                        {
                            result = ReplyPackageResult.CurrentChipIsNotSupported;//设置结果为失败
                            resultMsgLanguageKey = "NotSupportCurrentChip";//扫描板回读翻译的key
                        }
                        else
                        {
                            // Chip extension properties that use the new module layout parse the
                            // same buffer a second time. spfn is passed by ref so the extension
                            // can update the board property it belongs to.
                            if (spfn.ChipPropey != null && spfn.ChipPropey.IsUseNewModule)
                            {
                                spfn.ChipPropey.FromArray(scanBdInfoArray, ref spfn);//独立的数据用独立的方法解析
                            }

                            // The decode-chip extension gets the same second pass over the same
                            // buffer. It runs after the chip extension, so its values are written
                            // last.
                            if (spfn.DecodeChipParamExtendProp != null && spfn.DecodeChipParamExtendProp.IsNewDecodeType)
                            {
                                spfn.DecodeChipParamExtendProp.FromArray(scanBdInfoArray, ref spfn);//独立的数据用独立的方法解析
                            }

                            // Only a block that parsed and names a supported chip reaches
                            // _scanBdProperty. CopyTo moves the values into the long-lived object
                            // that the second stage and the caller share.
                            spfn.CopyTo(_scanBdProperty);
                            return new ResultData
                            {
                                ReplyPackageResult = result,
                                ResultMsg = result.ToString(),
                                ResultMsgLanguageKey = resultMsgLanguageKey,
                                GetDataObject = _scanBdProperty               
                            };
                        }

                    }
                }

                // All three failure branches meet here (null reply, failed parse, unsupported
                // chip), and each is logged with the code and key it set.
                SystemLogCtrl.Error(string.Format("ReadScanBd200ParasInfo->ReplyPackageResult:{0},ResultMsgLanguageKey:{1}", result, resultMsgLanguageKey));

                return new ResultData
                {
                    ReplyPackageResult = result,
                    ResultMsg = result.ToString(),
                    ResultMsgLanguageKey = resultMsgLanguageKey,
                    GetDataObject = null               
                };
            }
            catch(Exception ex)
            {
                // Any exception thrown while reading or parsing is written to both logs and then
                // becomes a plain Failure with ReadScannerError.
                Nova.Lct.Framework.Common.Log.Log.LogError("ScannerPropertyReader : 读取接收卡02000000地址空间出现异常!");
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                SystemLogCtrl.Error(string.Format("ReadScanBd200ParasInfo->异常:{0}", ex));
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failure,
                    ResultMsg = ReplyPackageResult.Failure.ToString(),
                    ResultMsgLanguageKey = "ReadScannerError",
                    GetDataObject = null
                };
            }                  
        }
        /// <summary> 读接收卡其他地址空间里的一些信息 </summary>
        public ResultData ReadOtherParametersFromScanBoardGroup()
        {
            // The indexes are narrowed once here and passed to every helper. If the position
            // indexes are wider types, the casts keep only the low 8 or 16 bits; for example, a
            // sender index of 257 becomes 1.
            byte senderAddr = (byte)_pos.SenderIndex;
            byte portAddr = (byte)_pos.PortIndex;
            ushort scanBdAddr = (ushort)_pos.ScanBdIndex;
            try
            {
                ReplyPackageResult result = ReplyPackageResult.Success;
                string resultMsgLanguageKey = "ReadScannerSuccessful";

                // Low-gray parameters come first. If they cannot be read, nothing else is
                // requested and the method goes straight to Failure with ReadLowGrayError.
                if (ReadLowParams(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                {
                    // The chip-specific register reads form an else-if chain, so at most one of
                    // them runs. The three driver types tested by value take priority over the two
                    // interface checks, and a chip that matches none of the five skips this step.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                    {
                        if (!Read2200RegValueAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                    {
                        if (!Read5359RegAddressAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                    {
                        if (!ReadGW6808ConfigFromRamBAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }
                    else if(_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
                    {
                        if (!ReadSpecialRegistorAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }
                    else if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
                    {
                        if (!ReadPMDataRegisterAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }

                    // Decode-chip registers are read apart from the chain above, whenever the
                    // decode extension implements IDecodeChipSpecialRegistor.
                    if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                    {
                        if (!ReadDecodeChipRegistorDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                    }

                    // Order matters here. ReadIrCabinetConfigAndHandleIt sets
                    // ScanSequenceAdjustEn, and ReadModuleScanSequenceAndHandleIt reads that flag
                    // to decide whether to use its own buffer, so the IR cabinet read must stay
                    // before the scan sequence read. The && chain stops at the first helper that
                    // returns false.
                    if (ReadModuleRunLineAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                        ReadIrCabinetConfigAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                        ReadModuleScanSequenceAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                        ReadLightPlankFlashTopologyAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                    {
                        // The second topology block is parsed into the FlashPTopology that the
                        // previous helper has just rebuilt, so it must follow it. Its outcome is
                        // not checked and cannot fail the read.
                        ReadLightPlankFlashTopology1(senderAddr, portAddr, scanBdAddr);
                        // The blank optimization level is read only for the seven listed driver
                        // chips. For every other chip the whole condition is false and the step is
                        // skipped; for a listed chip, a failed read goes to Failure.
                        if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                        && !ReadBlankOptimizationLevelAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            goto Failure;
                        }
                        // Green and blue are checked after both are read; a failed read fails
                        // the board read as a failed red read does.
                        if (ReadRedGammaTableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                        {
                            //绿色gamma表
                            _scanBdProperty.GreenGammaTable = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_FILE, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                                                scanBdAddr, (int)TGProtocol.AddressMapping.GreenGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                                                STR_TAG_ReadGreenGammaTable, TGProtocol.AddressMapping.GreenGammaTableOccupancy, ConstValue.TEMP_GREEN_GAMMA_FILE, 0);
                            //蓝色Gamma表
                            _scanBdProperty.BlueGammaTable = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_FILE, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                                                scanBdAddr, (int)TGProtocol.AddressMapping.BlueGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                                                STR_TAG_ReadBlueGammaTable, TGProtocol.AddressMapping.BlueGammaTableOccupancy, ConstValue.TEMP_BLUE_GAMMA_FILE, 0);
                            // When either table is null, the property keeps whatever came back,
                            // null included. The ResultData built at Failure carries no object, so
                            // callers see only ReadScannerError.
                            if (_scanBdProperty.GreenGammaTable == null || _scanBdProperty.BlueGammaTable == null)
                            {
                                result = ReplyPackageResult.Failure;//设置结果为失败
                                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                                goto Failure;
                            }
                            // The OE table is read after all three gamma tables. From here on the
                            // tables stay stored on the property even if a later step fails.
                            if (ReadOETableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                            {
                                // A failure in this step or the next returns at once, so unlike
                                // the goto Failure path no SystemLogCtrl line is written. The
                                // helpers set their own keys, ReadWhiteBrightValue and
                                // ReadCorrectThresholdInfoError.
                                if (!ReadWhiteBrightValue(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                {
                                    return new ResultData
                                    {
                                        ReplyPackageResult = result,
                                        ResultMsg = result.ToString(),
                                        ResultMsgLanguageKey = resultMsgLanguageKey,
                                        GetDataObject = null
                                    };
                                }
                                if (!ReadCorrectThresholdInfo(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                {
                                    return new ResultData
                                    {
                                        ReplyPackageResult = result,
                                        ResultMsg = result.ToString(),
                                        ResultMsgLanguageKey = resultMsgLanguageKey,
                                        GetDataObject = null
                                    };
                                }
                                // The run-line table, double-lock state, delay time and monitor
                                // swap info are read in this order. The first false skips the rest
                                // and falls out through the closing braces to the Failure label.
                                if (ReadScanBoardRunLineTableAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                                    ReadScanBoardDoubleLockAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                                    ReadScanBoardDelayTimeAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey) &&
                                    ReadMonitorDataSwapInfoAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                {
                                    // Writes the single byte 0xA5 to the flash cabinet address
                                    // before the cabinet area is read. If the write call returns
                                    // false, the read fails with ReadScannerError.
                                    if (!ApplicationService.Instance().CommonSendCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                         scanBdAddr, (int)TGProtocol.AddressMapping.FlashCabinetAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetCabinetInfo", false, new byte[] { 0xA5 }, "", 0, 0))
                                    {
                                        result = ReplyPackageResult.Failure;//设置结果为失败
                                        resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                                        goto Failure;
                                    }
                                    else
                                    {
                                        //读模组面积
                                        ReadCabinetInfoAndHandleIt(senderAddr, portAddr, scanBdAddr);
                                        // Channel data is read only when the module's
                                        // channel-enable word marks the feature as enabled with a
                                        // nonzero count. A false return here also falls through to
                                        // Failure.
                                        if (ReadScannerChipChannelAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                        {
                                            // The six LS99xx driver chips take the PM data path.
                                            // The auto-adjust refresh-rate interface is checked
                                            // only when the chip is none of them.
                                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                                                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930 ||
                                                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                                            {
                                                // Must stay after the red gamma read, because
                                                // SaveLS99XXChipConfig, called from inside this
                                                // helper, copies RedGammaTable into the chip's
                                                // GameTable.
                                                if (!ReadPmDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                                {
                                                    goto Failure;
                                                }
                                            }
                                            else if (_scanBdProperty.ChipAutoAdjustRefreshRateParam != null && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                                            {
                                                // Runs only for a non-LS chip whose auto-adjust
                                                // parameter object implements
                                                // IChipAutoAdjustRefreshRateConfig.
                                                if (!ReadChipAutoAdjustRefreshRateDataAndHandleIt(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                                {
                                                    goto Failure;
                                                }
                                            }
                                            // Independent of the branch above, so a cabinet-tool
                                            // chip can need both its PM or auto-adjust read and
                                            // the Frequency21 read.
                                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType.IsCabinetToolChip)
                                            {
                                                if (!this.ReadFrequency21Params(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                                {
                                                    goto Failure;
                                                }
                                            }
                                            // Short-circuit: a board without the 64 data group
                                            // layout skips the extra read and goes straight on.
                                            // With the layout, a failed read falls through to
                                            // Failure.
                                            if (!_scanBdProperty.Is64DataGroup || ReadCabinetData64GroupOutputInfo(senderAddr, portAddr, scanBdAddr, ref result, ref resultMsgLanguageKey))
                                            {
                                                // The custom gamma table is read only if the
                                                // caller's function list enables ScanCode1 and the
                                                // gamma value from the first stage is 254 or 255.
                                                // Otherwise the method succeeds without it.
                                                if (this.IsSupport(ScanFunction.ScanCode1))
                                                {
                                                    if ((_scanBdProperty.GammaValue == 255) || (_scanBdProperty.GammaValue == 254))
                                                    {
                                                        // VedioMode packs two fields. The low nibble is cast
                                                        // to VideoSourceMode and the high nibble to
                                                        // GammaState, so 0x21 gives source mode value 1 and
                                                        // gamma state value 2, and together they pick the
                                                        // entry in GammaAddrInfoList.
                                                        int gammaAddr, gammaTableLength;
                                                        //视频模式分级
                                                        GetReadGammaAddr((VideoSourceMode)(_scanBdProperty.VedioMode & 0x0F), (GammaState)(_scanBdProperty.VedioMode >> 4),_scanBdProperty.Enable22BitModel, out gammaAddr, out gammaTableLength);
                                                        if(!ReadCustomGammaNew(senderAddr, portAddr, scanBdAddr, gammaAddr, gammaTableLength, ref result, ref resultMsgLanguageKey))
                                                        {
                                                            goto Failure;
                                                        }
                                                    }
                                                }
                                                // The only success exit of the second stage. result
                                                // still holds Success, since a failing helper never
                                                // lets control reach this point.
                                                return new ResultData
                                                {
                                                    ReplyPackageResult = result,
                                                    ResultMsg = result.ToString(),
                                                    ResultMsgLanguageKey = resultMsgLanguageKey,
                                                    GetDataObject = _scanBdProperty
                                                };
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            // Reached both by goto and by falling out of any nested if whose helper returned
            // false. result and resultMsgLanguageKey hold what the failing helper set, and no
            // property object is returned.
            Failure:

                SystemLogCtrl.Error(string.Format("ReadOtherParametersFromScanBoardGroup=>ReplyPackageResult:{0},ResultMsgLanguageKey:{1}", result, resultMsgLanguageKey));
                return new ResultData
                {
                    ReplyPackageResult = result,
                    ResultMsg = result.ToString(),
                    ResultMsgLanguageKey = resultMsgLanguageKey,
                    GetDataObject = null
                };
            }
            catch(Exception ex)
            {
                // Exceptions thrown by any helper or by the request calls end here as a Failure
                // with ReadScannerError, whatever key had been set before.
                Nova.Lct.Framework.Common.Log.Log.LogError("ScannerPropertyReader : 读取接收卡02000000地址空间出现异常!");
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                SystemLogCtrl.Error(string.Format("ReadOtherParametersFromScanBoardGroup=>异常:{0}", ex));
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failure,
                    ResultMsg = ReplyPackageResult.Failure.ToString(),
                    ResultMsgLanguageKey = "ReadScannerError",
                    GetDataObject = null
                };
            }
            
        }

        /// <summary>
        /// Finds the custom gamma address and length for the given source mode by scanning
        /// GammaAddrInfoList in order and taking the first usable entry. If none matches, both
        /// outputs stay 0. The list is enumerated directly, so it must be assigned before a read
        /// reaches the custom gamma path.
        /// </summary>
        void GetReadGammaAddr(VideoSourceMode videoSourceMode, GammaState gammaState,bool switch22bit, out int gammaAddr, out int gammaTableLength)
        {
            gammaAddr = 0;
            gammaTableLength = 0;

            foreach (var item in GammaAddrInfoList)
            {
                if (videoSourceMode == item.SourceMode)
                {
                    // For the NonCorGamma state an entry must also match the 22-bit switch; for
                    // example, with switch22bit true, a same-mode entry whose Switch22bit is false
                    // is skipped and the search goes on. For any other state the first same-mode
                    // entry wins, whatever its switch.
                    if (gammaState == GammaState.NonCorGamma)
                    {
                        if (switch22bit != item.Switch22bit)
                        {
                            continue;
                        }
                        gammaAddr = item.GammaAddr;
                        gammaTableLength = item.GammaTableLength;
                        break;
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
        /// True only when the dictionary exists, is non-empty, holds the key and maps it to true.
        /// Any other case, including a null dictionary, counts as unsupported.
        /// </summary>
        bool IsSupport(ScanFunction scannerFunctionListEnum)
        {
            return (_scannerFunctionDic != null) && (_scannerFunctionDic.Count != 0) && _scannerFunctionDic.ContainsKey(scannerFunctionListEnum) && _scannerFunctionDic[scannerFunctionListEnum];
        }

        /// <summary>2200芯片:DCLK信号特殊的方式</summary>
        bool Read2200RegValueAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads the ICND2200 write-config register block and stores the raw bytes, undecoded,
            // as the chip property's RegisterList. For this chip type the chip property is
            // expected to be a Chip2200ExtendProperty.
            byte[] reg2200Buffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                      scanBdAddr, (int)TGProtocol.AddressMapping.WriteConfigRegisterAddrFor2200,
                                                                                      CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "Read2200RegValue", TGProtocol.AddressMapping.WriteConfigRegisterOccupancyFor2200,
                                                                                      "", 0);
            if (reg2200Buffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            (_scanBdProperty.ChipPropey as Chip2200ExtendProperty).RegisterList = reg2200Buffer;

            return true;
        }
        /// <summary> Mbi5359</summary>
        bool Read5359RegAddressAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads a fixed 54-byte register block for the MBI5359 from Register5359Addres.
            byte[] registorBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, (int)TGProtocol.AddressMapping.Register5359Addres, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_SpecialRegister, 54, "", 0);
            if (registorBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            // The config object decodes the bytes against the chip property and board property
            // passed in. Both are then written back through CopyTo into _scanBdProperty and its
            // ChipPropey, so the decoded values end up in the shared objects.
            ChipMBI5359RegistorConfig tempRegistorConfig = new ChipMBI5359RegistorConfig(_scanBdProperty.ChipPropey as Chip5359RGBExtendProperty, _scanBdProperty);
            tempRegistorConfig.FromBytes(registorBuffer);
            tempRegistorConfig.ScanBdPrpperty.CopyTo(_scanBdProperty);
            tempRegistorConfig.ExtendProperty.CopyTo(_scanBdProperty.ChipPropey);
            return true;
        }
        bool ReadGW6808ConfigFromRamBAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Reads 32 configuration bytes from the multi-chip RAM B area. GetGW6808Config maps
            // them one to one onto the GW6808 chip property.
            byte[] gw6808ConfigBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                      scanBdAddr, (int)TGProtocol.AddressMapping.Scanner_MutiChipRamBAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                      STR_TAG_ReadGW6808FromRamB, 32,
                                                                                      "", 0);
            if (gw6808ConfigBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            GetGW6808Config(gw6808ConfigBuffer);
            return true;
        }
        bool ReadSpecialRegistorAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The length and address come from the chip property's ISpecialGroupRegistor
            // implementation, so each chip defines its own register block.
            int length = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialDataLen;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
            {
                // MBI5850 ignores SpecialDataLen and sizes the read from the IC count: 48 bytes,
                // plus 4 per IC, plus 4 more. With 16 ICs that is 48 + 64 + 4 = 116 bytes.
                length = 48 + _scanBdProperty.ICNumber * 4 + 4;
            }

            uint getter14RegStartAddr = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialRegisterAddr;
            byte[] getProbeBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, (int)getter14RegStartAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_ISpecialRegister, length, "", 0);
            if (getProbeBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            // The reply is decoded through the interface when the cast succeeds, and is also
            // stored raw in RegGoups.
            ISpecialGroupRegistor chip14Data = _scanBdProperty.ChipPropey as ISpecialGroupRegistor;
            if (chip14Data != null)
            {
                chip14Data.FromSpecialGroupBytes(getProbeBuffer);
            }
            _scanBdProperty.ChipPropey.RegGoups = getProbeBuffer;

            return true;
        }
        bool ReadPMDataRegisterAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // The address and length come from the chip property's ILSChipParamRegistor
            // implementation.
            int regiseterLength = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataLen;

            uint regsterAddr = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataRegisterAddr;

            byte[] pmDataRegBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, (int)regsterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_ILSChipParamRegister, regiseterLength, "", 0);
            if (pmDataRegBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            ILSChipParamRegistor chip14Data = _scanBdProperty.ChipPropey as ILSChipParamRegistor;
            if (chip14Data != null)
            {
                // Decoding needs the module's DecType. RefreshScanBoardProperty then takes the
                // board property by ref, so the decoded chip values can be pushed back into it.
                chip14Data.FromLSChipPMDataBytes(pmDataRegBuffer, _scanBdProperty.StandardLedModuleProp.DecType);
                chip14Data.RefreshScanBoardProperty(ref _scanBdProperty);
            }

            return true;
        }
        /// <summary>
        /// 读取解码芯片寄存器
        /// </summary>
        bool ReadDecodeChipRegistorDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {

            // Same pattern as the chip registers, but on the decode-chip extension. The address
            // and length come from IDecodeChipSpecialRegistor, and FromDecodeChipSpecialGroupBytes
            // decodes the reply.
            int length = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;

            uint addr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;

            byte[] decodeChipData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, (int)addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_IDecodeChipSpecialRegister, length, "", 0);
            if (decodeChipData == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).FromDecodeChipSpecialGroupBytes(decodeChipData);

            return true;
        }
        /// <summary> 全为零的时候，使用1的值 </summary>
        void AllZero(byte[] arrayOne, ref byte[] array)
        {
            // Replaces array with a fresh copy of arrayOne only when every byte of array is zero.
            // For example, [0,0,0] with arrayOne [1,2,3] becomes [1,2,3], while [0,1,0] is kept.
            // Array.TrueForAll returns true for an empty array, so an empty array is replaced too.
            if (Array.TrueForAll(array, x => x == 0))
            {
                array = new byte[arrayOne.Length];
                Array.Copy(arrayOne, array, arrayOne.Length);
            }
        }

        /// <summary>且cabinetconfig的方式过渡为异形屏配置方式</summary>
        bool ReadIrCabinetConfigAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //异形屏配置读取
            byte[] irCabinetConfigBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                              scanBdAddr, (int)TGProtocol.AddressMapping.ScannerIrCanbinetCfgAddr,
                                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                              STR_TAG_ReadIrCabinetConfig, TGProtocol.AddressMapping.ScannerIrCanbinetCfgOccupancy, "", 0);

            // The IR cabinet configuration is required: a null reply fails the whole read.
            if (irCabinetConfigBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            IrRegularCabinetProperty irCabinetProp;
            // A false load fails at once only for an IR-regular board whose common mode is
            // NotSupported. In every other case the method goes on and relies on the null check
            // below.
            if (!CustomTransform.LoadIrCabinetPropFromData(irCabinetConfigBuffer, out irCabinetProp))
            {
                if (_scanBdProperty.IsIrRegular && _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.NotSupported)
                {
                    //读到的数据不解析，就是这样的屏 // 普通点表屏设备 兼容以前抓的从屏
                    result = ReplyPackageResult.Failure;//设置结果为失败
                    resultMsgLanguageKey = "IrCabinetNotSupportRead";//扫描板回读翻译的key
                    return false;
                }
            }
            // Whatever the load returned, a missing property or module list fails with
            // IrCabinetNotSupportRead.
            if (irCabinetProp == null || irCabinetProp.ModuleListInCabinet == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "IrCabinetNotSupportRead";//扫描板回读翻译的key
                return false;
            }
            // Every module is given the board's driver chip type, parsed from its chip code
            // string. A module whose point table differs from the first module's is passed to
            // AllZero: an all-zero table is replaced by a copy of the first module's, while a
            // differing non-zero table is kept. The first module compares equal to itself and is
            // never changed.
            foreach (var item in irCabinetProp.ModuleListInCabinet)
            {
                item.ModuleProperty.DriverChipType = (Common.ChipTypeHelper.Parse(_scanBdProperty.StandardLedModuleProp.DriverChipType.ChipCode.ToString()));
                if (!irCabinetProp.ModuleListInCabinet[0].ModuleProperty.PointTableData.SequenceEqual<byte>(item.ModuleProperty.PointTableData))
                {
                    // PointTableData is passed by ref so AllZero can put a new array on the
                    // module.
                    this.AllZero(irCabinetProp.ModuleListInCabinet[0].ModuleProperty.PointTableData, ref item.ModuleProperty.PointTableData);
                }
            }
            _scanBdProperty.IrCabinetProp = irCabinetProp;
            // 逐单元模式：箱体配置从屏上数据，逐模组扫描方式从扫描属性获得
            _scanBdProperty.ScanSequenceAdjustEn = false;
            // ScanSequenceAdjustEn has just been forced false. It is turned on only when the
            // cabinet holds at least one module with properties.
            // ReadModuleScanSequenceAndHandleIt, which runs next, uses its own buffer only while
            // the flag is false.
            if ((_scanBdProperty.IrCabinetProp != null) && (_scanBdProperty.IrCabinetProp.ModuleListInCabinet != null) &&
                (_scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count > 0) && (_scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty != null))
            {
                // 逐单元才配置出来
                _scanBdProperty.ScanSequenceAdjustEn = true;
                // The board-level scan code is taken from the first module.
                // ReadModuleScanSequenceAndHandleIt leaves it in place while the flag is true.
                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.NewScanABCDCode;
                // 所有的异型模组 驱动IC改成一致  ICN2065
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                    && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DriverChipType != ChipType.Chip_ICN2065)
                {
                    // If the board is ICN2065 but the first module names another chip, every
                    // module in the cabinet is set to ICN2065.
                    for (int i = 0; i < _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        _scanBdProperty.IrCabinetProp.ModuleListInCabinet[i].ModuleProperty.DriverChipType = ChipType.Chip_ICN2065;
                    }
                }
            }

            // 如果接口模式不是智能判断 清空对象
            if (!_scanBdProperty.IsIrRegular ||
                (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Regular) ||
                (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Irregular))
            {
                // The cabinet property is kept only for an IR-regular board whose common mode is
                // neither Regular nor Irregular; otherwise it is cleared. ScanSequenceAdjustEn and
                // NewScanABCDCode keep the values set above either way.
                _scanBdProperty.IrCabinetProp = null;
            }
            
            return true;
        }
        /// <summary>
        /// Reads the module point table from 0x03000000 at two bytes per point, so a module with
        /// 1024 points in its table reads 2048 bytes.
        /// </summary>
        bool ReadModuleRunLineAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //点表
            byte[] pointTableData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, 0x03000000,
                                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_ReadModuleRunLine, _scanBdProperty.StandardLedModuleProp.TotalPointInTable * 2, "", 0);

            if (pointTableData == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            _scanBdProperty.StandardLedModuleProp.PointTableData = pointTableData;         
            return true;
        }
        /// <summary>
        /// Reads the per-point scan sequence, and a null reply fails. The buffer is used only while
        /// ScanSequenceAdjustEn is false, so when the previous step produced a per-unit cabinet
        /// configuration, the buffer is read and ignored.
        /// </summary>
        bool ReadModuleScanSequenceAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //逐点扫描方式
            byte[] scanSequenceBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                             scanBdAddr, (int)TGProtocol.AddressMapping.Module_ScanSequenceInfoAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadModuleScanSequence,
                                                                             TGProtocol.AddressMapping.Module_ScanSequenceInfoOccupancy, "", 0);
            if (scanSequenceBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            else
            {
                //新型的扫描方式
                if (!_scanBdProperty.ScanSequenceAdjustEn)//没有逐单元，说明是特殊异性屏
                {

                    // If the first point of the sequence is not valid for the module's ScanType,
                    // the existing ScanABCDCode is copied into the front of a new
                    // MAX_SCAN_NEW-sized array, with the rest left zero. Otherwise the new code is
                    // derived from the point list.
                    if (!CommonCaculator.FirstPointPosInScanIsValid(scanSequenceBuffer, _scanBdProperty.StandardLedModuleProp.ScanType))
                    {
                        _scanBdProperty.ScanSequenceAdjustEn = false;
                        _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
                        Array.Copy(_scanBdProperty.StandardLedModuleProp.ScanABCDCode, _scanBdProperty.StandardLedModuleProp.NewScanABCDCode, _scanBdProperty.StandardLedModuleProp.ScanABCDCode.Length);
                    }
                    else
                    {
                        _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = CommonCaculator.GetNewScanABCDCodeFromPointList(_scanBdProperty.StandardLedModuleProp, scanSequenceBuffer);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the light plank flash topology and replaces FlashPTopology with a new object built
        /// from the bytes, carrying over the current FlashWriteSpeed.
        /// </summary>
        bool ReadLightPlankFlashTopologyAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //开机状态
            byte[] FlashPTopobytes = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                        scanBdAddr, (int)TGProtocol.AddressMapping.LightPlankFlashTopologyAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                        STR_TAG_ReadLightPlankFlashTopology, TGProtocol.AddressMapping.LightPlankFlashTopologyOccupancy, "", 0);
            if (FlashPTopobytes == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            else
            {
                //保持写入速度不变 ，因为灯板回读来的数据是没有该项数据的
                float writeSpeed = _scanBdProperty.FlashPTopology.FlashWriteSpeed;
                _scanBdProperty.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(FlashPTopobytes);
                _scanBdProperty.FlashPTopology.FlashWriteSpeed = writeSpeed;
            }

            return true;
        }
        /// <summary>
        /// Reads a second topology area and hands it to FlashTopologyValuePrase1 together with the
        /// current FlashPTopology. The method returns nothing, so this area never affects the read
        /// result.
        /// </summary>
        void ReadLightPlankFlashTopology1(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            //开机状态
            byte[] FlashPTopobytes = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                        scanBdAddr, (int)TGProtocol.AddressMapping.LightPlankFlashTopologyAddr1, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                        "STR_TAG_ReadLightPlankFlashTopology1", TGProtocol.AddressMapping.LightPlankFlashTopologyOccupancy1, "", 0);
            FlashTopology.FlashTopologyValuePrase1(FlashPTopobytes, _scanBdProperty.FlashPTopology);
        }
        /// <summary>
        /// The address depends on the chip. ICN2038S and SM16237 use the 2038S address; the other
        /// chips the caller admits use the 9868A address. Both read the same occupancy.
        /// </summary>
        bool ReadBlankOptimizationLevelAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //空白优化级别
            byte[] blankOptimizationLevelArray = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                                    scanBdAddr, (int)((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237) ?
                                                                                                                 TGProtocol.AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1 : TGProtocol.AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1),
                                                                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                                    STR_TAG_ReadBlankOptimizationLevel, TGProtocol.AddressMapping.Scanner_BlankOptimizationLevelOccupancy, "", 0);

            if (blankOptimizationLevelArray == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            // Only the first byte is used, divided by 4 with integer division, so 12 and 15 both
            // give level 3.
            _scanBdProperty.BlankOptimizationLevel = (byte)(blankOptimizationLevelArray[0] / 4);

            return true;
        }
        /// <summary>
        /// Red gamma is read as a SPECIAL_FILE through the temporary gamma file.
        /// SaveLS99XXChipConfig later copies this table, so it must be set before the PM data step.
        /// </summary>
        bool ReadRedGammaTableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] redGammaBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_FILE, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                       scanBdAddr, (int)TGProtocol.AddressMapping.RedGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                       STR_TAG_ReadRedGammaTable, TGProtocol.AddressMapping.RedGammaTableOccupancy, ConstValue.TEMP_GAMMA_FILE,
                                                                                       0);
            if (redGammaBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }

            _scanBdProperty.RedGammaTable = redGammaBuffer;
            return true;

        }
        /// <summary>
        /// The OE table is read the same way through its own temporary file and stored unchanged as
        /// OEData.
        /// </summary>
        bool ReadOETableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] oeTableBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_FILE, _selectedPortName, (byte)DeviceTypes.SendingCard,
                                                                                      senderAddr, portAddr, scanBdAddr, (int)TGProtocol.AddressMapping.OETableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                      STR_TAG_ReadOETable, TGProtocol.AddressMapping.OETableOccupancy, ConstValue.TEMP_OE_FILE,
                                                                                      0);
            if (oeTableBuffer == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = "ReadScannerError";//扫描板回读翻译的key
                return false;
            }
            _scanBdProperty.OEData = oeTableBuffer;
            return true;
        }
        /// <summary>
        /// Unlike most helpers, this one fails on an empty reply as well as a null one, with its
        /// own ReadLowGrayError key.
        /// </summary>
        bool ReadLowParams(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] readBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                             scanBdAddr, TGProtocol.AddressMapping.ScannerSoftSpace, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                             "STR_TAG_ReadLowParams", TGProtocol.AddressMapping.ScannerSoftSpaceOccupancy, "", 0);
            if (readBuffer == null || readBuffer.Length == 0)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadLowGrayError";
                return false;
            }
            else
            {
                global::LCT.Global.Global.GammaLowParams findPower = new global::LCT.Global.Global.GammaLowParams();
                // The buffer is handed to findPower.ToArray, and the four low-gray and low-pay
                // open and close values are then copied from it into the board property.
                findPower.ToArray(readBuffer);
                _scanBdProperty.LowGrayXbitClose = findPower.LowGrayXbitClose;
                _scanBdProperty.LowGrayXbitOpen = findPower.LowGrayXbitOpen;
                _scanBdProperty.LowPayXbitClose = findPower.LowPayXbitClose;
                _scanBdProperty.LowPayXbitOpen = findPower.LowPayXbitOpen;
            }
            return true;
        }
        /// <summary>
        /// Fails on a null or empty reply, with the key ReadWhiteBrightValue.
        /// </summary>
        bool ReadWhiteBrightValue(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] readBuffer1 = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                            scanBdAddr, (int)global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_WhiteBrightAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                            "ReadWhiteBrightValue", global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_WhiteBrightAddr_length, "", 0);
            if (readBuffer1 == null || readBuffer1.Length == 0)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadWhiteBrightValue";
                return false;
            }
            // Byte 1 is the white brightness. WhiteBrightEx keeps only the high nibble of byte 0,
            // so 0x3A gives 0x30 and the low-nibble bits are dropped.
            _scanBdProperty.WhiteBright = readBuffer1[1];
            _scanBdProperty.WhiteBrightEx = readBuffer1[0] & 0xF0;//如果高亮关闭了,value的高四位不为0,实际存储为value>>4
            return true;
        }
        /// <summary>
        /// Reads the correction threshold area and takes fields at fixed offsets. The reply must
        /// reach offset 349, and offset 332 plus the paint threshold length; otherwise Array.Copy
        /// or the indexer throws and the caller's catch reports a failure.
        /// </summary>
        bool ReadCorrectThresholdInfo(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] readBuffer2 = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                            scanBdAddr, (int)global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_CorrectionThresholdBaseAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                            "STR_TAG_ReadCorrectThresholdInfo", global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_CorrectionThresholdBaseAddr_length, "", 0);

            if (readBuffer2 == null || readBuffer2.Length == 0)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadCorrectThresholdInfoError";
                return false;
            }



            // Offset 244 holds the correction info state, and the eight bytes from 257 to 264 hold
            // the high threshold info.
            _scanBdProperty.ScanCorrectParams.SetCorrectionInfoState(readBuffer2[244]);

            byte[] buffer = new byte[8];
            Array.Copy(readBuffer2, 257, buffer, 0, buffer.Length);
            _scanBdProperty.ScanCorrectParams.SetHighThresholdInfo(buffer);

            buffer = new byte[global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_CorrectPaintThresholdValueAddr_length];
            Array.Copy(readBuffer2, 332, buffer, 0, buffer.Length);
            // The paint threshold bytes start at 332 and run for the constant length used to size
            // buffer. Bit 7 of offset 349 then sets AutoHotCorrectLightUpload, so 0x81 gives true
            // and 0x7F gives false.
            _scanBdProperty.ScanCorrectParams.SetCorrectionPaintThresholdValue(buffer);

            //校正上传强制关闭开关 START
            _scanBdProperty.AutoHotCorrectLightUpload = ((readBuffer2[349] & 0x80) == 0x80);
            //校正上传强制关闭开关 END
            return true;
        }
        /// <summary>
        /// Reads the extra 64 data group output info and copies it into GroupSwapInfo from index 32
        /// on, leaving indexes below 32 as they were. GroupSwapInfo must be at least 32 plus the
        /// read length long.
        /// </summary>
        bool ReadCabinetData64GroupOutputInfo(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] swapData;
            swapData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                            scanBdAddr, (int)TGProtocol.AddressMapping.Data64GroupOutputInfoAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                            "ReadCabinetData64GroupOutputInfo", TGProtocol.AddressMapping.Data64GroupOutputInfoAddr_length, "", 0);
            if (swapData == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadCabinetData64GroupOutputInfo";
                SystemLogCtrl.Info("ScannerPropertyReaderNew >> ReadCabinetData64GroupOutputInfo : 64组数据回读失败！");
                return false;
            }
            //数据移位
            Array.Copy(swapData, 0, _scanBdProperty.GroupSwapInfo, 32, TGProtocol.AddressMapping.Data64GroupOutputInfoAddr_length);
            return true;
        }
        /// <summary>
        /// Reads the custom gamma table at the address and length that GetReadGammaAddr picked.
        /// </summary>
        bool ReadCustomGammaNew(byte senderAddr, byte portAddr, ushort scanBdAddr,int gammaAddr, int gammaTableLength, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] newGammaBuffer = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                           scanBdAddr, gammaAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                       "ReadCustomGammaNew", gammaTableLength, "", 0);
            if (newGammaBuffer == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadCustomGammaNew";
                SystemLogCtrl.Info("ScannerPropertyReaderNew >> ReadCustomGammaNew : 新gamma(TBS)回读失败！");
                return false;
            }

            // NewGammaTable becomes a new array of exactly gammaTableLength bytes, copied from the
            // start of the reply.
            _scanBdProperty.NewGammaTable = new byte[gammaTableLength];
            Array.Copy(newGammaBuffer, 0, _scanBdProperty.NewGammaTable, 0, gammaTableLength);

            return true;
        }

        /// <summary>
        /// Reads the board run-line table as a SPECIAL_FILE and stores it as the board-level
        /// PointTableData. This is separate from the module point table that
        /// ReadModuleRunLineAndHandleIt reads.
        /// </summary>
        bool ReadScanBoardRunLineTableAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] runLineData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_FILE, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                    scanBdAddr, (int)TGProtocol.AddressMapping.ScanBoardRunLineTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                    STR_TAG_ReadScanBoardRunLineTable, TGProtocol.AddressMapping.ScanBoardRunLineTableOccupancy, ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                                                                                    0);
            if (runLineData == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            //通用点表转换
            _scanBdProperty.PointTableData = runLineData;
            return true;
        }
        /// <summary>
        /// Reads the double-lock status word and fails only on a null reply.
        /// </summary>
        bool ReadScanBoardDoubleLockAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //解锁状态
            byte[] lockStates = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                   scanBdAddr, (int)TGProtocol.AddressMapping.ScannerDoubleLockAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                   STR_TAG_ReadDoubleLock, TGProtocol.AddressMapping.DoubleLockPointOccupancy, "", 0);
            if (lockStates == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }
            int lockData;
            Nova.Lct.Framework.Global.Global.ParseData(lockStates, out lockData);
            // The parsed word is split by bit masks. Bits 4 to 6 give the lock state, which must
            // equal 5 to mark locking as started; bits 2 and 3 give the current position, and bits
            // 0 and 1 the phase. For 0x56 that is state 5 (so true), position 1 and phase 2.
            byte lockState = (byte)((lockData & 0x70) >> 4);
            _scanBdProperty.IsStartDoubleLock = (lockState == 0x05);//是否开始解锁
            _scanBdProperty.CurrentPosition = (byte)((lockData & 0x0C) >> 2);
            _scanBdProperty.CurrentPhase = (byte)((lockData & 0x03));
            return true;
        }
        /// <summary>
        /// Reads the delay time. A null reply fails the read for every chip, but the parsed value
        /// is stored only when the chip property is a ChipICN2038SExtendProperty.
        /// </summary>
        bool ReadScanBoardDelayTimeAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //延时时间
            byte[] delayTimeArray = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                      scanBdAddr, (int)TGProtocol.AddressMapping.DelayTimeAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                      "ReadScanBoardDelayTime", TGProtocol.AddressMapping.DelayTimeOccupancy, "", 0);
            if (delayTimeArray == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadScannerError";
                return false;
            }

            int delayTimeRead;
            Nova.Lct.Framework.Global.Global.ParseData(delayTimeArray, out delayTimeRead);

            if (_scanBdProperty.ChipPropey is ChipICN2038SExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICN2038SExtendProperty).RDelayTime = delayTimeRead;
            }
            return true;
        }
        /// <summary>
        /// Reads 68 bytes (70 minus 2) of monitor group swap data.
        /// </summary>
        bool ReadMonitorDataSwapInfoAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            byte[] swapData;
            //监控交换数据功能
            swapData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                            scanBdAddr, (int)TGProtocol.AddressMapping.MonitorGroupSwapInfoAndEnAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "ReadMonitorSwapInfo", (70 - 2), "", 0);
            if (swapData == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = "ReadMonitorSwapInfo";
                return false;
            }
            // Bytes 0 to 3 form a header. Swap is enabled only when byte 0 equals 5, and
            // everything from byte 4 on is kept as the swap info, which is 64 bytes for a full
            // 68-byte reply.
            byte[] curData = new byte[swapData.Length - 4];
            Array.Copy(swapData, 4, curData, 0, curData.Length);
            _scanBdProperty.MonitorGroupSwapEnable = (swapData[0] == 0x05);
            _scanBdProperty.MonitorGroupSwapInfo = curData;
            return true;
        }
        /// <summary>
        /// Cabinet information is optional: a null reply leaves an empty CabinetInfomation instead
        /// of failing.
        /// </summary>
        void ReadCabinetInfoAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            byte[] cabinetInfoData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                     scanBdAddr, (int)TGProtocol.AddressMapping.CabinetAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                     "ReadCabinetInfo", TGProtocol.AddressMapping.CabinetOccupancy, "", 0);
            _scanBdProperty.CabinetInfo = (cabinetInfoData != null) ? GetCabinetInfo(cabinetInfoData) : new CabinetInfomation();
        }
        /// <summary>
        /// Returns true without sending a request when the channel feature is disabled or its count
        /// is zero. Only an enabled, nonzero count triggers a read.
        /// </summary>
        bool ReadScannerChipChannelAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            if (GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out int channelNumber))
            {
                if (channelNumber > 0)
                {
                    // The read length is the channel count divided by 8 and rounded up, so 20
                    // channels read 3 bytes and 16 read 2.
                    byte[] channelData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,
                                                                                scanBdAddr, (int)TGProtocol.AddressMapping.Module_RemoveChipChannelAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "ReadScanner_ChipChannel", (int)Math.Ceiling((double)channelNumber / 8), "", 0);
                    if (channelData == null)
                    {
                        result = ReplyPackageResult.Failure;
                        resultMsgLanguageKey = "ReadScanner_ChipChannel";
                        return false;
                    }
                    _scanBdProperty.StandardLedModuleProp.ChannelData = channelData;
                }
            }
            return true;
        }
        /// <summary>
        /// Picks the address, length and tag for the LS99xx chip, reads the PM data straight into
        /// the chip data's existing PmData array, then runs the chip's parameter calculation.
        /// </summary>
        bool ReadPmDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            // Defaults to 2 KB at the DM second address with the 9918 tag. LS9918 lowers the
            // length to 1 KB, LS9935 raises it to 4 KB, and LS9929, LS9926 and LS9930 keep the
            // default.
            int length = 2 * 1024;
            byte[] buffer = null;
            //长度加大，pm data 等于加载在1.4p里面
            string timeKey = STR_TAG_ReadScannerParametersSc9918Special;
            uint readAddress = TGProtocol.AddressMapping.Scanner_DmSecondAddr;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
            {
                length = 1 * 1024;
                buffer = _scanBdProperty.LS9918Data.PmData;

            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
            {
                buffer = _scanBdProperty.LS9929Data.PmData;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
            {
                buffer = _scanBdProperty.LS9926Data.PmData;

            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                buffer = _scanBdProperty.LS9930Data.PmData;

            }
            else if(_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
            {
                length = 4 * 1024;
                buffer = _scanBdProperty.LS9935Data.PmData;

            }
            else
            {
                // Given the caller's check, only LS9960 reaches this branch. It switches to the DM
                // PMA address and the 9960 tag but keeps the 2 KB length.
                timeKey = STR_TAG_ReadScannerParametersSc9960Special;
                readAddress = TGProtocol.AddressMapping.Scanner_DmPMAAddr;
                buffer = _scanBdProperty.LS9960Data.PmData;
            }

            //读芯片特有参数：
            byte[] lshubSpecialData = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard,
                                                                                         senderAddr, portAddr, scanBdAddr, (int)readAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         timeKey, length, "", 0);

            if (lshubSpecialData == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                // The tag doubles as the language key on failure.
                resultMsgLanguageKey = timeKey;//扫描板回读翻译的key
                return false;
            }

            // Copies the whole reply into the existing PmData array in place, so that array must
            // be at least as long as the requested length.
            Array.Copy(lshubSpecialData, buffer, lshubSpecialData.Length);

            // The field is passed by ref, so the method below works on the same board property.
            SaveLS99XXChipConfig(ref _scanBdProperty);


            return true;
        }

        /// <summary>从带刷新率接口芯片寄存器类解析数据</summary>
        bool ReadChipAutoAdjustRefreshRateDataAndHandleIt(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //读芯片的刷新率的配置参数数据
            byte[] chipAutoAdjust = ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard,
                                                                                       senderAddr, portAddr, scanBdAddr, (int)(_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                       STR_TAG_IChipAutoAdjustRefreshRateParam, (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamDataLen, "", 0);
            // The address and length come from the IChipAutoAdjustRefreshRateConfig
            // implementation. A null reply returns the tag as the language key.
            if (chipAutoAdjust == null)
            {
                result = ReplyPackageResult.Failure;//设置结果为失败
                resultMsgLanguageKey = STR_TAG_IChipAutoAdjustRefreshRateParam;//扫描板回读翻译的key
                return false;
            }
            if (_scanBdProperty.ChipAutoAdjustRefreshRateParam != null)
            {
                if (_scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                {
                    (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).FromAutoAdjustParamBytes(chipAutoAdjust);
                }
            }
            return true;
        }

        /// <summary>读取2.1芯片相关信息数据</summary>
        bool ReadFrequency21Params(byte senderAddr, byte portAddr, ushort scanBdAddr, ref ReplyPackageResult result, ref string resultMsgLanguageKey)
        {
            //获取检测芯片特征类
            if (SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipInfo(this._scanBdProperty.StandardLedModuleProp.DriverChipType) == null)
            {
                // A driver chip with no chip info from ChipDataMaker fails at once, before any
                // request is sent.
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }

            //读取模组裁剪数据
            byte[] bufByteDataFromBoard = this.GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.Frequency21ParamAddr, TGProtocol.AddressMapping.Frequency21ParamLenght);
            // Every read in this method goes through GetData, and any null reply fails with the
            // Frequency21Params key. Blocks read before that point stay assigned.
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            // The raw parameter block is copied into a new array on the board property.
            this._scanBdProperty.Frequency21Param = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, this._scanBdProperty.Frequency21Param, bufByteDataFromBoard.Length);

            //参数解析
            ChipSpecialICDataBase dataBase = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipSpecialICDataBase(_scanBdProperty.StandardLedModuleProp.DriverChipType);
            // The special IC data object returned for this chip type is filled in place. The RAM
            // header comes first, then six regions (LatRam, DecodeRAM, RAMA, RAMB, ICReg and
            // ParamReg) for each of four sets: Normal, PowerOn, SpotCheck and RBPoint. A region
            // uses the same length constant in every set.
            if (dataBase == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }

            // 读取裁剪的RamHeader
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.Frequency21RAMHeaderAddr, TGProtocol.AddressMapping.Frequency21RAMHeaderLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            // Each region is copied into a fresh array sized to the reply rather than to the
            // requested length.
            dataBase.RamHeader = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RamHeader, bufByteDataFromBoard.Length);

            // 读取裁剪的常规LAT RAM  从异形屏区域读取（更加准确）
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalLatRamAddr, TGProtocol.AddressMapping.LatRamLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.NormalLatRam = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalLatRam, bufByteDataFromBoard.Length);

            // 读取裁剪的常规DecodeRAM  从异形屏区域读取（更加准确）
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalDecodeRAMAddr, TGProtocol.AddressMapping.DecodeRAMLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.NormalDecodeRAM = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalDecodeRAM, bufByteDataFromBoard.Length);

            // 读取裁剪的常规RAMA
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalRAMAAddr, TGProtocol.AddressMapping.RAMALenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.NormalRAMA = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalRAMA, bufByteDataFromBoard.Length);

            // 读取裁剪的常规RAMB
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalRAMBAddr, TGProtocol.AddressMapping.RAMBLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.NormalRAMB = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalRAMB, bufByteDataFromBoard.Length);

            // 读取裁剪的常规ICReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalICRegAddr, TGProtocol.AddressMapping.ICRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.NormalICReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalICReg, bufByteDataFromBoard.Length);

            // 读取裁剪的常规ParamReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.NormalParamRegAddr, TGProtocol.AddressMapping.ParamRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }

            dataBase.NormalParamReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.NormalParamReg, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn LatRam
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnLatRamAddr, TGProtocol.AddressMapping.LatRamLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnLatRam = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnLatRam, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn DecodeRAM
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnDecodeRAMAddr, TGProtocol.AddressMapping.DecodeRAMLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnDecodeRAM = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnDecodeRAM, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn RAMA
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnRAMAAddr, TGProtocol.AddressMapping.RAMALenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnRAMA = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnRAMA, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn RAMB
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnRAMBAddr, TGProtocol.AddressMapping.RAMBLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnRAMB = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnRAMB, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn ICReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnICRegAddr, TGProtocol.AddressMapping.ICRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnICReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnICReg, bufByteDataFromBoard.Length);

            // 读取裁剪的PowerOn ParamReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.PowerOnParamRegAddr, TGProtocol.AddressMapping.ParamRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.PowerOnParamReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.PowerOnParamReg, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck LatRam
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckLatRamAddr, TGProtocol.AddressMapping.LatRamLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckLatRam = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckLatRam, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck DecodeRAM
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckDecodeRAMAddr, TGProtocol.AddressMapping.DecodeRAMLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckDecodeRAM = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckDecodeRAM, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck RAMA
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckRAMAAddr, TGProtocol.AddressMapping.RAMALenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckRAMA = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckRAMA, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck RAMB
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckRAMBAddr, TGProtocol.AddressMapping.RAMBLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckRAMB = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckRAMB, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck ICReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckICRegAddr, TGProtocol.AddressMapping.ICRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckICReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckICReg, bufByteDataFromBoard.Length);

            // 读取裁剪的SpotCheck ParamReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.SpotCheckParamRegAddr, TGProtocol.AddressMapping.ParamRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.SpotCheckParamReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.SpotCheckParamReg, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 LatRam
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointLatRamAddr, TGProtocol.AddressMapping.LatRamLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointLatRam = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointLatRam, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 DecodeRAM
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointDecodeRAMAddr, TGProtocol.AddressMapping.DecodeRAMLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointDecodeRAM = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointDecodeRAM, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 RAMA
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointRAMAAddr, TGProtocol.AddressMapping.RAMALenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointRAMA = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointRAMA, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 RAMB
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointRAMBAddr, TGProtocol.AddressMapping.RAMBLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointRAMB = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointRAMB, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 ICReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointICRegAddr, TGProtocol.AddressMapping.ICRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointICReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointICReg, bufByteDataFromBoard.Length);

            // 读取裁剪的环视点 ParamReg
            bufByteDataFromBoard = GetData(senderAddr, portAddr, scanBdAddr, TGProtocol.AddressMapping.RBPointParamRegAddr, TGProtocol.AddressMapping.ParamRegLenght);
            if (bufByteDataFromBoard == null)
            {
                result = ReplyPackageResult.Failure;
                resultMsgLanguageKey = STR_TAG_Frequency21Params;
                return false;
            }
            dataBase.RBPointParamReg = new byte[bufByteDataFromBoard.Length];
            Array.Copy(bufByteDataFromBoard, dataBase.RBPointParamReg, bufByteDataFromBoard.Length);

            // Success means the parameter block, the RAM header and all 24 region arrays were
            // read.
            return true;
        }

        /// <summary>
        /// Turns a byte pair into a decimal. The first byte is the whole part, and the first two
        /// decimal digits of the second byte, zero-padded, are the hundredths. Bytes 12 and 5 give
        /// "05", so 12.05; bytes 12 and 150 give "15", so 12.15.
        /// </summary>
        float RestoreByteArray(byte[] array, int offset)
        {
            float temp = float.Parse(array[offset].ToString());
            int number = array[offset +1];
            string s = number.ToString();
            return temp + Convert.ToSingle(s.PadLeft(2, '0').Substring(0, 2)) / 100;
        }
        /// <summary>
        /// Reads the first two bytes as a UInt16 in the platform's byte order. The feature counts
        /// as enabled only when the value divided by 0x5000 is exactly 1, and the count is the
        /// remainder. So 0x5014 is enabled with 20 channels, 0x1014 is disabled, and 0xA014 is
        /// disabled because the quotient is 2.
        /// </summary>
        bool GetChannelEnable(byte[] ChannelEnableData, out int ChannelNumber)
        {
            ushort data = BitConverter.ToUInt16(ChannelEnableData, 0);
            bool ChannelEnable = (data / 0x5000) == 1;
            ChannelNumber = data % 0x5000;
            return ChannelEnable;
        }

        /// <summary>
        /// Does nothing unless the chip property is a ChipGW6808ExtendProperty. Then data[0] to
        /// data[31] go to ConfigValue1 to ConfigValue32 in order, and the array itself is kept as
        /// ConfigArray, so the reply must hold at least 32 bytes.
        /// </summary>
        void GetGW6808Config(byte[] data)
        {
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
        /// Decodes only a reply of exactly 16 bytes; any other length gives a default
        /// CabinetInfomation. Bytes 0 to 9 are five RestoreByteArray pairs, and bytes 10 to 13 are
        /// two big-endian 16-bit pixel sizes, so 0x01, 0x40 gives 320. Bytes 14 and 15 are not
        /// read.
        /// </summary>
        CabinetInfomation GetCabinetInfo(byte[] databyte)
        {
            CabinetInfomation cabinetinfo = new CabinetInfomation();

            if (databyte != null && databyte.Length == 16)
            {
                cabinetinfo.Weight = RestoreByteArray(databyte, 0);
                cabinetinfo.Power = RestoreByteArray(databyte, 2);
                cabinetinfo.Voltage = RestoreByteArray(databyte, 4);
                cabinetinfo.Width = RestoreByteArray(databyte, 6);
                cabinetinfo.Height = RestoreByteArray(databyte, 8);
                cabinetinfo.PixelWidth = (databyte[10] << 8) + databyte[11];
                cabinetinfo.PixelHeight = (databyte[12] << 8) + databyte[13];
            }

            return cabinetinfo;
        }

        /// <summary>
        /// The parameter shadows the field of the same name. The caller passes that field by ref,
        /// so both names refer to the same board property.
        /// </summary>
        void SaveLS99XXChipConfig(ref ScanBoardProperty _scanBdProperty)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            try
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate();
                    // For LS9929, LS9935, LS9926 and LS9930, the calculator works on a clone of
                    // the chip data and runs the same sequence: ReadParamaters with the module
                    // DecType, UpdateNovaPortPhase with the physical data group count, Initailize,
                    // then UpdateParamaters. The red gamma table is then copied into GameTable,
                    // and CopyTo writes the result back into the board's chip data.
                    conversionAlgorithim.ls9929Data = _scanBdProperty.LS9929Data.Clone() as LS9929Data;
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    conversionAlgorithim.ReadParamaters(false, decType);
                    conversionAlgorithim.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    conversionAlgorithim.Initailize(false);
                    conversionAlgorithim.UpdateParamaters(true);
                    // Copies the full length of RedGammaTable, so GameTable must be at least that
                    // long.
                    Array.Copy(_scanBdProperty.RedGammaTable, conversionAlgorithim.ls9929Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    conversionAlgorithim.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
                }
                else if(_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate();
                    conversionAlgorithim.ls9935Data = _scanBdProperty.LS9935Data.Clone() as LS9935Data;
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    conversionAlgorithim.ReadParamaters(false, decType);
                    conversionAlgorithim.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    conversionAlgorithim.Initailize(false);
                    conversionAlgorithim.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, conversionAlgorithim.ls9935Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    conversionAlgorithim.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);

                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    SyveTra.GigabitSystem.LS9926Caculater.LS9926SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9926Caculater.LS9926SpecialParamterCaculate();
                    conversionAlgorithim.ls9926Data = _scanBdProperty.LS9926Data.Clone() as LS9926Data;
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    conversionAlgorithim.ReadParamaters(false, decType);
                    conversionAlgorithim.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    conversionAlgorithim.Initailize(false);
                    conversionAlgorithim.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, conversionAlgorithim.ls9926Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    conversionAlgorithim.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    SyveTra.GigabitSystem.LS9930Caculater.LS9930SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9930Caculater.LS9930SpecialParamterCaculate();
                    conversionAlgorithim.ls9930Data = _scanBdProperty.LS9930Data.Clone() as LS9930Data;
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    conversionAlgorithim.ReadParamaters(false, decType);
                    conversionAlgorithim.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    conversionAlgorithim.Initailize(false);
                    conversionAlgorithim.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, conversionAlgorithim.ls9930Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    conversionAlgorithim.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    SyveTra.GigabitSystem.LS9918Caculater.LS9918SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9918Caculater.LS9918SpecialParamterCaculate();
                    conversionAlgorithim.ls9918Data = _scanBdProperty.LS9918Data.Clone() as LS9918Data;
                    // LS9918 and LS9960 only run ReadParamaters on the clone before it is copied
                    // back.
                    conversionAlgorithim.ReadParamaters(false);
                    conversionAlgorithim.ls9918Data.CopyTo(_scanBdProperty.LS9918Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    SyveTra.GigabitSystem.LS9960Caculater.LS9960SpecialParamterCaculate conversionAlgorithim = new SyveTra.GigabitSystem.LS9960Caculater.LS9960SpecialParamterCaculate();
                    conversionAlgorithim.LS9960Data = _scanBdProperty.LS9960Data.Clone() as LS9960Data;
                    conversionAlgorithim.ReadParamaters(false);
                    conversionAlgorithim.LS9960Data.CopyTo(_scanBdProperty.LS9960Data);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so ReadPmDataAndHandleIt still reports
                // success when the calculation fails.
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
            }
        }

        /// <summary>
        /// Shorthand request used by the Frequency21 reads: SPECIAL_DATA with the common command
        /// timeout, an empty tag and no temporary file.
        /// </summary>
        byte[] GetData(byte senderAddr, byte portAddr, ushort scanBdAddr,uint addr,int length)
        {
            return ApplicationService.Instance().CommonReceiveCommand(_systemType, DataType.SPECIAL_DATA, _selectedPortName, (byte)DeviceTypes.SendingCard, senderAddr, portAddr,scanBdAddr, 
                                                                        (int)addr, CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT, "", length, "", 0);
        }
    }
}
