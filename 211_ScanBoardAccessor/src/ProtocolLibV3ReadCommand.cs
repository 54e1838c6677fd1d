/*
 * Reads a receiver card's parameters and version data through the shared data accessor and unpacks
 * them into the shared ReceiverCard instance. ReadReceiverCardParam is the main path. It reads
 * blocks in a fixed order, because later read lengths and branches depend on values unpacked from
 * earlier blocks, such as the point count, door count, driver chip and auto-frequency version.
 * Each block comes either from the hardware in chunks of at most 4096 bytes or, when an rcfgx file
 * or bin page is loaded, from the parsed per-address byte map; the three-argument ReadReceiverData
 * makes that choice. A bin page is supplied by setting _binReadParam for the span of one call and
 * clearing it in a finally block. Results come back as a PackageReadResult whose state and
 * ReadFailType name the block that stopped the read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.CommunicationProtocol;
using ProtocalLibComomon;
using ThirdGenProtocolLib;
using Nova.SampleFrameWork.Common;
using ScanBoardAccessor.Opration;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Common;
using BRARARIO.ControllerMode.Equipment;
using Common.Params;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.TemperatureCalibration;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object;
using Nova.DMLayer.Common.Tools;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.CabinetConstruction;
using static Nova.DMLayer.Object.Cabinet.RcfgxFileHelper;
using static Nova.DMLayer.Object.Cabinet.CabinetConvertHelper;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Newtonsoft.Json;
using Common.Public;

namespace ScanBoardAccessor
{
    /// <summary>
    /// Reads and writes go to objects taken from singletons, so what this class changes on the card
    /// is visible to other code holding the same shared instances.
    /// </summary>
    public class ProtocolLibV3ReadCommand : IParamReadCommand
    {
        /// <summary>
        /// Taken from the singleton when the object is built; every read and send in this class
        /// goes through it.
        /// </summary>
        public IDataAccessor dataAccessor = SendScanBoardParameters.Instance.Accessor;

        /// <summary>
        /// Holds the shared card from construction time. ReadReceiverCardParam fetches the shared
        /// instance again at its start, creating one if the slot is null, so its updates land on
        /// the current shared card.
        /// </summary>
        private ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        /// <summary>
        /// Setting this replaces only the local reference; the next ReadReceiverCardParam call
        /// overwrites it again from the shared instance.
        /// </summary>
        public ReceiverCard card
        {
            get
            {
                return _receiverCard;
            }
            set
            {
                _receiverCard = value;
            }
        }

        /// <summary>
        /// Reads two 256-byte blocks from two fixed addresses with one request object and parses
        /// them the same way. Bytes 4 to 7 become a dotted hex version and bytes 8 to 127 become an
        /// ASCII note with NUL characters removed and trimmed. For example, bytes 1, 2, 0x0a, 0
        /// give "1.2.a.0". Any exception, such as null or short data, returns false.
        /// equip.ProgramInfo is assigned before reading, so after a failure it can hold a partly
        /// filled object.
        /// </summary>
        public bool ReadProgramVerInfo(MxControllerEquipment equip)
        {
            try
            {
                var info = new ProgramVerInfo();
                equip.ProgramInfo = info;
                info.OutputId = equip.OutputId;
                info.Index = equip.Index;
                // Length is set once and reused for the second read; only the address changes.
                var request = new PackageRequestV3();
                request.Length = 256;
                request.ScanboardAddr = 0x800_0000;
                // If Data is null or shorter than 128 bytes, GetString or the indexing below
                // throws, and the catch returns false.
                request.DataThree = dataAccessor.ReadData(request, false, equip).Data;
                info.FPGANote = System.Text.Encoding.ASCII.GetString(request.DataThree, 8, 120).Replace("\0", "").Trim();
                info.FPGAVersion = request.DataThree[4].ToString("x") + "." + request.DataThree[5].ToString("x") + "." + request.DataThree[6].ToString("x") + "." + request.DataThree[7].ToString("x");

                request.ScanboardAddr = 0x900_0000;
                request.DataThree = dataAccessor.ReadData(request, false, equip).Data;
                info.MCUNote = System.Text.Encoding.ASCII.GetString(request.DataThree, 8, 120).Replace("\0", "").Trim();
                info.MCUVersion = request.DataThree[4].ToString("x") + "." + request.DataThree[5].ToString("x") + "." + request.DataThree[6].ToString("x") + "." + request.DataThree[7].ToString("x");

                // The values are copied onto equip only after both blocks have parsed, so a
                // failure leaves these four fields as they were.
                equip.FPGANote = info.FPGANote;
                equip.FPGAVersion = info.FPGAVersion;
                equip.MCUNote = info.MCUNote;
                equip.MCUVersion = info.MCUVersion;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads 64 bytes from one fixed address and returns the accessor's state and data
        /// unchanged, including on failure.
        /// </summary>
        public Tuple<PackageResult, byte[]> ReadFunctionList()
        {
            var packageRequest = new PackageRequestV3
            {
                ScanboardAddr = 0x200_0220,
                Length = 64
            };
            var res = dataAccessor.ReadData(packageRequest, true);
            return new Tuple<PackageResult, byte[]>(res.State, res.Data);
        }

        /// <summary>
        /// Single-byte read. Data is copied into the result only on success; otherwise it stays as
        /// the new result was constructed.
        /// </summary>
        public PackageReadResult ReadVideoSourceFormat()
        {
            var result = new PackageReadResult();
            var packageRequest = new PackageRequestV3
            {
                ScanboardAddr = 0x200_0107,
                Length = 1
            };
            var res = dataAccessor.ReadData(packageRequest, true);
            result.State = res.State;
            if (res.State == PackageResult.Successful)
            {
                result.Data = res.Data;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as ReadVideoSourceFormat, for a different single byte.
        /// </summary>
        public PackageReadResult ReadLow_Effect()
        {
            var result = new PackageReadResult();
            var packageRequest = new PackageRequestV3
            {
                ScanboardAddr = 0x200_01D9,
                Length = 1
            };
            var res = dataAccessor.ReadData(packageRequest, true);
            result.State = res.State;
            if (res.State == PackageResult.Successful)
            {
                result.Data = res.Data;
            }
            return result;
        }

        /// <summary>
        /// Passes a null file name. If no bin page is pending in _binReadParam,
        /// RcfgxFileHelper.ReadRcfgxFile(null) decides whether a file counts as loaded.
        /// </summary>
        public PackageReadResult ReadReceiverCardParam()
        {
            return ReadReceiverCardParam((string)null);
        }

        /// <summary>
        /// Created fresh by each ReadReceiverCardParam call. It collects the raw blocks and the
        /// fields unpacked from them, which later steps use for read lengths and checks.
        /// </summary>
        private RecviverCardReadParam _receiverCardReadParam;
        /// <summary>
        /// Fills _receiverCard block by block. At the first mandatory failure it returns Failed, or
        /// the read state, with a ReadFailType. Mandatory steps are: file data, the capability
        /// block, the module run line table, the irregular cabinet data, the cabinet conversion,
        /// the card point table, the auto-frequency block, the four-data bin limit, and the final
        /// auto-frequency update. Optional blocks that fail are skipped and leave the earlier card
        /// values in place.
        /// </summary>
        public PackageReadResult ReadReceiverCardParam(string fileName)
        {
            _receiverCardReadParam = new RecviverCardReadParam();
            if (CommonConstValue.Instance.ReceiverCardInstance == null)
            {
                CommonConstValue.Instance.ReceiverCardInstance = new ReceiverCard();
            }
            _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
            // A pending bin page takes priority over the file name, so no file is read during
            // ReadReceiverCardParam(byte[]).
            var rcfgxFileReadParam = _binReadParam ?? RcfgxFileHelper.ReadRcfgxFile(fileName);
            // For a file or bin page, both parts must be non-null. A bin page sets xmlData to an
            // empty array, which passes this check.
            if (rcfgxFileReadParam.IsRcfgxFile)
            {
                if (rcfgxFileReadParam.binData == null || rcfgxFileReadParam.xmlData == null)
                {
                    return new PackageReadResult()
                    {
                        State = PackageResult.Failed,
                        ReadFailParamType = ReadFailType.LoadRcfgxFileFail,
                    };
                }
            }

            // The capability block is mandatory. It is the first block unpacked into
            // _receiverCardReadParam, and later steps read fields of that object for their lengths
            // and branches.
            var dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamOccupancy,
                ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamAddr, rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                _receiverCardReadParam.Address200Data = dataResult.Item2;
                // The same bytes are unpacked three ways: into the read param, into the card, and
                // into the card's temperature calibration info when it has one.
                NormalSingleton<ReceiverCardDataReadOperate>.Instance.ScanBoardParamFromBytes(dataResult.Item2, ref _receiverCardReadParam);
                NormalSingleton<ReceiverCardOperate>.Instance.Address200DataToScanBoard(_receiverCardReadParam.Address200Data, ref _receiverCard, true);
                _receiverCard.TempCalibrationInfo?.BytesToTemperatureCalibrationInfo(dataResult.Item2);
                // ischip looks the driver chip up by ID alone. isPLL is true only when reading
                // from a file or bin page and the lookup by ID plus DriverTypePro fails. The
                // decode type must be both a defined ModuleDecodeType value and a listed decode
                // chip with the matching DecodeTypePro.
                var ischip = ChipCommon.Factory.ChipFactoryHelper.IsChipExists(new ModuleChipType(_receiverCardReadParam.DriverChipID));
                var isPLL = rcfgxFileReadParam.IsRcfgxFile && !ChipCommon.Factory.ChipFactoryHelper.IsChipExists(_receiverCardReadParam.DriverChipID, _receiverCardReadParam.DriverTypePro);
                var isdecode =
                    Enum.IsDefined(typeof(ModuleDecodeType), Convert.ToInt32(_receiverCardReadParam.DecodeType));
                var isdecode2 = ChipCommon.Model.ArrayChipMarker.Instance.GetAllDecodeChipInfo()
                .Exists(p => p.DecodeTypePro == _receiverCardReadParam.DecodeTypePro && p.ChipCode == _receiverCardReadParam.DecodeType);
                // Fails with GetChipFail when the chip is unknown, when isPLL is true, or when
                // either decode check fails. Example: a hardware read with a known chip gives
                // isPLL false, so only ischip and the two decode checks decide.
                if (!(ischip && !isPLL) || !isdecode || !isdecode2)
                {
                    return (new PackageReadResult()
                    {
                        State = PackageResult.Failed,
                        Data = dataResult.Item2,
                        ReadFailParamType = ReadFailType.GetChipFail
                    });
                }
            }
            else
            {
                // Covers both a failed read and a successful read with no bytes. The accessor's
                // state is passed through unchanged together with ScanBoardCapabilityError.
                return (new PackageReadResult()
                {
                    State = dataResult.Item1,
                    Data = dataResult.Item2,
                    ReadFailParamType = ReadFailType.ScanBoardCapabilityError,
                });
            }

            // Optional 256-byte block. The three transition thresholds come from bytes 0xC1, 0xC2
            // and 0xC3 and are applied only when the transition-range feature is enabled.
            dataResult = this.ReadReceiverData(0x100, 0x0200_0400,rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                _receiverCardReadParam.Address200Offset400Data = dataResult.Item2;
                if (FunctionConfigHelper.ControlParam.IsTransitionRangeEnable)
                {
                    _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.TransitionR = dataResult.Item2[0xc1];
                    _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.TransitionG = dataResult.Item2[0xc2];
                    _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.TransitionB = dataResult.Item2[0xc3];
                }
            }

            // Optional block. When present, it replaces the card's NcpSpace and copies its
            // software info onto the card.
            dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.SoftWareSpaceOccupancy,
                ThirdGenerationAddressMappingScanBoard.SoftWareSpaceAddr, rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                _receiverCardReadParam.SoftWareSpaceData = dataResult.Item2;
                _receiverCard.NcpSpace = CovertOperate.ConvertDataToNcpSpace(_receiverCardReadParam.SoftWareSpaceData);
                CovertOperate.UpdateSoftWareInfoToCard(_receiverCard);
            }

            // The read length is two bytes per table point, so 1024 points give a 2048-byte read.
            // This block is mandatory.
            dataResult = this.ReadReceiverData(_receiverCardReadParam.TotalPointInTable * 2,
                ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr, rcfgxFileReadParam);
            if (dataResult.Item1 != PackageResult.Successful)
            {
                return (new PackageReadResult() { State = dataResult.Item1, Data = dataResult.Item2, ReadFailParamType = ReadFailType.ModuleRunLineTableError });
            }
            _receiverCardReadParam.ModulePointTable = dataResult.Item2;

            dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoOccupancy,
                ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoAddr, rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                _receiverCardReadParam.ModuleScanSequence = dataResult.Item2;
            }
            // 卡上重排或不规则,需要读取卡上点表
            if (_receiverCardReadParam.IsIrregular && (_receiverCardReadParam.DoorCount is 1 or 2 || _receiverCardReadParam.DoorCount > 4))
            {
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.ScannerIrCanbinetCfgOccupancy,
               ThirdGenerationAddressMappingScanBoard.ScannerIrCanbinetCfgAddr, rcfgxFileReadParam);
                if (dataResult.Item1 != PackageResult.Successful)
                {
                    return (new PackageReadResult() { State = dataResult.Item1, Data = dataResult.Item2, ReadFailParamType = ReadFailType.ScanBoardIrCabinetError });
                }
                _receiverCardReadParam.IrCabinetData = dataResult.Item2;
            }
            // The conversion runs for every layout, even when no cabinet data was read; false ends
            // the call with ExceedLimit.
            if (!NormalSingleton<ReceiverCardDataReadOperate>.Instance.IrregularCabinetDataToReceiverCard(_receiverCardReadParam, ref _receiverCard))
            {
                return (new PackageReadResult() { State = PackageResult.Failed, Data = dataResult.Item2, ReadFailParamType = ReadFailType.ExceedLimit });
            }

            // Refreshed from the card after the conversion, so the read param handed to the later
            // updates carries the chip type the card now holds.
            _receiverCardReadParam.DriverChipID = (ushort)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType;
            _receiverCardReadParam.DriverTypePro = _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverTypePro;

            if (_receiverCardReadParam.IsIrregular && (_receiverCardReadParam.DoorCount is 1 or 2 || _receiverCardReadParam.DoorCount > 4))
            {
                // The length is 4 bytes per point across data groups, points per drive and scans.
                // Example: 2 × 256 × 16 × 4 = 32768 bytes, which the hardware path reads in eight
                // 4096-byte chunks. A zero length skips the read.
                var len = this.GetCardPointTableReadLength(_receiverCardReadParam);
                if (len > 0)
                {
                    dataResult = this.ReadReceiverData(len,
                 ThirdGenerationAddressMappingScanBoard.ScanBoardRunLineTableAddr, rcfgxFileReadParam);
                    if (dataResult.Item1 != PackageResult.Successful)
                    {
                        return (new PackageReadResult() { State = dataResult.Item1, Data = dataResult.Item2, ReadFailParamType = ReadFailType.ScanBoardRunLineTableError });
                    }
                    _receiverCardReadParam.ScanBDPointTable = dataResult.Item2;
                    // The card-level point table just read is passed, together with the
                    // construction info, to update the module point table data.
                    NormalSingleton<ReceiverCardDataReadOperate>.Instance.UpdateMoudlePointTableFromScanRunLine(_receiverCardReadParam,
                        _receiverCard.ConstData.CabinetConstructionInfo);
                }
            }
            dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyOccupancy,
                ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyAddr, rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                // The flash info holder is created on demand so the topology bytes have an object
                // to go into.
                if (_receiverCard.ConstData.ModuleFlashInfo == null)
                {
                    _receiverCard.ConstData.ModuleFlashInfo = new ModuleFlashInfo();
                }
                _receiverCard.ConstData.ModuleFlashInfo.BytesToLightPlankFlashTopology(dataResult.Item2);
            }

            #region 读取芯片寄存器参数
            // Zero means no chip properties were found for the first module's driver chip, and the
            // register block is skipped.
            var chipRegisterReadLength = this.GetChipRegisterReadLength();
            if (chipRegisterReadLength > 0)
            {
                dataResult = this.ReadReceiverData(GetChipRegisterReadLength(),
                    ThirdGenerationAddressMappingScanBoard.Register5359Addres, rcfgxFileReadParam);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.ChipRegGoupsData = dataResult.Item2;
                    NormalSingleton<ReceiverCardDataReadOperate>.Instance.UpdateScanBoardChipRegister(_receiverCardReadParam, _receiverCard);
                }
                else
                {
                    // On a failed or empty read, the card gets RegGroupCnt new empty register
                    // groups instead; for example, 4 groups give four fresh RegValueGroup objects.
                    var chip = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
                    _receiverCard.ConstData.ChipRegisterGroups = new RegValueGroup[chip.RegGroupCnt];
                    for (int i = 0; i < chip.RegGroupCnt; i++)
                    {
                        _receiverCard.ConstData.ChipRegisterGroups[i] = new RegValueGroup();
                    }
                }
            }
            #endregion
            // The flag is true only when the first byte is 0x05; any other value clears it.
            dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.LowGrayCorrectEnOccupancy,
                ThirdGenerationAddressMappingScanBoard.LowGrayCorrectEnAddr, rcfgxFileReadParam);
            if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
            {
                _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.LowGrayCorrectEn = dataResult.Item2[0] == 0x05;
            }

            #region 指定模组有特殊的数据流
            // Hardware path only. The reads in this branch use the two-argument ReadReceiverData,
            // which goes straight to the card and ignores the file map.
            if (rcfgxFileReadParam.IsRcfgxFile == false)
            {
                //锁定校正表寄存器相关参数
                SendPackage(GetPackage(new byte[] { 1 }, 0x100_00A5, 1000), true, null, false, 2000);
                // The one-byte send just above goes out with a package sleep of 1000 and a client
                // timeout of 2000 before these reads begin. The color gamut block is kept raw and
                // skipped on failure.
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.ColorAdjustDataOccupancy,
                    ThirdGenerationAddressMappingScanBoard.ColorAdjustDataAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.ColorGamutData = dataResult.Item2;
                }

                // The R, G and B coefficient blocks follow one pattern: each is stored raw in the
                // read param and left unset if its read fails.
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.RGrayScaleCoefOccupancy,
                    ThirdGenerationAddressMappingScanBoard.RGrayScaleCoefAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.RPreciseGrayCoefData = dataResult.Item2;
                }

                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.GGrayScaleCoefOccupancy,
                    ThirdGenerationAddressMappingScanBoard.GGrayScaleCoefAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.GPreciseGrayCoefData = dataResult.Item2;
                }
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.BGrayScaleCoefOccupancy,
                    ThirdGenerationAddressMappingScanBoard.BGrayScaleCoefAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.BPreciseGrayCoefData = dataResult.Item2;
                }

                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.TemperatureCalibrationInfoNewRamOccupancy,
                    ThirdGenerationAddressMappingScanBoard.TemperatureCalibrationInfoNewRamAddr);
                // The holder is created whether or not the RAM read succeeded, so the parsing and
                // AutoMode steps below always have an object to write into.
                if (_receiverCard.TemperatureCalibrationInfoNew == null)
                {
                    _receiverCard.TemperatureCalibrationInfoNew = new TemperatureCalibrationInfoNew();
                }
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.DivisionLutRAMNewData = dataResult.Item2;
                    _receiverCard.TemperatureCalibrationInfoNew.BytesToInDivisionLutRdData(dataResult.Item2);
                }
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.TemperatureCalibrationInfoNewOccupancy,
                    ThirdGenerationAddressMappingScanBoard.TemperatureCalibrationInfoNewAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.TempCalibrationNewData = dataResult.Item2;
                    _receiverCard.TemperatureCalibrationInfoNew.BytesToTemperatureCalibrationInfoNew(dataResult.Item2);
                }
                // AutoMode is true only when the first byte is 0x01.
                dataResult = ReadReceiverData(1, 0x600_0353);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCard.TemperatureCalibrationInfoNew.AutoMode = dataResult.Item2[0] == 0x01;
                }

                // The coefficient block is read only when the calibration switch is on; a failed
                // read keeps the previous Data.
                if (_receiverCard.TempCalibrationInfo.IsSwitchEnable)
                {
                    dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.TemptureCorrectCoefOccupancy,
                    ThirdGenerationAddressMappingScanBoard.TemptureCorrectCoefAddr);
                    if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                    {
                        _receiverCard.TempCalibrationInfo.Data = dataResult.Item2;
                    }
                }

                // Only versions 1 and 3 give a nonzero length, and any other version skips the
                // block. When a length is given, a failed or empty read ends the whole call with
                // AutoFrequencyError.
                var freLen = this.GetAutoFrequencyDataReadLength(_receiverCardReadParam);
                if (freLen > 0)
                {
                    dataResult = this.ReadReceiverData(freLen,
                    ThirdGenerationAddressMappingScanBoard.NewAutoFrequencyAddr, rcfgxFileReadParam);

                    if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                    {
                        _receiverCardReadParam.ChipAutoAdjustRefreshData = dataResult.Item2;
                    }
                    else
                    {
                        return (new PackageReadResult()
                        {
                            State = dataResult.Item1,
                            Data = dataResult.Item2,
                            ReadFailParamType = ReadFailType.AutoFrequencyError
                        });
                    }
                }
                // The version info block is parsed into the card's program version fields only
                // when the read succeeds with data.
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.ScannerInfoOccupancy,
                ThirdGenerationAddressMappingScanBoard.ScannerInfoAddr);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.ProgramVerData = dataResult.Item2;
                    NormalSingleton<ReceiverCardDataReadOperate>.Instance.UpdateProgramVersionInfoToReceiverCard(_receiverCardReadParam, _receiverCard);
                }
            }
            else
            {
                // File or bin path: the cabinet block replaces NcpSpace through the bin converter
                // instead of the software-space converter.
                dataResult = this.ReadReceiverData(ThirdGenerationAddressMappingScanBoard.CabinetOccupancy,
                ThirdGenerationAddressMappingScanBoard.CabinetAddr, rcfgxFileReadParam);
                if (dataResult.Item1 == PackageResult.Successful && dataResult.Item2 != null && dataResult.Item2.Length > 0)
                {
                    _receiverCardReadParam.CabinetInfomation = dataResult.Item2;
                    _receiverCard.NcpSpace = CovertOperate.ConvertDataToNcpSpaceByBin(_receiverCardReadParam.CabinetInfomation);
                    CovertOperate.UpdateSoftWareInfoToCard(_receiverCard);
                }
                // These resets run whether or not the cabinet block was found: the modified
                // version and amendment number are zeroed and Program is cleared.
                _receiverCard.NcpSpace.NcpModifiedVerSion = 0; //作用简单，决定PMT是否弹出
                _receiverCard.ConstData.CabinetConstructionInfo.FilePropertySet.AmendmentNum = 0;
                _receiverCard.Program = null;
                // Module names come from the file's ModuleName. For a bin page this is the first
                // module name read from the shared card before the call, so the existing names
                // carry over.
                if (_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0)
                {
                    //BIN文件库里只存PMT,还原一下名字
                    foreach (var item in CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos)
                    {
                        item.Name = rcfgxFileReadParam.ModuleName;
                    }
                    // Rejects a four-data CP module with 4 serial colors and 1, 8 or 16 dots per
                    // color. For example, 4 colors with 8 dots fails with
                    // ExceedBinFourDataCPConfigLimit, while 4 colors with 4 dots passes.
                    var modInfo = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0];
                    if (modInfo.ScreenDriverType == ModuleScreenDriverType.FourDataCp &&
                        modInfo.SerialColorNum == 4 && modInfo.SerialDotsNumPerColor is 1 or 8 or 16)
                    {
                        return (new PackageReadResult()
                        {
                            State = PackageResult.Failed,
                            Data = dataResult.Item2,
                            ReadFailParamType = ReadFailType.ExceedBinFourDataCPConfigLimit
                        });
                    }
                }
            }
            #endregion
            // This is the last step on both paths. False fails the whole read with
            // SystemConfigError; otherwise Successful is returned with no data, since the results
            // are already on the card.
            var isSuccessful = NormalSingleton<ReceiverCardDataReadOperate>.Instance.UpdateScanBoardChipAutoFreParam(_receiverCardReadParam, _receiverCard);
            if (!isSuccessful)
            {
                return (new PackageReadResult()
                {
                    State = PackageResult.Failed,
                    Data = null,
                    ReadFailParamType = ReadFailType.SystemConfigError
                });
            }
            return (new PackageReadResult()
            {
                State = PackageResult.Successful,
                Data = null,
                ReadFailParamType = ReadFailType.None
            });
        }

        /// <summary>
        /// Reads readLength bytes in chunks of at most 4096, each at the base address plus the
        /// bytes read so far, and stops at the first failed chunk. Example: 10000 bytes are read as
        /// 4096, 4096 and 1808 at offsets 0, 4096 and 8192. After a mid-way failure, the result
        /// holds the bytes gathered so far with the failing state. A length of zero or less skips
        /// the loop and returns the state and data of a freshly built result.
        /// </summary>
        private Tuple<PackageResult, byte[]> ReadReceiverData(int readLength, uint scanboardAddr)
        {
            var totalData = new List<byte>();
            var len = 0;
            var package = new PackageReadResult();
            while (len < readLength)
            {
                var burstLength = readLength - len;
                const int maxCanReadLength = 4096;
                var realReadLength = burstLength > maxCanReadLength ? maxCanReadLength : burstLength;

                package = dataAccessor.ReadData(new PackageRequestV3
                {
                    ScanboardAddr = scanboardAddr + (uint)len,
                    Length = realReadLength
                });
                if (package.State != PackageResult.Successful)
                {
                    break;
                }
                totalData.AddRange(package.Data);
                len += maxCanReadLength;
            }
            // When nothing was collected, the last chunk's own Data is returned as it came.
            if (totalData.Count > 0)
            {
                package.Data = totalData.ToArray();
            }

            return new Tuple<PackageResult, byte[]>(package.State, package.Data);
        }

        /// <summary>
        /// Only addresses in RcfgxFileReadParam.AddressList are looked up. Any other address
        /// reports Successful with Data unset, so callers that test for data skip it. A listed
        /// address that is missing from the map fails. Found data is copied into a zero-filled
        /// array of exactly readLength bytes, truncated or padded; for example, 10 stored bytes
        /// read as 16 give those 10 bytes followed by 6 zeros.
        /// </summary>
        private Tuple<PackageResult, byte[]> ReadReceiverData(int readLength, uint scanboardAddr, Dictionary<uint, byte[]> binData)
        {
            var package = new PackageReadResult();
            if (RcfgxFileReadParam.AddressList.Contains(scanboardAddr))
            {
                if (binData.ContainsKey(scanboardAddr))
                {
                    var data = new byte[readLength];
                    var dataLen = binData[scanboardAddr].Length;
                    Array.Copy(binData[scanboardAddr], data, readLength > dataLen ? dataLen : readLength);
                    package.Data = data;
                    package.State = PackageResult.Successful;
                }
                else
                {
                    package.State = PackageResult.Failed;
                }
            }
            else
            {
                package.State = PackageResult.Successful;
            }

            return new Tuple<PackageResult, byte[]>(package.State, package.Data);
        }
        /// <summary>
        /// Uses the parsed map when a file or bin page is loaded. Otherwise, including when the
        /// param is null, it reads from the hardware.
        /// </summary>
        private Tuple<PackageResult, byte[]> ReadReceiverData(int readLength, uint scanboardAddr, RcfgxFileReadParam rcfgxFileReadParam)
        {
            if (rcfgxFileReadParam != null && rcfgxFileReadParam.IsRcfgxFile)
            {
                return ReadReceiverData(readLength, scanboardAddr, rcfgxFileReadParam.binData);
            }
            else
            {
                return ReadReceiverData(readLength, scanboardAddr);
            }
        }

        /// <summary>
        /// A zero in any factor gives zero, which makes the caller skip the point table read.
        /// </summary>
        private int GetCardPointTableReadLength(RecviverCardReadParam cardReadParam)
        {
            return cardReadParam.LogicalTotalDataGroupNum * cardReadParam.PointNumPerDrive * cardReadParam.ScanCount * 4;
        }

        /// <summary>
        /// Version 1 uses the V2 constants and version 3 uses the V3 ones, each as bytes per
        /// frequency times the maximum frequency count; any other version returns 0.
        /// </summary>
        private int GetAutoFrequencyDataReadLength(RecviverCardReadParam cardReadParam)
        {
            if (cardReadParam.AutoFreVerion == 1)
            {
                return ConstValue.Instance.OneFrequencyDataLenghtOfV2 * ConstValue.Instance.MaxFrequencyCountOfV2;
            }
            else if (cardReadParam.AutoFreVerion == 3)
            {
                return ConstValue.Instance.OneFrequencyDataLenghtOfV3 * ConstValue.Instance.MaxFrequencyCountOfV3;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Picks the register block length for the first module's driver chip. It returns 0 when
        /// the chip is unknown, fixed values for two specific chips, and otherwise groups times
        /// bytes per group, falling back to 8 bytes per group. For example, 6 groups with no
        /// per-group size give 48.
        /// </summary>
        private int GetChipRegisterReadLength()
        {
            var chip = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            if (chip == null)
            {
                return 0;
            }
            if ((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ModuleChipType.Chip_SM16389SF)
            {
                return 776;
            }
            else if ((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ModuleChipType.Chip_MBI5850)
            {
                return 112;
            }
            else if (chip.OneGroupRegisterBytes > 0)
            {
                return chip.RegGroupCnt * chip.OneGroupRegisterBytes;
            }
            else
            {
                return chip.RegGroupCnt * 8;
            }
        }

        /// <summary>
        /// Thin wrapper around the accessor. By default it targets the public device, does not
        /// broadcast, and uses a client timeout of 30000 unless the caller overrides these.
        /// </summary>
        private void SendPackage(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null,
            bool isBroadcast = false, int clientTimeout = 30000)
        {
            dataAccessor.SendData(package, isPublicDevice, listEquipment, isBroadcast, clientTimeout);
        }

        /// <summary>
        /// Builds a write request that carries data to the given address. Sleep, timeout,
        /// after-timeout and board index default to 0.
        /// </summary>
        private PackageRequestV3 GetPackage(byte[] data, UInt32 tag, int sleepTime = 0, int timeout = 0, int afterTimeOut = 0, int scanboardindex = 0)
        {
            return new PackageRequestV3()
            {
                DataThree = data,
                ScanboardAddr = tag,
                Timeout = timeout,
                SleepTime = sleepTime,
                ScanBoardIndex = scanboardindex,
                AfterTimeout = afterTimeOut
            };
        }

        /// <summary>
        /// Set only during ReadReceiverCardParam(byte[]): the bin page read in place of a file.
        /// </summary>
        private RcfgxFileReadParam _binReadParam;

        /// <summary>
        /// Builds the receiver card from a one-type bin page (the RCCB page the chip tool packs),
        /// block by block as from a configuration file. A page holds no module name, so the
        /// modules keep the name the card has.
        /// </summary>
        public PackageReadResult ReadReceiverCardParam(byte[] binData)
        {
            // Read before the page replaces anything, so the modules keep their current name; it
            // is null when the card or any level of the path is missing.
            string moduleName = CommonConstValue.Instance.ReceiverCardInstance?.ConstData?.CabinetConstructionInfo?.ModuleInfos?.FirstOrDefault()?.Name;
            // IsRcfgxFile routes every block through the parsed map, and the empty xmlData still
            // passes the null check.
            _binReadParam = new RcfgxFileReadParam
            {
                IsRcfgxFile = true,
                binData = RcfgxFileHelper.ParseBinData(binData),
                xmlData = new byte[0],
                ModuleName = moduleName,
            };
            // The string overload picks up _binReadParam instead of reading a file.
            try
            {
                return ReadReceiverCardParam((string)null);
            }
            finally
            {
                // Cleared in finally so that later file or hardware reads are not served from this
                // page, even if the read throws.
                _binReadParam = null;
            }
        }
    }
}
