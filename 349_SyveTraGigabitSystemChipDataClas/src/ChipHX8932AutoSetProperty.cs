/*
 * Builds the auto-set behaviour for one driver chip type (ChipType 390) by overriding a factory
 * base: it fixes the order of the setup steps, fills a ScanBoardProperty with fixed defaults, and
 * later recomputes its geometry and timing from the user's parameters. The same ScanBoardProperty
 * is passed by ref from step to step, so each method builds on what earlier ones wrote.
 * FillScanBdPropDefaultContent copies ModuleCols, ModuleRows, module pixel sizes and cascade
 * direction from the parameters, and FileAutoStepScanTypeScanBoardPropContent reads them back to
 * derive width, height, data groups and shift units. The point-distribution step then sizes each
 * subfield through ChipInfo.ScanBdCap and attaches the scan type to the chip's register extension.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public class ChipHX8932AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule { get; } = true;
        public override int GetScannerPropertyAccessorMinOE { get; } = 22;
        /// <summary>
        /// Expression-bodied, so each read creates a new ChipType rather than returning a stored
        /// instance.
        /// </summary>
        public override ChipType ChipType => new ChipType(390, false);
        public ChipHX8932AutoSetProperty()
        { }
        
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Fallback for any step not listed in the switch, including STEP_IR_REGULAR_CABINET,
            // whose case leaves this value in place.
            const int DEFAULT_STEP = (int)AutoSetStepType.STEP_VIDEO_SIGNAL_DIRECTION;
            nextStep = (AutoSetStepType)DEFAULT_STEP;
            // Chain: SCREEN_DRIVER_TYPE, ANALOG_CONSTANT_CURRENT, GAMMA_ADJUST_TYPE, GAMMA_ADJUST,
            // GAMMA_VERIFY, GHOST_ELIMINATION, then REG_GROUP_CNT.
            switch (curStep)
            {
                case AutoSetStepType.STEP_SCREEN_DRIVER_TYPE:
                    nextStep = AutoSetStepType.STEP_ANALOG_CONSTANT_CURRENT;
                    break;
                case AutoSetStepType.STEP_ANALOG_CONSTANT_CURRENT:
                    nextStep = AutoSetStepType.STEP_GAMMA_ADJUST_TYPE;
                    break;
                case AutoSetStepType.STEP_GAMMA_ADJUST_TYPE:
                    nextStep = AutoSetStepType.STEP_GAMMA_ADJUST;
                    break;
                case AutoSetStepType.STEP_GAMMA_ADJUST:
                    nextStep = AutoSetStepType.STEP_GAMMA_VERIFY;
                    break;
                case AutoSetStepType.STEP_GAMMA_VERIFY:
                    nextStep = AutoSetStepType.STEP_GHOST_ELIMINATION;
                    break;
                case AutoSetStepType.STEP_GHOST_ELIMINATION:
                    nextStep = AutoSetStepType.STEP_REG_GROUP_CNT;
                    break;
                case AutoSetStepType.STEP_IR_REGULAR_CABINET:
                    break;
                default:
                    break;
            }

            // Returns true for every input, so callers cannot use the result to detect an unknown
            // step.
            return true;
        }
        
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The parameter values are read into locals once. Only some of them are written into
            // scanBdProp; scanType and repeatTimes are used only to pick the blank time.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int loadWidth = param.ScannerLoadColumn;
            int loadHeight = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriverType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPut = param.DataGroupOutPutType;
            
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.RealBrightnessOf2053 = 0xFF;
            scanBdProp.IrCabinetProp = new IrRegularCabinetProperty();
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 0XFF;
            scanBdProp.RedBright = 0XFF;
            scanBdProp.GreenBright = 0XFF;
            scanBdProp.BlueBright = 0XFF;
            scanBdProp.VRedBright = 0XFF;
            
            // ModuleCols and ModuleRows take the scanner load column and row counts, which the
            // scan-type step later multiplies by module pixel sizes.
            scanBdProp.ModuleCols = loadWidth;
            scanBdProp.ModuleRows = loadHeight;
            scanBdProp.DataGroupOutPutType = dataGroupOutPut;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriverType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.UnitIcCount = 0;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DD_NORMAL;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            uint sequence = 0x76543210;
            CustomTransform.IntToDataGroupSequence(sequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Width, Height, PhysicalDataGroupNum and ScanType here are placeholders; the
            // scan-type step recomputes width, height and data groups from module counts.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN1_32;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.LOW_ENABLE;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = 0x01;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.IsIrRegular = false;
            scanBdProp.BlankOptimizationLevel = 1;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.GrayMode = GrayModeType.GM_14BIT_PWM;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.COEFFICIENT_SOURCE_USER;

            // Default ABCD position word, replaced only for DECODE_8910_22; either value is
            // unpacked into ScanABCDCode through CustomTransform.
            ulong abcdPosition = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_8910_22)
            {
                abcdPosition = 0x7BDE7BDE7BDE7BDE;
            }                
            CustomTransform.IntToABCDCode(abcdPosition, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // A fresh array is allocated so that entries past the scan count keep the value zero.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            // Writes the identity order 0, 1, 2… for as many rows as the ScanType value casts to;
            // indices at or beyond MAX_SCAN_NEW are skipped so the array bound is respected.
            for (int abcdIndex = 0; abcdIndex < (int)scanBdProp.StandardLedModuleProp.ScanType; abcdIndex++)
            {
                if (abcdIndex < MaxValue.MAX_SCAN_NEW)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[abcdIndex] = (byte)abcdIndex;
                }
            }

            // Packs four 2-bit fields 3, 2, 1, 0 from high bits to low: 192 + 32 + 4 + 0 = 228
            // (0xE4).
            const byte RGB_CODE = 3 << 6 | 2 << 4 | 1 << 2 | 0;
            CustomTransform.ByteToRGBCode(RGB_CODE, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // Every fifth entry gets 0x7FF and the rest get zero; with 16 entries stored row by
            // row this sets indices 0, 5, 10 and 15, the diagonal of a 4x4 matrix.
            for (int colorIndex = 0; colorIndex < scanBdProp.ColorMatrix.Length; colorIndex++)
            {
                if ((colorIndex % 5) == 0)
                {
                    scanBdProp.ColorMatrix[colorIndex] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[colorIndex] = 0;
                }
            }
            ushort THRESHOLD = 0;
            scanBdProp.RedNoCorrectionThreshold = THRESHOLD;
            scanBdProp.GreenNoCorrectionThreshold = THRESHOLD;
            scanBdProp.BlueNoCorrectionThreshold = THRESHOLD;
            scanBdProp.VirRedNoCorrectionThreshold = THRESHOLD;

            const ushort ATTENUATION = 1883;
            scanBdProp.RedNoCorrectionAttenuation = ATTENUATION;
            scanBdProp.GreenNoCorrectionAttenuation = ATTENUATION;
            scanBdProp.BlueNoCorrectionAttenuation = ATTENUATION;
            scanBdProp.VirRedNoCorrectionAttenuation = ATTENUATION;

            scanBdProp.CtrlEndPoint = 24;
            // Uses scanType from the parameters, not the SCAN1_32 placeholder set above, so the
            // blank time follows the user's scan setting.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LGQM_BY_BOARD;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity mapping: group i maps to i, matching GroupSwapEnable being off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.Is64DataGroup = false;
            scanBdProp.DriverFucntion = 0X40;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.ICT_TYPE_NONE;
            scanBdProp.BrightPriorityMode = PriorityMode.PM_NONE;

            // These point and timing values are starting values; the scan-type and
            // point-distribution steps overwrite TotalPointInTable, PointNumberPerDriver,
            // ShiftUnitNum and TotalUnitNum.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.GrayDepth = 12;
            scanBdProp.MaxGammaValue = 65535;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SDT_NORMAL)
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            scanBdProp.ShiftUnitNum = 128;
            scanBdProp.LogicalShiftUnitNum = 128 * 4;
            scanBdProp.LogicalDataGroupNum = 8;
            scanBdProp.RefNumPerVs = 1;

            scanBdProp.GclkNumPerScan = 3195;
            scanBdProp.TotalUnitNum = 188;
            scanBdProp.TotalGclkUnitNumPerScan = 183;
            scanBdProp.LowGrayCompensation = 3;

            scanBdProp.LightTime = 3525;
            scanBdProp.DclkUnitCycle = 10;

            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;

            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 16;
            // The clear is followed by a loop that sets every subfield part to 2, so all entries
            // end at 2 whatever the array length.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);

            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            // Every entry of RowsCtrlByDataGroup ends at 16.
            int dataGroupCaseNum = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataGroupCaseNum);

            for (int dataGroupCaseIndex = 0; dataGroupCaseIndex < dataGroupCaseNum; dataGroupCaseIndex++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[dataGroupCaseIndex] = 16; 
            }

            scanBdProp.TotalLightCdfResault = 3760;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.CabinetRotateAngle = RotateAngle.ROT_270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = (ChipOperatingMode)255;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.QJ_UNKNOWN_CFG;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.QJ_NEGATIVE_CURRENT;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DCST_352CLKS;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DCST_352CLKS;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DCST_352CLKS;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 2;//0 一拖二 1 一拖三 2 一拖四 3 一拖八
            scanBdProp.BadPointEn = 0x04;
            // A new register extension is created per call, so property objects never share
            // register state.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // Only runs when the extension implements ICurrentGainChip. All four colour gains
            // start at the chip's maximum default gain; the minimum and step are read but not
            // used.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip interfaceObj = scanBdProp.ChipPropey as ICurrentGainChip;
                interfaceObj.GetDefaultGain(out int gainMin, out int gainMax, out float gainStep);
                scanBdProp.RedGain = gainMax;
                scanBdProp.GreenGain = gainMax;
                scanBdProp.BlueGain = gainMax;
                scanBdProp.VRedGain = gainMax;
            }
            return true;
        }
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded before advanced mode is switched on, so the mode flag
            // is not overwritten by the defaults.
            ChipHX8932RgbvExtendProperty obj = new ChipHX8932RgbvExtendProperty();
            obj.SetChipRegisterDefaultValue();
            obj.IsAdvancedMode = true;
            return obj;
        }
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The parameters are ignored; the data-group, irregular data-group and RGB steps all
            // report a height of 32.
            showHigh = 32;
            return true;
        }
        
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }
        
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }
        
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step reports a fixed height of 1, also without reading the parameters.
            showHigh = 1;
            return true;
        }
        
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The list is rebuilt on each call; a scan type is supported exactly when its numeric
            // value lies in 1..64 and is defined in ScanType.
            var scanTypes = GetSupportScanType();
            if (scanTypes.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        private List<ScanType> GetSupportScanType()
        {
            // Candidate values 1 to 64 inclusive; values outside that range are never accepted
            // even if ScanType defines them.
            List<int> values = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                values.Add(i);
            }

            // Each defined integer is turned back into the enum by parsing its decimal string,
            // which yields the member with that value.
            return values.Cast<int>()
                 .Where(val => Enum.IsDefined(typeof(ScanType), val))
                 .Select(val => (ScanType)Enum.Parse(typeof(ScanType), val.ToString()))
                 .ToList();
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipHX8932Info chipInfo = new ChipHX8932Info();
            // The numeric ScanType value is used as the number of rows scanned in one cycle, for
            // example 16 for a 1/16 scan.
            int normalOeCount = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chipInfo.ChannelNumPerChip;
            int driveNumPerColor = param.DriverNumPerColor;

            // Example: 2 module columns of 64 pixels give Width 128; Height is derived from rows
            // the same way.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // For horizontal cascades the data groups stack per module row, otherwise per module
            // column, so 2 groups × 3 module rows gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MCD_NORMAL_LEFT || scanBdProp.ModCascadeType == ModuleCascadeDiretion.MCD_NORMAL_RIGHT)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;// 物理扫描行数（仍代表是物理行数）
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;// 物理扫描行数（仍代表是物理行数）
            }

            if (isNornalModule)
            {
                int totalPixelNumInMod = 0;// 总点数
                // DataGroup and the scan count must both be nonzero, as the integer division below
                // throws on zero.
                int dynamicScrPhyScanRows = scanBdProp.StandardLedModuleProp.DataGroup * normalOeCount;// 动态扫描屏一扇扫描行数
                // Example: a 64×32 module with DataGroup 2 and a 1/16 scan gives 2048 / (2 × 16) =
                // 64 points per table; any remainder is dropped.
                totalPixelNumInMod = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPixelNumInMod / dynamicScrPhyScanRows;
            }
            else
            {
                // For non-normal modules the table size is channels per chip times drivers per
                // colour; a serial drive divides that by SerialColorNum, and a zero colour count
                // keeps the undivided value.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driveNumPerColor;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SDT_SERIAL)
                {
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driveNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // 一个数据组的移位点数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MCD_NORMAL_LEFT || scanBdProp.ModCascadeType == ModuleCascadeDiretion.MCD_NORMAL_RIGHT)
            {
                // Example: 64 table points over 2 cascaded module columns give 128 shift units per
                // data group.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;// 每个数据组（扇区）的移位点数，多个模组之间的点数已经级联在一起
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;// 每个扇区的刷新点数
            }


            // For serial drive, LogicalShiftUnitNum keeps the single-colour count (e.g. 128) while
            // ShiftUnitNum is scaled by the colour count (e.g. 3 colours give 384).
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SDT_SERIAL)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum; // 真实扇区的扫描点数
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // PointNumberPerDriver ends equal to ShiftUnitNum in every branch, including the
            // serial one.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // LogicalDataGroupNum is computed last because it is derived from the whole property,
            // including the data group and shift values set above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;

            // The address extension is stored before SetDecodeParams runs, so that call receives
            // the property with the new value.
            scanBdProp.AddrExtend = addrExtend;

            SetDecodeParams(ref scanBdProp);
            return true;
        }
        
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The field rate is used only for the first capacity update; the fallback path below
            // uses 60 Hz instead.
            float fieldRate = param.FieldRate;            
            scanBdProp.GrayMode = GrayModeType.GM_14BIT_PWM;
            scanBdProp.GrayRealize = GrayRealizeType.GR_PWM_PERIOD;

            // Gray mode and realization are set first, so the capacity update sees the 14-bit PWM
            // period settings.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // When a subfield has no more units than a shift chain, refresh is forced to once per
            // VS and the capacity is recomputed at 60 Hz. TotalUnitNum below uses the value read
            // after that recomputation.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // Only the HX8932 register extension receives the scan type; other extension types are
            // left as they are.
            if (scanBdProp.ChipPropey is ChipHX8932RgbvExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHX8932RgbvExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            // Must follow the capacity update, because totalUnitNumPerSubField is read from the
            // latest UpdateParameters call.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Only the first subfield part is reset to 2; the other entries keep what earlier
            // steps wrote.
            scanBdProp.SubFieldPart[0] = 0x02;

            return true;
        }
        
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipHX8932Info chipInfo = new ChipHX8932Info();

            // Normal modules take the table size from the parameters. Other modules use channels
            // per chip times drivers per colour, without the serial colour division used in the
            // scan-type step.
            if (isNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }

        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types always get 25. Serial decode types take the lookup for the
            // scan type and repeat count but never go below 25, so a lookup of 18 yields 25 and 40
            // yields 40.
            int defaultBlankTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlankTime = Math.Max(defaultBlankTime, 25);
            }
            return defaultBlankTime;
        }
    }
}
