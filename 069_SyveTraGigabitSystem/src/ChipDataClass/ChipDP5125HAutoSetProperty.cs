/*
 * Supplies the chip-specific steps of an automatic scan-board setup. It fixes the step order,
 * fills a ScanBoardProperty with defaults, and recomputes geometry and point counts once the scan
 * type is known. It then adjusts grey and sub-field settings before point distribution. Every
 * method takes the same ScanBoardProperty by ref with an AutoSetParam, so later steps build on
 * values written earlier. For example, the scan-type step reads ModuleCols, DataGroup,
 * SerialColorNum and ScreenDriveType left by FillScanBdPropDefaultContent. Point distribution also
 * writes a temporary OE table file and sends one extra register command.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Auto-set factory that answers the base class's per-step questions for chip type 299, mostly
    /// with fixed values plus a few derived from the module layout.
    /// </summary>
    public class ChipDP5125HAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// UI capability control held for the factory's lifetime; in this class it is used only by
        /// SetAutoStepPointDistributeScanBoardDefaultParam to call Updata18BitModel.
        /// </summary>
        private UI.UC_Capability_ChipDP5125H uC_Capability_ChipDP5125H = new UI.UC_Capability_ChipDP5125H();

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed minimum OE value of 0x16 (22) reported to the scanner property accessor.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 0x16;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                // Builds a new ChipType instance on every read, so callers should compare by value
                // rather than by reference.
                return new ChipType(299);
            }
        }

        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Scan is the fallback, so ColorCalibration, Scan or any step not listed below leads
            // to Scan; the method always returns true.
            nextStep = AutoSetStepType.Scan;
            switch (curStep)
            {
                case AutoSetStepType.File:
                    nextStep = AutoSetStepType.PointGray;
                    break;

                case AutoSetStepType.PointGray:
                    nextStep = AutoSetStepType.PointScan;
                    break;

                case AutoSetStepType.PointScan:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;

                case AutoSetStepType.PointDistribute:
                    nextStep = AutoSetStepType.PointAdjust;
                    break;

                case AutoSetStepType.PointAdjust:
                    nextStep = AutoSetStepType.Smart;
                    break;

                case AutoSetStepType.Smart:
                    nextStep = AutoSetStepType.ColorCalibration;
                    break;
            }
            return true;
        }

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePixelCols = param.PixColsInMod;
            byte modulePixelRows = param.PixRowsInMod;
            int maxDataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            int driverNumPerColor = param.DriverNumPerColor;
            SyveTra.GigabitSystem.Common.ScreenDriveType screenDriveType = param.ScrDriveType;
            SyveTra.GigabitSystem.Common.ScanType scanType = param.ScanType;
            SyveTra.GigabitSystem.Common.OEPolarityType oepolarityType = param.OEPolarityType;
            SyveTra.GigabitSystem.Common.DecodeType decodeType = param.DecodeType;
            SyveTra.GigabitSystem.Common.ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            SyveTra.GigabitSystem.Common.DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;
            // Fills the full default property before the scan type is known;
            // FileAutoStepScanTypeScanBoardPropContent later overwrites Width, Height,
            // PhysicalDataGroupNum, TotalPointInTable, ShiftUnitNum, PointNumberPerDriver and
            // LogicalDataGroupNum from the real layout.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IrCabinetProp = new IrRegularCabinetProperty();
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.BrightPriorityMode = PriorityMode.ExcludeGRB;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 0xff;
            scanBdProp.RedBright = 0xff;
            scanBdProp.GreenBright = 0xff;
            scanBdProp.BlueBright = 0xff;
            scanBdProp.VRedBright = 0xff;
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            // DataGroup is fixed at 2 here rather than taken from the parameter; the scan-type
            // step multiplies it by the module row or column count to get PhysicalDataGroupNum.
            scanBdProp.StandardLedModuleProp.DataGroup = 2;
            CustomTransform.IntToDataGroupSequence(0x76543210U, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixelRows;
            // Placeholder size 128 by 256; the scan-type step replaces it with module count times
            // module pixel size.
            scanBdProp.Width = 0x80;
            scanBdProp.Height = 0x100;
            scanBdProp.PhysicalDataGroupNum = 0x10;
            scanBdProp.RealPhysicalGroupNum = 0x10;
            // ScanType is forced to Scan_32 regardless of param.ScanType, and the NewScanABCDCode
            // loops further down take their length from this value, so this assignment must stay
            // before them.
            scanBdProp.StandardLedModuleProp.ScanType = SyveTra.GigabitSystem.Common.ScanType.Scan_32;
            scanBdProp.StandardLedModuleProp.OEPolarity = oepolarityType;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 0x80;
            scanBdProp.PointNumberPerDriver = 0x80;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Common;
            // Common single drive uses 16 logical data groups and every other drive type uses 32;
            // the same drive-type split selects GclkNumPerScan and the shift-unit counts further
            // down.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.CommonSingle)
            {
                scanBdProp.LogicalDataGroupNum = 0x10;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 0x20;
            }
            scanBdProp.DriverFucntion = 0;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayMode = GrayModeType.Internal;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Chip;
            scanBdProp.IsLightFrom1stGray = true;
            ulong num = 0xfedcba9876543210;
            // Decode3 takes a different packed ABCD code; every other decode type keeps the first
            // value.
            if (decodeType == SyveTra.GigabitSystem.Common.DecodeType.Decode3)
            {
                num = 0x7bde7bde7bde7bde;
            }
            CustomTransform.IntToABCDCode(num, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            if (decodeType == SyveTra.GigabitSystem.Common.DecodeType.Decode3)
            {
                // For Decode3 the table is filled in blocks of four with the same four codes,
                // (int)ScanType / 4 blocks in total; if that integer is not a multiple of four,
                // the remaining entries keep their earlier contents.
                for (int blockIndex = 0; blockIndex < (((int)scanBdProp.StandardLedModuleProp.ScanType) / 4); blockIndex++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[blockIndex * 4] = 0xe;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(blockIndex * 4) + 1] = 0xd;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(blockIndex * 4) + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(blockIndex * 4) + 3] = 7;
                }
            }
            else
            {
                // Other decode types get an identity table where entry i holds i, for every scan
                // line up to the integer value of ScanType.
                for (int scanLine = 0; scanLine < ((int)scanBdProp.StandardLedModuleProp.ScanType); scanLine++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[scanLine] = (byte)scanLine;
                }
            }
            CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // Every fifth entry gets 0x7ff and the rest get 0; for a 4-by-4 matrix stored row by
            // row, that puts 0x7ff at indices 0, 5, 10 and 15, the diagonal.
            for (int matrixIndex = 0; matrixIndex < scanBdProp.ColorMatrix.Length; matrixIndex++)
            {
                if ((matrixIndex % 5) == 0)
                {
                    scanBdProp.ColorMatrix[matrixIndex] = 0x7ff;
                    continue;
                }
                scanBdProp.ColorMatrix[matrixIndex] = 0;
            }
            // All four colour channels, including virtual red, share one threshold of 0 and one
            // attenuation of 0x75b.
            ushort noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;
            ushort noCorrectionAttenuation = 0x75b;
            int[] destination = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 20;
            // Blank units depend on the decode type, scan type and repeat count; see
            // GetDefaultBlinkTime for the lower bound of 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.ZeroOrFirstChannel;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity swap map: entry i holds i, so no groups are exchanged while GroupSwapEnable
            // is false.
            for (int swapIndex = 0; swapIndex < scanBdProp.GroupSwapInfo.Length; swapIndex++)
            {
                scanBdProp.GroupSwapInfo[swapIndex] = (byte)swapIndex;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.GrayDepth = 12;
            scanBdProp.RefNumPerVs = 1;
            // Common single drive uses 0x1000 GCLK per scan and other drive types 0x201; the
            // branch below splits the shift-unit values the same way.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.CommonSingle)
            {
                scanBdProp.GclkNumPerScan = 0x1000;
            }
            else
            {
                scanBdProp.GclkNumPerScan = 0x201;
            }
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.CommonSingle)
            {
                scanBdProp.ShiftUnitNum = 0x40;
                scanBdProp.TotalUnitNum = 0x84;
                scanBdProp.LogicalShiftUnitNum = 0x200;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 960;
                scanBdProp.TotalUnitNum = 0x3d8;
                scanBdProp.LogicalShiftUnitNum = 0x200;
            }
            scanBdProp.GrayRealize = GrayRealizeType.SelfAdapt;
            scanBdProp.LightTime = 0x61a8;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 14;
            // After the clear every SubFieldPart entry, including index 0, ends up as 2.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 2;
            for (int partIndex = 1; partIndex < scanBdProp.SubFieldPart.Length; partIndex++)
            {
                scanBdProp.SubFieldPart[partIndex] = 2;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 0xb8;
            // Each data group controls 16 rows; the clear is followed by a loop that writes every
            // entry, so no zero is left.
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            for (int dataGroupIndex = 0; dataGroupIndex < length; dataGroupIndex++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[dataGroupIndex] = 0x10;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.ZeroAngle;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Default;
            scanBdProp.TotalLightCdfResault = 0;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Fast;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Current_10mA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // Chip registers come from a fresh extend-property object, so each call replaces any
            // earlier chip settings on scanBdProp.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // Gains are only set when the chip property implements ICurrentGainChip; otherwise the
            // four gain fields keep whatever scanBdProp already held. When set, red, green, blue
            // and virtual red all get the same default register value.
            if (scanBdProp.ChipPropey is ChipInterface.ICurrentGainChip)
            {
                int defaultStep;
                int gainRegisterValue;
                float currentGain;
                (scanBdProp.ChipPropey as ChipInterface.ICurrentGainChip).GetDefaultGain(out defaultStep, out gainRegisterValue, out currentGain);
                scanBdProp.RedGain = gainRegisterValue;
                scanBdProp.GreenGain = gainRegisterValue;
                scanBdProp.BlueGain = gainRegisterValue;
                scanBdProp.VRedGain = gainRegisterValue;
            }
            return true;
        }

        /// <summary>
        /// Creates the RGBV extend property, loads its register defaults and switches it to
        /// advanced mode before FillScanBdPropDefaultContent stores it on the board property.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipDP5125HRGBVExtendProperty property = new ChipDP5125HRGBVExtendProperty();
            property.SetChipRegisterDefaultValue();
            property.IsAdvancedMode = true;
            return property;
        }

        /// <summary>
        /// The four ShowHigh methods ignore param and return constants: 0x20 (32) for data group,
        /// irregular data group and RGB steps, and 1 for the scan-type step.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x20;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x20;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x20;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x01;
            return true;
        }

        /// <summary>
        /// True only when param.ScanType is a defined ScanType member whose integer value lies
        /// between 1 and the value of Scan_32.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            SyveTra.GigabitSystem.Common.ScanType scanType = param.ScanType;
            return GetSupportScanType().Contains(scanType);
        }

        /// <summary>
        /// Walks the integers 1 up to (int)Scan_32 and keeps those that are defined ScanType
        /// members, skipping gaps in the enum. Parsing the number's string gives the same member as
        /// a direct cast, so the list holds exactly the defined values in that range.
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.ScanType> GetSupportScanType()
        {
            List<int> list = new List<int>();
            for (int i = 1; i <= ((int)SyveTra.GigabitSystem.Common.ScanType.Scan_32); i++)
            {
                list.Add(i);
            }
            List<SyveTra.GigabitSystem.Common.ScanType> supportedScanTypes = new List<SyveTra.GigabitSystem.Common.ScanType>();
            foreach (int scanValue in list)
            {
                if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.ScanType), scanValue))
                {
                    supportedScanTypes.Add((SyveTra.GigabitSystem.Common.ScanType)Enum.Parse(typeof(SyveTra.GigabitSystem.Common.ScanType), scanValue.ToString()));
                }
            }
            return supportedScanTypes;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipDP5125HInfo info = new ChipDP5125HInfo();
            int num = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = info.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // Pixel size of the board from module counts, e.g. 4 module columns of 32 pixels give
            // a width of 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            scanBdProp.TotalGclkUnitNumPerScan = 0xb8;
            // FirstColThenRow and FirstRowThenCol count data groups per module row, other cascade
            // types per module column; e.g. DataGroup 2 with 8 module rows gives 16 physical
            // groups.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.FirstColThenRow) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.FirstRowThenCol))
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            // Normal modules derive points per table from pixels, data groups and scan count.
            // Other modules use chip channels times drivers per colour.
            if (isNornalModule)
            {
                int modulePixels = 0;
                // Integer division truncates, and a DataGroup or scan value of 0 throws
                // DivideByZeroException. Example: a 64 by 32 module has 2048 pixels; with
                // DataGroup 2 and a scan value of 16, the divisor is 32, giving 64 points.
                int pointsDivisor = scanBdProp.StandardLedModuleProp.DataGroup * num;
                modulePixels = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = modulePixels / pointsDivisor;
            }
            else
            {
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                // Serial decode shares the chip's channels among the serial colours, e.g. 16
                // channels times 4 drivers is 64, and with SerialColorNum 3 that becomes 21 after
                // truncation; a SerialColorNum of 0 skips the division.
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.SerialDecode) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ((channelNumPerChip * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum);
                }
            }
            // The shift chain runs across the module count opposite to the one used for
            // PhysicalDataGroupNum above: columns for the two listed cascade types, rows
            // otherwise.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.FirstColThenRow) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.FirstRowThenCol))
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // PointNumberPerDriver is copied before the serial-decode multiply, so it keeps the
            // per-colour count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // In serial decode the logical shift count keeps the per-colour value and the physical
            // count is multiplied by the colour count, e.g. 64 becomes a logical 64 and a physical
            // 192 with 3 colours. The copy must come before the multiply.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.SerialDecode)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Computed last because the conversion reads scanBdProp, which by now holds the
            // updated data-group and shift values.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ByDriverChipDataGroupMode mode = (ByDriverChipDataGroupMode)param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // AddrExtend is stored before the base decode setup runs, so SetDecodeParams sees the
            // value from this step.
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Switches to dot-based internal grey with 4 sub-fields, then lets the capability
            // object recompute its parameters at the requested field rate.
            float num = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Internal;
            scanBdProp.GrayRealize = GrayRealizeType.Dot;
            scanBdProp.SubFields = 4;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, num);
            int totalUnitNum = 0x84;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When the shift chain is at least 0x84 (132) units long, refresh is cut to one per
            // vertical sync and the parameters are recomputed at a fixed 60.
            if (totalUnitNum <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
            }
            List<byte> subFieldsPerRefN = new List<byte>();
            // The sub-field split and the temporary OE table both use SubFields = 4 from above;
            // SubFields is only changed to 16 after the file is written.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldsPerRefN);
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);
            scanBdProp.LightTime = 0xd95;
            // Read after the UpdateParameters calls so the capability object's latest result is
            // copied.
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = 0x84;
            int subFieldPartCount = Math.Min(subFieldsPerRefN.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            scanBdProp.SubFieldPart[0] = 2;
            // The clear wipes the whole array, so only the loop's values survive: the first eight
            // entries become 2 and the rest stay 0. The array must hold at least eight entries.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            for (int i = 0; i < 8; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            scanBdProp.SubFields = 0x10;
            // The UI control adjusts the property after SubFields has its final value of 16;
            // TotalGclkUnitNumPerScan is then written as 0xb8 again after it.
            this.uC_Capability_ChipDP5125H.Updata18BitModel(scanBdProp);
            scanBdProp.TotalGclkUnitNumPerScan = 0xb8;
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the caller's point count unchanged; always returns true.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// Returns a list with exactly one command: a single zero byte written to register address
        /// 0x200/260, followed by a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress address = new Common.RegisterAddress
            {
                HightAddress = 0x200,
                LowAddress = 260
            };
            List<ScanParamRegisterSendCmd> list = scanParamList;
            ScanParamRegisterSendCmd item = new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 0x3e8,
                ScanParamDataBytes = new byte[1]
            };
            list.Add(item);
            return true;
        }

        /// <summary>
        /// Non-serial decode types always get 25 blank units; serial decode uses the library
        /// default but never less than 25, so a default of 10 gives 25 and 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(SyveTra.GigabitSystem.Common.DecodeType decodeType, SyveTra.GigabitSystem.Common.ScanType scanType, byte repeatTimes)
        {
            int num = 0x19;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                num = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                num = Math.Max(num, 0x19);
            }
            return num;
        }
    }
}
