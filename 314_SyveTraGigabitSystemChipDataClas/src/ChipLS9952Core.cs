/*
 * Supplies wizard defaults and step-by-step recalculation for the LS9952 chip. The static class
 * holds fixed delimiters, a default scan type and a PM data file path; the second class fills a
 * ScanBoardProperty in stages. FillScanBdPropDefaultContent writes a full set of fixed values and
 * creates the chip extension object through GetChipExtendProperty. Later steps recompute point
 * counts, shift lengths and logical group counts, push them into that object, and copy timing
 * values back into the property. The object in scanBdProp.ChipPropey is the state shared by the
 * stages, so it must be set before the later steps can do their chip-specific work.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Static holder of LS9952 constants; it has no state beyond the PM file path built once at
    /// type initialization.
    /// </summary>
    public static class ChipLS9952Core
    {
        public const ScanType DefaultScanType = ScanType.SCAN_1_64;
        /// <summary>
        /// Built by plain string concatenation, so Constants.PMDataFolder must already end with a
        /// path separator for the file name to land inside that folder.
        /// </summary>
        private static String m_FirstPmOutPath = Constants.PMDataFolder + "pm_9952.dat";
        /// <summary>
        /// The three delimiter characters are public constants for callers; nothing in this class
        /// reads them.
        /// </summary>
        public const char GammaDivide = '*';
        public const char GammaRangeDivide = '#';
        public const char GammaTableDivide = ',';

        /// <summary>
        /// Returns the path of the default PM data file
        /// </summary>
        /// <returns></returns>
        internal static string SelectTemplate()
        {
            // Hands back the same path string each call; no file is checked or opened here.
            return m_FirstPmOutPath;
        }
    }

    /// <summary>
    /// 智能向导(自动配置参数)操作9952相关接口定义
    /// </summary>
    public class ChipLS9952AutoSetProperty : ChipLSAutoSetProperty
    {
        /// <summary>
        /// 芯片信息，常用值一次性放到该变量中
        /// </summary>
        private readonly ChipLS9952Info chipInfo = new ChipLS9952Info();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9952AutoSetProperty()
        {
        }

        /// <summary>
        /// 是否使用新的智能向导配置参数
        /// </summary>
        public override bool IsUseNewModule
        {
            // Always true, so the wizard is told to use the newer configuration flow for this
            // chip.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 获取扫描板属性中OE起始值定义的最小值
        /// </summary>
        /// <returns></returns>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed lower bound of 22 reported for the OE start value; no inputs affect it.
            get
            {
                return 22;
            }
        }
        /// <summary>
        /// 芯片型号
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.CHIP_LS9952; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // Reports library version 0 regardless of board settings.
            get { return 0; }
        }

        /// <summary>
        /// Overwrites nearly every ScanBoardProperty field with LS9952 defaults and copies only a
        /// few wizard choices from param (module size, data group, drive, decode, cascade and
        /// serial settings). Always returns true. The extension object is created partway through,
        /// so fields filled after it cannot influence how it is built.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte SerialColorNum = param.SerialColorNum;
            byte SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte PixColsInMod = param.PixColsInMod;
            byte PixRowsInMod = param.PixRowsInMod;
            byte DataGroup = param.DataGroup;
            byte EnterRepeatTimes = param.EnterRepeatTimes;
            bool IsGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            ScanType ScanType = param.ScanType;
            DecodeType DecodeType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode DataGroupOutPutType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            #region 驱动方式
            // The wizard's drive type is the only drive setting copied through; the 18-bit HUB75
            // mode is forced off.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = ScrDriveType;
            #endregion
            #region Hub75-A及Hub75-B
            scanBdProp.Enable18BitModel = false;
            #endregion
            scanBdProp.DclkHighRatio = 50;
            //Low Ash Compensation
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DATA_DIRECTION_LEFT;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = PixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.GRAY_PRIORITY;
            scanBdProp.IsStarSwipPoint = false;

            // Scan type starts at SCAN_1_64 and drops to SCAN_1_21 only for the 5025 or 5053
            // normal decode types; SetAutoStepDataGroupShowHigh makes the same split (64 vs 21).
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_1_64;
            if ((DecodeType.DECODE_NORMAL_5025 == DecodeType || DecodeType.DECODE_NORMAL_5053 == DecodeType || DecodeType.DECODE_NORMAL_5025 == DecodeType))
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_1_21;
            }

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_POLARITY_LOW_VALID;
            scanBdProp.StandardLedModuleProp.DecType = DecodeType;
            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.SerialDecodeRepeatTimes = EnterRepeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = DataGroup;
            // The packed value lists nibbles 0 to 7, giving the data group sequence in its default
            // order.
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            scanBdProp.ModCascadeType = ModCascadeType;
            scanBdProp.DataGroupOutPutType = DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            //管理类相关参数
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);
            ChipLS9952ExtendProperty pPropey = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            // GetChipExtendProperty returns a ChipLS9952ExtendProperty here, so this branch runs
            // unless that method is overridden to return something else; when skipped, the timing
            // fields and ShiftUnitNum keep their earlier values.
            if (pPropey != null)
            {
                pPropey.SetShowFlicker(1);
                pPropey.GetShowFlicker();
                // Timing values come from the extension object instead of constants, so they
                // reflect what ReadParamaters and Initailize loaded for this chip.
                scanBdProp.IsReverseScanOutput = pPropey.GetRowReverseFlagSelf();
                scanBdProp.GCLKPhase = (byte)pPropey.PositiveScan;
                scanBdProp.GCLKDuty = (byte)pPropey.NegetiveScan;
                scanBdProp.SubFields = pPropey.SubFrameNum;
                scanBdProp.RefNumPerVs = pPropey.Factor;
                scanBdProp.ShiftUnitNum = pPropey.ShiftLenth;
                // Every sub-field slot gets the same bit count; the byte cast keeps only the low 8
                // bits of BitsNum.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)pPropey.BitsNum;
                }
            }
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.RESERVED;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.LOOP9096_MODE;
            // Uses the scan type from param, not the value just written into
            // StandardLedModuleProp.ScanType, so the two can differ for 5025/5053 decodes.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(DecodeType, ScanType, EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Only the shared-read decode sets these three fields; for every other decode they
            // keep whatever values the property already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_SHARE_READ) //CJSVN:2011-0119-008
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.DriverFucntion = 0;

            int rowctrllen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // The clear is followed by a fill that sets every entry to 16, so each data group is
            // recorded as controlling 16 rows.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowctrllen);
            for (int i = 0; i < rowctrllen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.CSST_MEMBLOCK;

            // Default ABCD code is the nibble sequence 0 to F; DECODE_138 swaps in a repeating
            // pattern before the conversion below.
            ulong abcdcode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_138)
            {
                abcdcode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(abcdcode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // Replaces any existing array with a new one of MAX_SCAN_NEW bytes holding 0, 1, 2,
            // ...; the byte cast wraps past 255 if that length is larger.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new Byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (Byte)(i);
            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;
            for (int f = 0; f < scanBdProp.ColorMatrix.Length; f++)
            {
                // Indices 0, 5, 10, 15 ... get 0x7FF and the rest 0; for a 16-entry array read as
                // a 4x4 row-major matrix that is the main diagonal, i.e. an identity-style matrix.
                if (f % 5 == 0)
                {
                    scanBdProp.ColorMatrix[f] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[f] = 0;
                }
            }
            ushort val = 0;
            ushort nCENT_L = 1883;
            scanBdProp.RedNoCorrectionThreshold = val;
            scanBdProp.GreenNoCorrectionThreshold = val;
            scanBdProp.BlueNoCorrectionThreshold = val;
            scanBdProp.VirRedNoCorrectionThreshold = val;
            // Thresholds are zero while all four attenuations share one value, so every colour
            // channel gets identical correction settings.
            scanBdProp.RedNoCorrectionAttenuation = nCENT_L;
            scanBdProp.GreenNoCorrectionAttenuation = nCENT_L;
            scanBdProp.BlueNoCorrectionAttenuation = nCENT_L;
            scanBdProp.VirRedNoCorrectionAttenuation = nCENT_L;
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.PRIORITY_HIGH;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            for (int f = 0; f < scanBdProp.GroupSwapInfo.Length; f++)
            {
                // GroupSwapInfo is set to the identity order (entry f holds f), matching
                // GroupSwapEnable being off.
                scanBdProp.GroupSwapInfo[f] = (byte)f;
            }
            //待定设定值
            scanBdProp.StandardLedModuleProp.SerialColorNum = SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = SerialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // Copies ShiftUnitNum as set from the extension object above, so this line must stay
            // after the pPropey block.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.CabinetRotateAngle = RotateAngle.ANGLE_0;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.RESERVED;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.FAST;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.RANGE_ONE;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.SPEED_TWO;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.SPEED_TWO;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.SPEED_TWO;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            // Same object as pPropey above; ROScale is set last, after all fields copied from it,
            // so it does not affect those values.
            ChipLS9952ExtendProperty pExtend = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            if (pExtend != null)
            {
                pExtend.ROScale = 12.0;
            }

            return true;
        }
        /// <summary>
        /// 重写设定分点的参数
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // 64 is the default; the 5025/5053 decode types use 21, the same split as the scan
            // type chosen in FillScanBdPropDefaultContent. Always returns true.
            showHigh = 64;
            if (param.DecodeType == DecodeType.DECODE_NORMAL_5025
                || param.DecodeType == DecodeType.DECODE_NORMAL_5053
                || param.DecodeType == DecodeType.DECODE_NORMAL_5025)
            {
                showHigh = 21;
            }
            return true;
        }


        /// <summary>
        /// 重写设定分点的参数
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Irregular layouts reuse the regular data group value unchanged.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设定分组显示模式
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // RGB step reuses the same 64/21 choice.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设定过渡图范围
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Scan-type step always reports 1, independent of param.
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 扫描方式，重新计算扫描板数据点，如与前面窗口发生冲突，以后面为准
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Recomputes size, group count, points per table and shift length from module
            // settings; values from this step override ones set earlier.
            bool bNornalModule = param.IsNornalModule;
            int SecColor = 16;
            ChipLS9952ExtendProperty pPropey = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            if (pPropey != null)
            {
                // Channel count from the extension object replaces the default of 16; the byte
                // cast keeps only its low 8 bits.
                SecColor = (byte)pPropey.ChannelNum;
            }
            // EqualScan is the integer value of the ScanType enum, used directly as a divisor
            // below.
            int EqualScan = Convert.ToInt32(param.ScanType);
            int nColorNum = SecColor;
            int DotsNumPerColor = param.DriverNumPerColor;

            // For example, 2 module columns of 64 pixels give Width 128; Height is built the same
            // way from rows.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //group
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DIRECTION_RIGHT
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.DIRECTION_LEFT)
            {
                // Left/right cascade multiplies the per-module data groups by module rows, other
                // directions by module columns; e.g. DataGroup 8 with 2 rows gives 16.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (bNornalModule)
            {
                // Normal modules: points per table = module pixels / (data groups × scan value),
                // integer division. E.g. 128×64 = 8192 pixels, DataGroup 4, scan value 32 gives
                // 8192 / 128 = 64. A zero DataGroup or scan value throws DivideByZeroException.
                int nDril_Num = scanBdProp.StandardLedModuleProp.DataGroup * EqualScan;
                int nModulePixNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nModulePixNum / nDril_Num;
            }
            else
            {
                // Other modules: channels × drivers per colour, e.g. 16 × 3 = 48; for serial drive
                // with a non-zero SerialColorNum of 3 this becomes 48 / 3 = 16. The zero check
                // avoids dividing by zero.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nColorNum * DotsNumPerColor;
                //++CJSVN:2011-0209-009
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL//CJSVN:2011-0903-0047
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        nColorNum * DotsNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
                //--CJSVN:2011-0209-009
            }
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DIRECTION_RIGHT
|| scanBdProp.ModCascadeType == ModuleCascadeDiretion.DIRECTION_LEFT)
            {
                // Horizontal cascades chain across module columns, others across rows; e.g. 64
                // points × 2 columns gives a shift of 128 units.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // Chained assignment gives PointNumberPerDriver, LogicalShiftUnitNum and ShiftUnitNum
            // the same value.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            return true;
        }

        /// <summary>
        /// 扫描方式，新增扫描板数据内容
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Blank time is recomputed only for serial decode types, from the scan type stored in
            // StandardLedModuleProp and the serial repeat count; other decodes keep the earlier
            // value.
            scanBdProp.AddrExtend = param.AddrExtend;
            DecodeType DecodeType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            if (CustomTransform.IsSerialDecode(DecodeType))
            {
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            // Logical group count is reset to 16 here; the point-distribution steps later
            // recompute it.
            scanBdProp.LogicalDataGroupNum = 16;

            ChipLS9952ExtendProperty pPropey = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            if (pPropey != null)
            {
                // Gamma defaults are loaded first so the start and length values passed to the two
                // updates come from them.
                pPropey.GetDefaultGammaParaSelf();
                pPropey.UpdateGammaStartValue(pPropey.GammaStartValue);
                pPropey.UpdateGammaLengthValue(pPropey.GammaShift);
                pPropey.UpdateScanNum((int)ScanType);
            }
            return true;
        }

        /// <summary>
        /// 重新设置扫描板默认参数，菜单“设置”->”参数设置”调出
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_POLARITY_LOW_VALID;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            ChipLS9952ExtendProperty pPropey = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            if (pPropey != null)
            {
                pPropey.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                // Rounds ShiftUnitNum up to a multiple of the channel count: 100 with 16 channels
                // gives (6 + 1) × 16 = 112, while 96 stays 96. A channel count of 0 throws
                // DivideByZeroException.
                int nShiftLength = scanBdProp.ShiftUnitNum % pPropey.ChannelNum == 0
                    ? scanBdProp.ShiftUnitNum / pPropey.ChannelNum * pPropey.ChannelNum
                    : (scanBdProp.ShiftUnitNum / pPropey.ChannelNum + 1) * pPropey.ChannelNum;
                pPropey.ShiftLenth = nShiftLength;
                pPropey.UpdateShiftLength(pPropey.ShiftLenth);
                pPropey.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);

                // The computed compensation is both stored on the object and passed to
                // UpdateConpensate.
                double k9929 = pPropey.GetDefaultDeltaK9929Self();
                pPropey.CompensateValue = k9929;
                pPropey.UpdateConpensate(k9929);

                // Refresh limits are fixed (max 420, start 60, high number 4) before
                // UpdateShiftClock runs with the object's current ShiftClock.
                pPropey.MaxRefreshRate = 420;
                pPropey.HighNumber = 4;
                pPropey.StarRefreshRate = 60;
                pPropey.UpdateShiftClock(pPropey.ShiftClock);

                int phase = pPropey.GetDefaultPhase9929Self();
                pPropey.ClockPhase = phase;

                pPropey.GetDefaultGammaParaSelf();
                pPropey.UpdataSetRGBSeq(GetRGBIndex(scanBdProp));
                pPropey.UpdateParamaters(true);
                pPropey.Initailize(false);
                // These values are read only after UpdateParamaters and Initailize have run, so
                // the copy must stay after those calls.
                scanBdProp.GCLKPhase = (byte)pPropey.PositiveScan;
                scanBdProp.GCLKDuty = (byte)pPropey.NegetiveScan;
                scanBdProp.SubFields = pPropey.SubFrameNum;
                scanBdProp.RefNumPerVs = pPropey.Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)pPropey.BitsNum;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes param.TotalPointInTable through unchanged and always returns true.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 右键属性得到相关的晶体数据
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_POLARITY_LOW_VALID;

            int realTotaldriverNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            // Logical group count never goes below 16: a computed 12 becomes 16, while 20 stays
            // 20.
            scanBdProp.LogicalDataGroupNum = realTotaldriverNum <= 16 ? 16 : realTotaldriverNum;
            ChipLS9952ExtendProperty pPropey = scanBdProp.ChipPropey as ChipLS9952ExtendProperty;
            if (pPropey != null)
            {
                pPropey.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                // Same round-up as in the default-parameter step, but applied to the object's own
                // ShiftLenth instead of ShiftUnitNum; e.g. 130 with 16 channels becomes 144.
                int ShiftLenth = pPropey.ShiftLenth % pPropey.ChannelNum == 0
                    ? pPropey.ShiftLenth / pPropey.ChannelNum * pPropey.ChannelNum
                    : (pPropey.ShiftLenth / pPropey.ChannelNum + 1) * pPropey.ChannelNum;
                pPropey.ShiftLenth = ShiftLenth;
                pPropey.GetDefaultGammaParaSelf();
                double k9929 = pPropey.GetDefaultDeltaK9929Self();
                pPropey.UpdateParamaters(true);
                // Initailize gets true here, whereas the default-parameter step passes false.
                pPropey.Initailize(true);
                scanBdProp.GCLKPhase = (byte)pPropey.PositiveScan;
                scanBdProp.GCLKDuty = (byte)pPropey.NegetiveScan;
                scanBdProp.SubFields = pPropey.SubFrameNum;
                scanBdProp.RefNumPerVs = pPropey.Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)pPropey.BitsNum;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获得扫描板驱动器的相关配置
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Always reports no extra register packets: the list is null and the result false, so
            // callers must not use the list.
            scanParamList = null;
            return false;
        }


        /// <summary>
        /// 生成扩展结构
        /// </summary>
        public override ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, ChipCommonData.AutoSetParam param)
        {
            // Builds a new extension object on each call; it replaces any earlier one only when
            // the caller stores the result in ChipPropey.
            ChipLS9952ExtendProperty pPropey = new ChipLS9952ExtendProperty();
            DecodeType pdecodeType = scanBdProp.StandardLedModuleProp.DecType;
            //传递到管理类的IP从param中传过去
            int nChipIp = param.ChipIP;
            pPropey.ChannelNum = chipInfo.ChannelNumPerChip;
            // Parameters are read with the current decode type and the chip IP from param, after
            // the channel count is set from chipInfo.
            pPropey.ReadParamaters(true, pdecodeType, nChipIp);
            pPropey.Initailize(true);
            pPropey.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            pPropey.Update9739Mode(pdecodeType);
            
            pPropey.GammaValue = 2.8f;
            pPropey.GetDefaultPhase9929Self();
            pPropey.SetNewPcbVersion(param.IsNewPcbVersion);
            // The object is returned after UpdateParamaters(false); callers copy values from it
            // afterwards.
            pPropey.UpdateParamaters(false);
            return pPropey;
        }
        //获得RGB顺序
        private int GetRGBIndex(ScanBoardProperty scanBdProp)
        {
            // Bytes 0 to 3 are the fallback when the relevant code array is null or shorter than
            // 4.
            byte[] RGBByte = new byte[4] { 0, 1, 2, 3 };
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.PARALLEL)
            {
                if (scanBdProp.StandardLedModuleProp.RGBCode != null
                 && scanBdProp.StandardLedModuleProp.RGBCode.Length >= 4)
                    RGBByte = scanBdProp.StandardLedModuleProp.RGBCode;
            }
            else
            {
                if (scanBdProp.StandardLedModuleProp.SerialRGBCode != null
                && scanBdProp.StandardLedModuleProp.SerialRGBCode.Length >= 4)
                    RGBByte = scanBdProp.StandardLedModuleProp.SerialRGBCode;
            }

            // Packs four 2-bit entries, low byte first; the fallback {0,1,2,3} gives 0 | 4 | 32 |
            // 192 = 0xE4, which hits the default case and returns 0.
            UInt32 RGBValue = RGBByte[0] | (UInt32)(RGBByte[1] << 2) | (UInt32)(RGBByte[2] << 4) | (UInt32)(RGBByte[3] << 6);
            switch (RGBValue)
            {
                // E.g. 0xC6 splits into entries 2, 1, 0, 3 and maps to index 1; each listed
                // pattern maps to a distinct index and any other pattern to 0.
                case 0xC6:
                    return 1;
                case 0xC9:
                    return 4;
                case 0xD2:
                    return 5;
                case 0xD8:
                    return 2;
                case 0xE1:
                    return 3;
                default:
                    return 0;
            }
        }
    }
}
