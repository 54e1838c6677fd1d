/*
 * Supplies the ICN2260mini chip's auto-setup behaviour to the shared auto-set workflow: a step
 * order, default scan-board settings, display heights per step and recalculation of scan-board
 * fields per step. The overrides fill or adjust a ScanBoardProperty passed by ref.
 * FillScanBdPropDefaultContent sets fixed defaults. The scan-type step recomputes size, data-group
 * and shift counts from the module layout. The point-distribute step recomputes timing through the
 * chip's ScanBdCap and writes a temporary OE file. The scan-line split into ScanNumIC1 and
 * ScanNumIC2 is worked out in two places, each from the current ModulePixelRows.
 */
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260miniAutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }
        /// <summary>
        /// Each read builds a new ChipType instance rather than returning a stored one.
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType((int)emDriveChipRegType.ICN2260mini); }
        }

        /// <summary>
        /// Maps each step to its successor: START, SCANTYPE, DATEGROUP, POINTDISTRIBUTE, RGB, END,
        /// and END to the enum value one past AUTO_END. Any other step yields AUTO_MAX. It returns
        /// true in every case, so callers must judge progress from nextStep rather than from the
        /// return value.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // An out parameter must be assigned on every path; AUTO_MAX is also the fallback used
            // by the default case.
            nextStep = AutoSetStepType.AUTO_MAX;
            switch (curStep)
            {
                case AutoSetStepType.AUTO_START:
                    nextStep = AutoSetStepType.AUTO_SET_SCANTYPE; break;
                case AutoSetStepType.AUTO_SET_SCANTYPE:
                    nextStep = AutoSetStepType.AUTO_SET_DATEGROUP; break;
                case AutoSetStepType.AUTO_SET_DATEGROUP:
                    nextStep = AutoSetStepType.AUTO_SET_POINTDISTRIBUTE; break;
                case AutoSetStepType.AUTO_SET_POINTDISTRIBUTE:
                    nextStep = AutoSetStepType.AUTO_SET_RGB; break;
                case AutoSetStepType.AUTO_SET_RGB:
                    nextStep = AutoSetStepType.AUTO_END; break;
                case AutoSetStepType.AUTO_END:
                    // AUTO_END + 1 is the integer one past AUTO_END cast back to the enum, so it
                    // need not be a named member.
                    nextStep = AutoSetStepType.AUTO_END + 1; break;
                default:
                    nextStep = AutoSetStepType.AUTO_MAX;
                    break;
            }
            return true;
        }

        public ChipICN2260miniAutoSetProperty()
            : base()
        {
        }
        #region FillDefaultContent

        /// <summary>
        /// 填充屏基础参数
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param,
                                                            ref ScanBoardProperty scanBdProp)
        {
            // Values taken from param are the serial colour layout, module pixel size, data group,
            // repeat count, module counts, ghost negation, driver count, drive type, polarity,
            // decode type, cascade direction and output mode. Everything else set below is a fixed
            // default for this chip.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsPerColor = param.SerialDotsNumPerColor;

            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte DataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            byte encoderIcNum = (byte)param.DriverNumPerColor;
            ScreenDriveType screenType = param.ScrDriveType;
            ScanType SET_MODULE_SCANTYPE = param.ScanType;
            OEPolarityType OEPolarityType = param.OEPolarityType;
            DecodeType DecodeType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutMode = param.DataGroupOutPutType;

            scanBdProp.ICNumber = encoderIcNum;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IrCabinetProp = new IrRegularCabinetProperty();
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.BrightPriorityMode = PriorityMode.ChipDriverAll;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 30;

            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = (byte)ChipBrightness.Brightness100;
            scanBdProp.RedBright = (byte)ChipBrightness.Brightness100;
            scanBdProp.GreenBright = (byte)ChipBrightness.Brightness100;
            scanBdProp.BlueBright = (byte)ChipBrightness.Brightness100;
            scanBdProp.VRedBright = (byte)ChipBrightness.Brightness100;

            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutMode;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenType;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LSBWithLeft;
            scanBdProp.StandardLedModuleProp.DataGroup = DataGroup;
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Width 40, Height 48 and 16 physical data groups are only starting values;
            // FileAutoStepScanTypeScanBoardPropContent recomputes Width, Height and
            // PhysicalDataGroupNum from the module layout.
            scanBdProp.Width = 40;
            scanBdProp.Height = 48;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.RealPhysicalGroupNum = 8;
            // The scan type is fixed at Scan_96 whatever param.ScanType holds, and both ABCD loops
            // below take their length from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_96;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType;
            scanBdProp.StandardLedModuleProp.DecType = DecodeType;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.ModCascadeType = ModCascadeType;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Double;
            // Parallel drive gets 16 logical data groups, and any other drive type gets 32. The
            // scan-type step later replaces this with the result of
            // CustomTransform.RealDataGroupToLogical.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Parallel)
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }

            // The defaults mark the driver function as GhostDriver;
            // ChipICN2260miniScannerConfigData.ScanBoardPropertyConfigEx sets NormalDriver after
            // its base configuration.
            scanBdProp.DriverFucntion = (int)emChipDriverFuncType.GhostDriver;

            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayMode = GrayModeType.Linear;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Coefficient;
            scanBdProp.IsLightFrom1stGray = false;

            // The general ABCD code is kept unless the decode type is ICN2260mini, in which case
            // the chip-specific 64-bit code replaces it before conversion.
            ulong ABCDCode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.ICN2260mini)
            {
                ABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(ABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // For ICN2260mini decoding, the values 14, 13, 11 and 7 repeat in blocks of four,
            // filling (int)ScanType / 4 blocks. A value of 10 would give 2 blocks and 8 filled
            // entries, with the remainder untouched. Otherwise each entry i holds i for
            // (int)ScanType entries. Both loops assume NewScanABCDCode has at least that many
            // slots.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.ICN2260mini)
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {

                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 0] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;

                }
            }
            else
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {

                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;

                }

            }

            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // Every fifth entry from index 0 (0, 5, 10, …) gets 0x7FF and all others 0, so the
            // pattern depends only on ColorMatrix.Length.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            // Threshold 0 and attenuation 1883 are applied identically to red, green, blue and
            // virtual red.
            ushort threshold = 0;
            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;

            UInt16 attenuation = 1883;
            int[] lowGrayTable = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.BlankUnitNumPerScan = 10;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.DecorderInnerQuery;
            scanBdProp.AddrExtend = 0;

            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;

            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.GrayDepth = 15;
            scanBdProp.RefNumPerVs = 166;
            scanBdProp.GclkNumPerScan = 67;
            // ShiftUnitNum 1920 also seeds TotalUnitNum. With these defaults both branches below
            // give LogicalShiftUnitNum 1920, and the scan-type step recomputes all three counts.
            scanBdProp.ShiftUnitNum = 1920;
            scanBdProp.TotalUnitNum = scanBdProp.ShiftUnitNum;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Parallel)
            {
                scanBdProp.LogicalShiftUnitNum = 1920;
            }
            else
            {
                //非并行屏逻辑移位个数=ShiftUnitNum
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            // Two subfields, with every SubFieldPart slot set to 16. The point-distribute step
            // overwrites both from the OE subfield split.
            scanBdProp.SubFields = 2;
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 67;
            // Every data group controls 16 rows by default, over the whole length of
            // RowsCtrlByDataGroup.
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            for (int i = 0; i < length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate_270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Normal;
            scanBdProp.TotalLightCdfResault = 0;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 34;
            scanBdProp.BadPointEn = 4;
            scanBdProp.DrivedDclkModeContinuation = (byte)ChipDrivedDclkModeContinuation.Discontinuity;
            scanBdProp.DataHighLow = true;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CURRENT_RISING_TIME_500NS;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CURRENT_RANGE_30_60MA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Quick;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Quick;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Quick;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // Must run after ModulePixelRows is set above, because GetChipExtendProperty derives
            // the ScanNumIC registers from it.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp);
            // GetChipExtendProperty always returns a ChipICN2260miniRGBVExtendProperty, so this
            // branch runs here and copies its P, N and M into the GCLK frequency fields.
            if (scanBdProp.ChipPropey is ChipICN2260miniRGBVExtendProperty)
            {
                ChipICN2260miniRGBVExtendProperty extendProperty = scanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                scanBdProp.GclkFreqP = extendProperty.P;
                scanBdProp.GclkFreqN = extendProperty.N;
                scanBdProp.GclkFreqM = extendProperty.M;
            }
            // Gain defaults apply only when the chip property implements ICurrentGainChip.
            // RedGain, GreenGain, BlueGain and VRedGain each take the ggain output.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int rgain;
                int ggain;
                float vgain;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out rgain, out ggain, out vgain);
                scanBdProp.RedGain = ggain;
                scanBdProp.GreenGain = ggain;
                scanBdProp.BlueGain = ggain;
                scanBdProp.VRedGain = ggain;
            }
            return true;
        }

        /// <summary>
        /// Builds a new RGBV extend property with register defaults, then splits the scan lines
        /// across two ICs. Fewer than 48 pixel rows puts them all on IC1 with IC2 zero. At 48 or
        /// more, each IC gets half by integer division. For example, 32 rows give IC1 32 and IC2 0,
        /// 64 give 32 and 32, and 49 give 24 and 24.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp)
        {
            ChipICN2260miniRGBVExtendProperty extentProperty = new ChipICN2260miniRGBVExtendProperty();
            extentProperty.SetChipRegisterDefaultValue();
            if ((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows < 48)
            {
                extentProperty.ScanPropertyRegister.ScanNumIC2 = 0x00;
                extentProperty.ScanPropertyRegister.ScanNumIC1 = (byte)scanBdProp.StandardLedModuleProp.ModulePixelRows;
            }
            else
            {
                extentProperty.ScanPropertyRegister.ScanNumIC2 = (byte)((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows / 2);
                extentProperty.ScanPropertyRegister.ScanNumIC1 = (byte)((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows / 2);
            }
            return extentProperty;
        }
        #endregion

        /// <summary>
        /// The data-group, irregular data-group and RGB steps all report a show height of 64, and
        /// the scan-type step reports 1. None of the four reads param.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// Accepts the scan type only if it is a ScanType member whose integer value lies from 1 to
        /// 64. The list is rebuilt on every call.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tests each integer from 1 to 64 with Enum.IsDefined and parses the defined ones back
        /// into ScanType, so members valued outside that range never appear.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> IntValList = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                IntValList.Add(i);
            }

            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (int val in IntValList)
            {
                if (Enum.IsDefined(typeof(ScanType), val))
                {
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), val.ToString()));
                }
            }
            return scanTypeList;
        }
        /// <summary>
        /// 组装驱动ICI 的扫描类型在ScanBoardPeoperty中
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
                                                            ref ScanBoardProperty scanBdProp)
        {
            // ChipICN2260miniInfo is created only to read ChannelNumPerChip, which is used when
            // the module is not normal; the scan type is taken as its integer value for the
            // arithmetic below.
            bool isNornalModule = param.IsNornalModule;
            ChipICN2260miniInfo property = new ChipICN2260miniInfo();
            int scanType = Convert.ToInt32(param.ScanType);
            int ChannelNumPerChip = property.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            //按扫描类型 组装屏点数
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Left or right cascading multiplies the per-module data groups by ModuleRows; any
            // other direction multiplies them by ModuleCols.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            //扫描方式估算
            if (isNornalModule == true)
            {
                // For normal modules, points per table = module pixels / (DataGroup × scan type).
                // For example, 32×16 pixels, DataGroup 2 and scan 8 give 512 / 16 = 32. A zero
                // DataGroup or scan type makes the divisor zero and throws DivideByZeroException.
                int PixelPerModule = 0;
                int PointPerDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                PixelPerModule = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = PixelPerModule / PointPerDataGroup;
            }
            else
            {
                // Other modules take ChannelNumPerChip × DriverNumPerColor points. Serial screens
                // with a nonzero SerialColorNum divide this by the colour count with integer
                // truncation; a zero count leaves the product undivided.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }

            }

            //组装移位个数 逻辑上移位个数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left ||
                    scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right)
            {
                // Left or right cascading multiplies points per table by ModuleCols, otherwise by
                // ModuleRows, so the 32-point example across 4 columns gives 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // PointNumberPerDriver copies ShiftUnitNum before the serial scaling below, so it
            // keeps the unscaled count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // Serial screens keep the unscaled count in LogicalShiftUnitNum and multiply
            // ShiftUnitNum by SerialColorNum, so 128 with three colours becomes 384. Parallel
            // screens leave LogicalShiftUnitNum as it was. The logical data group count is derived
            // last, from the property after all of these updates.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            //组装逻辑数据组
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {

            bool isSmartConfigRef = param.SmartSetMode == SmartSetMode.SmartMode;
            byte chipAddrExtend = param.AddrExtend;

            // AddrExtend is stored before SetDecodeParams runs, so that call receives the property
            // with the new value.
            scanBdProp.AddrExtend = chipAddrExtend;

            SetDecodeParams(ref scanBdProp);

            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {

            // ScanBdCap first computes timing at the requested field rate. If the resulting units
            // per subfield do not exceed ShiftUnitNum, it computes again at 60.
            // normalGrayfieldScanWidth keeps the value read after the first computation.
            float curfieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Linear;
            scanBdProp.GrayRealize = GrayRealizeType.Nomal;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, curfieldRate);
            int normalGrayfieldScanWidth = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int dataGroup = scanBdProp.ShiftUnitNum;
            if (normalGrayfieldScanWidth <= dataGroup)
            {
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);

            }

            // Repeats the ScanNumIC1/ScanNumIC2 split from GetChipExtendProperty, so the registers
            // match the ModulePixelRows in effect at this step. Nothing changes when the chip
            // property is of another type.
            if (scanBdProp.ChipPropey is ChipICN2260miniRGBVExtendProperty)
            {
                if ((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows < 48)
                {
                    (scanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2 = 0x00;
                    (scanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 = (byte)scanBdProp.StandardLedModuleProp.ModulePixelRows;
                }
                else
                {
                    (scanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2 = (byte)((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows / 2);
                    (scanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 = (byte)((byte)scanBdProp.StandardLedModuleProp.ModulePixelRows / 2);
                }
            }

            // The subfield split depends on low-gray query, gray realization, depth, mode and the
            // current SubFields. The OE lookup file is then written to the temporary OE path for
            // the driver chip type.
            List<byte> paragraphTimeList;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
                                                  scanBdProp.GrayRealize,
                                                  scanBdProp.GrayDepth,
                                                  scanBdProp.GrayMode,
                                                  scanBdProp.SubFields,
                                                  out paragraphTimeList);
            //生成文件
            OEFileCreator.SaveLookFileOE(ConstValue.TEMP_OE_FILE
                                         , scanBdProp.StandardLedModuleProp.DriverChipType
                                         , scanBdProp.GrayDepth
                                         , scanBdProp.SubFields
                                         , scanBdProp.GrayRealize);
            // Light time and the total light result come from ScanBdCap after its last update.
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = normalGrayfieldScanWidth;
            int paraListLength = paragraphTimeList.Count;
            // At most MAX_SUBFIELDPART_COUNT entries are copied, while SubFields takes the full
            // list count cast to byte.
            int length = Math.Min(paraListLength, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < length; i++)
            {
                scanBdProp.SubFieldPart[i] = paragraphTimeList[i];
            }
            scanBdProp.SubFields = (byte)paraListLength;

            return true;
        }


        /// <summary>
        /// Passes param.TotalPointInTable through unchanged.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// Returns one command for the distribute-point stage: register 0x0200/0x0104 written with
        /// a single zero byte, carrying a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<Common.ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<Common.ScanParamRegisterSendCmd>();
            RegisterAddress address = new RegisterAddress();
            address.HightAddress = 0x0200; //PST1
            address.LowAddress = 0X0104;
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1] { 0x00 }
            });
            return true;
        }
    }
}
