/*
 * Supplies the XM11202G chip's behaviour for the step-by-step auto-setup, exported through MEF as
 * a ChipAutoSetFactoryBase: it reports the chip type, the order of the steps and fixed window
 * heights. FillScanBdPropDefaultContent resets a caller-owned ScanBoardProperty to a full set of
 * chip defaults, taking some values from AutoSetParam. It also attaches an extension property that
 * is loaded from a register file when one can be read. The later step methods refine that same
 * object, passed by ref. They read values the fill wrote, such as ModuleCols, DataGroup,
 * LogicalShiftUnitNum and ChipPropey. FileAutoStepScanTypeScanBoardPropContent recomputes sizes,
 * data-group counts and point counts, FileEndAutoStepScanTypeScanBoardPropContent refreshes the
 * blank time, and SetAutoStepPointDistributeScanBoardDefaultParam sets the field timing through
 * param.ChipInfo.ScanBdCap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Discovered through MEF as one of the ChipAutoSetFactoryBase exports; the members below
    /// override the base class for CHIP_XM11202G only.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipXM11202GAutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 属性
        /// <summary>
        /// 是否XM11202G新机型
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Always true, so this chip is treated as the newer model, whose step chain in
                // GetNextStep includes SCAN_TYPE.
                return true;
            }
        }
        /// <summary>
        /// 获取ScannerPropertyAccessor用到OE
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.CHIP_XM11202G; }
        }

        #endregion

        #region 构造器

        /// <summary>
        /// 构造器
        /// </summary>
        public ChipXM11202GAutoSetProperty()
        {

        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取下一步步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not listed, including New_PointDistribute itself, leaves nextStep at
            // Finish, and the method returns true in every case.
            nextStep = AutoSetStepType.Finish;
            switch (curStep)
            {
                // Full chain from chip selection: SET_CHIP_TYPE → SCAN_TYPE → BASIC_OPTIONS →
                // Module → POINT_DISTRIBUTE → New_PointDistribute → Finish.
                case AutoSetStepType.SET_CHIP_TYPE:
                    nextStep = AutoSetStepType.SCAN_TYPE;
                    break;
                // STEP_END does not finish here; it goes back into the chain at SCAN_TYPE.
                case AutoSetStepType.STEP_END:
                    nextStep = AutoSetStepType.SCAN_TYPE; // 新机型步骤多了“扫描类型”步骤
                    break;
                case AutoSetStepType.SCAN_TYPE:
                    nextStep = AutoSetStepType.BASIC_OPTIONS;
                    break;
                case AutoSetStepType.BASIC_OPTIONS:
                    nextStep = AutoSetStepType.Module;
                    break;
                case AutoSetStepType.Module:
                    nextStep = AutoSetStepType.POINT_DISTRIBUTE;
                    break;
                case AutoSetStepType.POINT_DISTRIBUTE:
                    nextStep = AutoSetStepType.New_PointDistribute;//类型1不用生成序号
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置智能生成模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Always returns Ordinary, whatever isChecked holds.
            return SmartSetRunMode.Ordinary;
        }

        /// <summary>
        /// 填充自动模式几步中关于扫描板属性设置
        /// </summary>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reads the caller's choices out of param first; only some of them reach scanBdProp
            // below, and every other field gets a fixed chip default.
            byte colorInGroup = param.SerialColorNum;
            byte DotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte datagroup = param.DataGroup;
            byte repateBlankTime = param.EnterRepeatTimes;
            int moduleColsCount = param.ScannerLoadColumn;
            int moduleRowssCount = param.ScannerLoadRow;
            bool IsGhostSignalNegation = param.IsGhostSignalNegation;

            ScreenDriveType colorStatus = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            // DriverNumPerColor is narrowed to byte for both counts, so only its low 8 bits are
            // kept.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;
            scanBdProp.ICNumber = (byte)param.DriverNumPerColor;
            //工程属性
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = colorStatus;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = 0;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Starts at Scan_1; FileAutoStepScanTypeScanBoardPropContent later replaces it with
            // param.ScanType.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            scanBdProp.MaxGammaValue = 65535;
            // Fixed to HighEnable whatever param.OEPolarityType holds.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.HighEnable; //使能极性演示用，高电平使能输出;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Only X46_PAIRS sets these three fields; with any other decode type they keep
            // whatever values scanBdProp already had.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.X46_PAIRS)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = repateBlankTime;
            scanBdProp.StandardLedModuleProp.DataGroup = datagroup;
            uint DataGroupSet = 0x76543210;
            // The packed sequence word is expanded in place into the DataGroupSequence array by
            // CustomTransform.
            CustomTransform.IntToDataGroupSequence(DataGroupSet, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // These fixed sizes last only until FileAutoStepScanTypeScanBoardPropContent
            // recomputes Width, Height and PhysicalDataGroupNum from the module counts.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;

            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;

            scanBdProp.IsGhostSignalNegation = IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            //寄存器组参数
            scanBdProp.EnableDirectMode = false;
            // Both point counts are recomputed by the scan-type step from the module geometry.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;//整板点数设为128，为上点顺序表较为直观
            scanBdProp.PointNumberPerDriver = 128;

            //数据组参数
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            // The scan-type step later replaces this count with the result of
            // CustomTransform.RealDataGroupToLogical.
            if (colorStatus == ScreenDriveType.Serial)//针对三色合一数据组个数显示为32
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else//单色只有16个数据组
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }

            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            //场寄存器参数
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Normal;
            scanBdProp.RefNumPerVs = 32;
            // Uses param.ScanType rather than the Scan_1 just stored; the result is 25 unless the
            // decode type is serial, and even then it is at least 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repateBlankTime);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            // For non-serial drive this value is also copied into LogicalShiftUnitNum further
            // down; the scan-type step recomputes ShiftUnitNum.
            int shiftUnitNum = 2048;
            scanBdProp.ShiftUnitNum = shiftUnitNum;
            int TotalUnitNumber = 376;
            scanBdProp.TotalUnitNum = TotalUnitNumber;
            int lightTime = 25000;
            scanBdProp.LightTime = lightTime;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            // GetChipExtendProperty always returns a ChipXM11202GRGBVExtendProperty, so at the end
            // of this method SubFields is replaced by that object's SubField.
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 15;//同步PWM模式

            // Every entry is zeroed except the first, which is 16;
            // SetAutoStepPointDistributeScanBoardDefaultParam writes 16 to SubFieldPart[0] again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            // Whatever the array's length, every entry of RowsCtrlByDataGroup ends up as 16.
            int Full_Scan = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, Full_Scan);

            for (int i = 0; i < Full_Scan; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;

            scanBdProp.IsEnableCalibration = false;//物理与逻辑点重映射
            scanBdProp.CoefSourceType = CoefficientSourceType.UseHardwareCoefficient;//硬件系数



            UInt64 sacnABCDInfo = 18364758544493064720;

            // LINEAR_33 gets a different packed ABCD word; every other decode type keeps the first
            // one. IntToABCDCode then expands the chosen word into ScanABCDCode.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.LINEAR_33)
                sacnABCDInfo = 8925707706986036190;


            CustomTransform.IntToABCDCode(sacnABCDInfo, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbCode = 0xe4;
            // The single RGB code byte is expanded in place into the RGBCode array.
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array replaces any existing one and holds the identity order 0, 1, 2, … up to
            // MAX_SCAN_NEW − 1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            //新机型所需参数
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip iCurGain = scanBdProp.ChipPropey as ICurrentGainChip;

                int defaultRedGain;
                int defaultGreenGain;
                float defaultBlueGain;

                iCurGain.GetDefaultGain(out defaultRedGain, out defaultGreenGain, out defaultBlueGain);

                scanBdProp.RedGain = 255;
                scanBdProp.GreenGain = 255;
                scanBdProp.BlueGain = 255;
                scanBdProp.VRedGain = 255;

            }
            scanBdProp.IsSymmetricalOutputMode = false;

            // Entries whose index is a multiple of 5 get 2047 and all others 0. For a 16-entry 4×4
            // matrix stored row by row, that is indices 0, 5, 10 and 15, the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            // All four colours share one zero threshold and one attenuation of 1883.
            ushort defaultNoCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = defaultNoCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = defaultNoCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = defaultNoCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = defaultNoCorrectionThreshold;

            ushort defaultNoCorrectionAttenuation = 1883;
            int[] defaultNoCorrectionLineAttenuation = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = defaultNoCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = defaultNoCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = defaultNoCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultNoCorrectionAttenuation;
            ushort defaultControlEnd = 20;

            scanBdProp.CtrlEndPoint = defaultControlEnd;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayLevel3;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity mapping, so group i maps to i; swapping is off anyway.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = colorInGroup;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = DotsNumPerColor;
            // Uses a different fixed byte from the one given for RGBCode, expanded the same way
            // into SerialRGBCode.
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Non-serial drive copies the 2048 set above; the serial branch of the scan-type step
            // overwrites both values later.
            if (colorStatus == ScreenDriveType.Serial)//三色合一点顺移位数按512宽转化
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle.R_270;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.NormalOperatingMode;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CFG_CURR_DELAYTIME_SCAN_1;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.XM11202G_2X_LOWEST;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Common;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Common;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Common;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;
            // Replaces any incoming extension property with a fresh one from
            // GetChipExtendProperty. The single-chip load size then comes from the physical pixel
            // counts for a normal module, or from the logical pixel counts otherwise.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipXM11202GRGBVExtendProperty)
            {
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SubField;
                if (param.IsNornalModule)
                {
                    (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SignalChipLoadCols = param.PixColsInMod;
                    (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SignalChipLoadRows = param.PixRowsInMod;
                }
                else
                {
                    (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SignalChipLoadCols = param.LogicalPixColsInMod;
                    (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SignalChipLoadRows = param.LogicalPixRowsInMod;
                }
            }

            return true;
        }
        /// <summary>
        /// 设置自动模式数据组步骤窗体的高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType colorStatus = param.ScrDriveType;

            // A fixed height of 36 for this chip, whatever the run mode or drive type; the method
            // always returns true.
            showHigh = 36;

            return true;
        }

        /// <summary>
        /// 设置自动模式数据组步骤窗体的高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType colorStatus = param.ScrDriveType;

            // A fixed height of 64 for the irregular data-group window, whatever the run mode or
            // drive type.
            showHigh = 64;

            return true;
        }

        /// <summary>
        /// 设置自动模式RGB步骤窗体的高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType colorStatus = param.ScrDriveType;

            // A fixed height of 36 for the RGB window, whatever the run mode or drive type.
            showHigh = 36;

            return true;
        }

        /// <summary>
        /// 设置自动模式扫描类型步骤窗体的高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType colorStatus = param.ScrDriveType;

            // A fixed height of 1 for the scan-type window, whatever the run mode or drive type.
            showHigh = 1;

            return true;
        }

        #region 提前判断当前芯片是否支持扫描方式

        /// <summary>
        /// 提前判断当前芯片是否支持扫描方式
        /// </summary>
        /// <param name="param">输入：参数</param>
        /// <returns>当前芯片是否支持扫描方式</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The list is rebuilt on every call; a ScanType is supported when its numeric value is
            // one of the defined enum values from 1 to 36.
            List<ScanType> scanTypes = GetSupportScanType();
            if (scanTypes.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 文件自动模式扫描类型步骤中扫描板属性设置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reshapes the board after the scan type is chosen. ChipXM11202GInfo supplies
            // ChannelNumPerChip, which is needed for irregular modules.
            bool isNornalModule = param.IsNornalModule;

            ChipXM11202GInfo chip = new ChipXM11202GInfo();

            // scanType holds the enum's underlying number; below it serves both as a divisor and
            // in the test against 1.
            int scanType = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chip.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            #region 图片宽、高

            // The picture size is the module count times the pixels per module; for example, 4
            // modules of 64 columns give a Width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Vertical cascading multiplies DataGroup by ModuleRows, otherwise by ModuleCols; for
            // example, DataGroup 2 with 4 rows gives 8 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToBottom || scanBdProp.ModCascadeType == ModuleCascadeDiretion.BottomToUp)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            #endregion

            #region 重新获得总点数
            if (isNornalModule)
            {
                // Normal module: the pixels per module divided by DataGroup × scanType, as an
                // integer. For example, 64×32 = 2048 pixels, DataGroup 2 and scanType 16 give 2048
                // / 32 = 64. A zero DataGroup or scanType throws DivideByZeroException.
                int SCAN_DIV = 0;
                int NumDriverFucntionV5 = scanBdProp.StandardLedModuleProp.DataGroup * scanType;

                SCAN_DIV = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = SCAN_DIV / NumDriverFucntionV5;
            }
            else
            {
                // Irregular module: scanType 1 uses the logical pixel product. Otherwise the count
                // is channels × drivers, divided by SerialColorNum for serial drive with a nonzero
                // colour count; for example, 16 × 6 / 3 = 32.
                if (scanType == 1)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = param.LogicalPixColsInMod * param.LogicalPixRowsInMod;
                }
                else
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // The shift length uses the axis opposite to the data-group count above: columns for
            // vertical cascading, rows otherwise.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToBottom || scanBdProp.ModCascadeType == ModuleCascadeDiretion.BottomToUp)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // For serial drive the logical shift count keeps the per-colour length, and
            // ShiftUnitNum grows by the colour count; for example, 64 × 3 = 192.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.Serial)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Whatever the drive type, PointNumberPerDriver ends equal to the final ShiftUnitNum.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            #endregion

            #region 物理锁引出数据组个数
            // Receives scanBdProp after the physical group count and the point and shift counts
            // above have been updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            #endregion

            // Only here does the board take the chosen scan type in place of the Scan_1 set by the
            // fill.
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;

            if (scanBdProp.ChipPropey is ChipXM11202GRGBVExtendProperty)
            {
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty).SubField;
            }

            return true;
        }
        /// <summary>
        /// 文件自动模式扫描类型步骤中扫描板属性设置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the address extension, then recomputes the blank time for serial decode types
            // only. No floor of 25 is applied here, unlike GetDefaultBlinkTime; other decode types
            // keep their current value.
            SmartSetMode smartMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            scanBdProp.AddrExtend = addrExtend;
            #region 重新获得blinktime
            DecodeType tmpDecType = scanBdProp.StandardLedModuleProp.DecType;
            if (CustomTransform.IsSerialDecode(tmpDecType))
            {
                ScanType tmpScnaType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(tmpScnaType, scanBdProp.SerialDecodeRepeatTimes);
            }
            #endregion
            return true;
        }


        /// <summary>
        /// Sets the point-distribution timing defaults: gray depth 12, 2 refreshes per VS, gray
        /// done by the driver chip and 32 GCLK per scan. It then has ScanBdCap compute the timing
        /// at param.FieldRate.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            scanBdProp.GrayDepth = 12;

            scanBdProp.GrayMode = GrayModeType.Normal;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.DRIVERCHIP;
            scanBdProp.GclkNumPerScan = 32;

            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If the point shift does not finish within the sub-field, the code sets 30 refreshes
            // and recalculates at 60 Hz, then reads totalUnitNumPerSubField again so TotalUnitNum
            // takes the new result.
            if (!(totalUnitNumPerSubField > shiftUnitNum))//消影窗口内点顺移没有结束，需要调整
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Restores the same first sub-field part of 16 that the fill set.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 设置自动模式点分布步骤中的点寻址表点数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipXM11202GInfo chip = new ChipXM11202GInfo();

            // Passes param.TotalPointInTable back unchanged and always returns true.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        #region 私有方法

        /// <summary>
        /// 获取支持的扫描方式
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are 1 to 36 in ascending order; values that ScanType does not define are
            // skipped, so the list keeps numeric order.
            List<int> type = new List<int>();

            for (int i = 1; i <= 36; i++)
            {
                type.Add(i);
            }

            List<ScanType> scanTypes = new List<ScanType>();
            foreach (int ivar in type)
            {
                if (Enum.IsDefined(typeof(ScanType), ivar))
                {
                    scanTypes.Add((ScanType)Enum.Parse(typeof(ScanType), ivar.ToString()));
                }
            }
            return scanTypes;
        }


        /// <summary>
        /// 获取默认消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types get 25. For serial decode the computed time is raised to at
            // least 25, so a computed 12 becomes 25 and 40 stays 40.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);//饱和至最小值25
            }
            return blankTime;
        }

        /// <summary>
        /// 获取扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call builds a fresh object with the register defaults and reads the register
            // file again. When the read succeeds and yields an object, its values are copied over
            // the defaults.
            ChipXM11202GRGBVExtendProperty ChipPropey = new ChipXM11202GRGBVExtendProperty(); //扩展属性
            ChipPropey.SetChipRegisterDefaultValue();
            ChipXM11202GRGBVExtendProperty conPro;
            if (XM11202FileReadAndWrite.ReadRegisterDataFromFile(ConstValue.CHIP_XM11202G_FILENAME, out conPro))
            {
                if (conPro != null)
                {
                    conPro.CopyTo(ChipPropey);
                }
            }
            // Set after any copy, so the returned object has IsAdvancedMode true whatever the file
            // held.
            ChipPropey.IsAdvancedMode = true;


            return ChipPropey;
        }


        #endregion
        #endregion
    }
}
