/*
 * Builds the automatic-setup defaults for the NT27052 scan board and steers the setup wizard
 * through its steps. GetNextStep fixes the step order. FillScanBdPropDefaultContent seeds a
 * ScanBoardProperty with a full default set. The scan-type and point-distribute steps then
 * overwrite its geometry, shift-unit counts and timing totals from the caller's AutoSetParam. The
 * private ChipNT27052Caculator serves the fill step, while the point-distribute step goes through
 * param.ChipInfo.ScanBdCap. Every bool-returning method except IsSupportScanType returns true
 * unconditionally and reports its result through ref or out arguments.
 */
using SyveTra.GigabitSystem.Common; 
using System;
using System.Collections.Generic;
using System.Linq;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27052AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// One calculator per instance; FillScanBdPropDefaultContent updates it with the board
        /// property before reading any totals, so those reads depend on that call coming first.
        /// </summary>
        private ChipNT27052Caculator _calculator = new ChipNT27052Caculator();
        public ChipNT27052AutoSetProperty()
            : base()
        {
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed minimum OE of 22; no input changes it.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Chip type 310 with the flag off; the scanner config class builds the same value and the
        /// special-IC class reaches 310 by conversion, so the three must stay in step.
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(310, false); }
        }

        /// <summary>
        /// Walks one fixed chain: START, SCAN_TYPE, POINT_DISTRIBUTE, DATA_GROUP, ROW_DATA,
        /// TOTAL_SCANNER_PARAM, OPERATING_MODE. Any step not listed, OPERATING_MODE included, keeps
        /// the STEP_END preset, and the method returns true in every case.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.STEP_END;

            switch (curStep)
            {
                case AutoSetStepType.STEP_START:
                    nextStep = AutoSetStepType.STEP_SCAN_TYPE;
                    break;

                case AutoSetStepType.STEP_SCAN_TYPE:
                    nextStep = AutoSetStepType.STEP_POINT_DISTRIBUTE;
                    break;

                case AutoSetStepType.STEP_POINT_DISTRIBUTE:
                    nextStep = AutoSetStepType.STEP_DATA_GROUP;
                    break;

                case AutoSetStepType.STEP_DATA_GROUP:
                    nextStep = AutoSetStepType.STEP_ROW_DATA;
                    break;

                case AutoSetStepType.STEP_ROW_DATA:
                    nextStep = AutoSetStepType.STEP_TOTAL_SCANNER_PARAM;
                    break;

                case AutoSetStepType.STEP_TOTAL_SCANNER_PARAM :
                    nextStep = AutoSetStepType.STEP_OPERATING_MODE;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Replaces the board's chip property with a fresh NT27052 extended property, then writes a
        /// default into nearly every field. From param it takes module geometry, data grouping,
        /// serial colour settings, decode and drive types, cascade direction and output mode; the
        /// rest are constants. It also overwrites param.FieldRate, so callers see that change on
        /// param afterwards.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // When the new chip property supports current gain, the red, green, blue and virtual
            // red gains all start at the chip's middle default gain.
            if ( scanBdProp.ChipPropey is ChipInterface.ICurrentGainChip )
            {
               (scanBdProp.ChipPropey as ChipInterface.ICurrentGainChip ).GetDefaultGain( out int minGain, out int midGain, out float highGain);
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = midGain;
            }

            // If the chip property is some other type, a default-constructed extended property is
            // used, so the calculator calls below always get a non-null object.
            ChipNT27052RGBVExtendProperty extendRGBVProp = new ChipNT27052RGBVExtendProperty();
            if (null != scanBdProp.ChipPropey &&
                scanBdProp.ChipPropey is ChipNT27052RGBVExtendProperty)
            {
                extendRGBVProp = (ChipNT27052RGBVExtendProperty)scanBdProp.ChipPropey;
            }

            #region 一些参数的取得
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsPerColor = param.SerialDotsNumPerColor;
            byte pixCols = param.PixColsInMod;
            byte pixRows = param.PixRowsInMod;
            byte dataGroupNum = param.DataGroup;
            byte repeatTime = param.EnterRepeatTimes;
            int loadCols = param.ScannerLoadColumn;
            int loadRows = param.ScannerLoadRow;
            bool isReverseData = param.IsGhostSignalNegation;
            ScreenDriveType type = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCasType = param.ModCascadeType;
            DataGroupOutPutMode outPutMode= param.DataGroupOutPutType;
            // The field rate is forced to 20 here, whatever the caller set, and that value is what
            // the calculator update below receives.
            param.FieldRate = 20f;
            #endregion

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.GCLKRate = 10;
            // ScanType is fixed to SixtyFourScan here regardless of param's scan type; the
            // NewScanABCDCode loops further down size themselves from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SixtyFourScan;
            // Blank units per scan depend on decode type, scan type and repeat count;
            // GetDefaultBlinkTime never returns less than 10.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime( decType, scanType, repeatTime);

            #region Update 和计算功能

            // The calculator receives the ShiftUnitNum held on entry; TotalUnitNum, RefNumPerVs
            // and GrayDepth below are read from that state.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);

            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
            // GclkNumPerScan and TotalGclkUnitNumPerScan start at 513 and 598;
            // ChipNT27052ScannerCapability.UpdateParameters replaces both with calculated values
            // when it runs on this property.
            scanBdProp.GclkNumPerScan = 513; 
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProp);
            scanBdProp.TotalGclkUnitNumPerScan = 598;
            scanBdProp.SubFields = 1;
            // GrayDepth sees the board property as filled so far, so it reflects the defaults
            // above this line but not those assigned below.
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(extendRGBVProp, scanBdProp );

            scanBdProp.DclkPhase = 1;
            scanBdProp.DclkHigh = 5;          
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 42;
            scanBdProp.DriverFucntion = 3;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.LogicalShiftUnitNum = 64;

            // The branch tests the drive type already on scanBdProp when this method runs:
            // OnePixelOneOE gives 16 logical groups and 320 shift units, any other type 32 and
            // 960. The drive type from param is copied onto the property only further down.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.OnePixelOneOE)
            {
                scanBdProp.LogicalDataGroupNum = 16;
                scanBdProp.ShiftUnitNum = 320;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 32;
                scanBdProp.ShiftUnitNum = 960;
            }

            #endregion

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.ModuleCols = loadCols;
            scanBdProp.ModuleRows = loadRows;
            scanBdProp.DataGroupOutPutType = outPutMode;
            scanBdProp.IsGhostSignalNegation = isReverseData;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = type;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftIn;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroupNum;
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRows;
            // Starting size only; FileAutoStepScanTypeScanBoardPropContent recomputes Width,
            // Height and PhysicalDataGroupNum from module counts and module pixel sizes.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Common;            
            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.ModCascadeType = modCasType;
            scanBdProp.IsIrRegular = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.GrayMode = GrayModeType.Gray16M;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 2500;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.SenderPC;
            // The packed ABCD code has one constant for the DP_Bin03_4802 decoder and another for
            // every other decode type; the same test chooses how NewScanABCDCode is filled below.
            UInt64 oe=0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DP_Bin03_4802)
            {
                oe = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(oe, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // For DP_Bin03_4802 the four-value pattern 14, 13, 11, 7 repeats once per group of
            // four scan lines, ScanType/4 groups in all. Integer division drops any remainder, so
            // a scan value that is not a multiple of four leaves the last entries unwritten. For
            // other decoders entry i is simply i, for as many entries as the ScanType value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DP_Bin03_4802)
            {
                for (int i = 0; i < (int)(scanBdProp.StandardLedModuleProp.ScanType)/4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                for (int i = 0; i < (int)(scanBdProp.StandardLedModuleProp.ScanType); i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);           
            // Every fifth element from index 0 (0, 5, 10, ...) gets 2047 and all others 0; for a
            // 4-by-4 matrix stored row by row those are the diagonal positions.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; ++i)
            {
                if (0 == (i % 5))
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // All four colour channels share the same settings: correction threshold 0 and
            // attenuation 1883.
            UInt16 temp1=0;
            scanBdProp.RedNoCorrectionThreshold = temp1;
            scanBdProp.GreenNoCorrectionThreshold = temp1;
            scanBdProp.BlueNoCorrectionThreshold = temp1;
            scanBdProp.VirRedNoCorrectionThreshold = temp1;

            UInt16 temp = 1883;
            scanBdProp.RedNoCorrectionAttenuation = temp;
            scanBdProp.GreenNoCorrectionAttenuation = temp;
            scanBdProp.BlueNoCorrectionAttenuation = temp;
            scanBdProp.VirRedNoCorrectionAttenuation = temp;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.CtrlEndPoint = 9; 
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Query0;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo starts as the identity mapping, entry i holding i.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;       
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsPerColor;
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode); 
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NormalColor;
            scanBdProp.BrightPriorityMode = PriorityMode.HighBright;

            // TotalPointInTable and PointNumberPerDriver start at 128; the scan-type step replaces
            // both from module geometry.
            scanBdProp.StandardLedModuleProp.TotalPointInTable =128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.LightTime = 25000;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            // After this only the first sub-field part is non-zero, at 16; the point-distribute
            // step later replaces it with param.ChipInfo.MaxScanTime.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every entry of RowsCtrlByDataGroup ends at 16.
            int count = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, count);
            for (int i = 0; i <count; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.Degree270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.PerfectType1;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ICRise10;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentRange120;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.MIDDLE;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.MIDDLE;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.MIDDLE;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationTwo = 0;
           


            return true;
        }

        /// <summary>
        /// Register defaults are loaded first and advanced mode is set afterwards, so the flag
        /// overrides whatever the defaults put there.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipNT27052RGBVExtendProperty extProp = new ChipNT27052RGBVExtendProperty();
            extProp.SetChipRegisterDefaultValue();

            extProp.IsAdvancedMode = true;
            return extProp;
        }

        /// <summary>
        /// The data-group, irregular data-group and RGB steps all use a show height of 64 and
        /// ignore param; the scan-type step below uses 1.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param,
            ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param,
            ref int showHigh)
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
        /// True only when param's scan type is a defined ScanType value from 1 to 64; the list is
        /// rebuilt on every call.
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
        /// Each integer from 1 to 64 is tested with Enum.IsDefined and the matches are kept, so
        /// members valued 0 or above 64 are never supported. Parsing the number's string form
        /// yields the same member a cast would.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> list = new List<int>();

            for (int i = 1; i <= 64; i++)
            {
                list.Add(i);
            }

            List<ScanType> scanTypelist = new List<ScanType>();

            foreach (int i in list)
            {
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    scanTypelist.Add((ScanType)Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }

            return scanTypelist;
        }

        /// <summary>
        /// Derives the module-dependent sizes for the scan-type step. Width and Height are module
        /// counts times module pixel size. Physical data groups multiply the per-module group count
        /// by module rows for vertical cascade and by module columns otherwise.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalMod = param.IsNornalModule;
            ChipNT27052Info nt27052= new ChipNT27052Info();
            int iScanType = Convert.ToInt32(param.ScanType);
            int channelPerChip = nt27052.ChannelNumPerChip;

            int energePerScan =param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp || scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows; ;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols; 
            }
            //是否普通类型模组
            if (isNormalMod)
            {
                // For a normal module, points per table are module pixels divided by data groups
                // times scan value. For example, a 128×64 module with 16 groups at scan value 32
                // gives 8192 / 512 = 16. Integer division truncates, and a DataGroup or scan value
                // of 0 throws DivideByZeroException.
                int totalPixel = 0;
                int pixelPerScan = scanBdProp.StandardLedModuleProp.DataGroup * iScanType;

                totalPixel = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPixel / pixelPerScan;

            }
            else//不是普通类型
            {
                // Other modules use channels per chip times param.DriverNumPerColor. Under
                // FourPixelOneOE with a non-zero serial colour count, that product is divided by
                // the count; for example, 16 channels × 3 drivers / 3 colours = 16.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelPerChip * energePerScan;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.FourPixelOneOE && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelPerChip * energePerScan / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // Shift units are points per table times module columns for vertical cascade and times
            // module rows otherwise, the opposite axis from the physical data-group count above.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp || scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // Under FourPixelOneOE, LogicalShiftUnitNum keeps the per-colour value while
            // ShiftUnitNum is multiplied by the serial colour count; for example, 64 stays logical
            // while ShiftUnitNum becomes 192 for three colours. PointNumberPerDriver ends equal to
            // the final ShiftUnitNum either way.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.FourPixelOneOE)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Runs last and receives the whole property, after every field above has been set.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// Copies param's address-extend value onto the board before the base class's decode setup
        /// is called.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode isSmartSetMoe = param.SmartSetMode;
            byte bAddrExtFebcBe = param.AddrExtend;

            scanBdProp.AddrExtend = bAddrExtFebcBe;
            base.SetDecodeParams(ref scanBdProp); 
            return true;
        }

        /// <summary>
        /// Sets 16M gray with spatial realization, then has the chip's scan-board capability
        /// recompute timing at the caller's field rate. If units per sub-field do not exceed the
        /// shift units to load, it drops to one refresh per VS and recomputes at 60. The stored
        /// total comes from whichever update ran last. An NT27052 extended property receives the
        /// scan type as a byte, and the first sub-field part becomes the chip's maximum scan time.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float field = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Gray16M;
            scanBdProp.GrayRealize = GrayRealizeType.Spatial;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, field);
            // Captured after the first update, and captured again when the 60 recompute runs.
            int totalUnitsPerSubfield = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int loadUnitsPerSubfield = scanBdProp.ShiftUnitNum;
            if (totalUnitsPerSubfield <= loadUnitsPerSubfield)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitsPerSubfield = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            if (scanBdProp.ChipPropey is ChipNT27052RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipNT27052RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            scanBdProp.TotalUnitNum = totalUnitsPerSubfield;
            scanBdProp.SubFieldPart[0] = param.ChipInfo.MaxScanTime;
            return true;
        }
        //获取点位配置中的每通道的个数
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes param.TotalPointInTable through unchanged.
            int totalPointInTable = param.TotalPointInTable;

            TotalPointInTable = totalPointInTable;

            return true;
        }

        //取得闪烁时间
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoders keep 10 blank units. Serial decoders take the CustomTransform
            // default for scan type and repeat count, raised to at least 10, so 6 becomes 10 while
            // 14 stays 14.
            int BlankUnitNumPerScan = 10;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                BlankUnitNumPerScan = Math.Max(BlankUnitNumPerScan, 10);
            }

            return BlankUnitNumPerScan;
        }
        /// <summary>
        /// Returns one register command for entering point distribution. It carries a fixed high
        /// and low address, a one-byte payload that is zero because the array is newly allocated,
        /// and a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress address = new RegisterAddress();
            address.HightAddress = 0x200;   //phy2lic_f
            address.LowAddress = 0x104;     //rData_Sync[8]	
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });
            return true;
        }
    }
}
