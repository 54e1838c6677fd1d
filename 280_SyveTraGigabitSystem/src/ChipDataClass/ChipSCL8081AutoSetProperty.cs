/*
 * Supplies the SCL8081 chip's behaviour for the one-step smart-setting workflow, exported through
 * MEF as a ChipAutoSetFactoryBase. FillScanBdPropDefaultContent seeds a ScanBoardProperty with
 * fixed defaults plus values copied from AutoSetParam. The stage methods that follow take that
 * same property by ref and derive new values from fields already in it, such as ModuleCols,
 * ModulePixelCols, DataGroup, ShiftUnitNum and ScreenDriveType. So which fields were set, and in
 * what order, changes their results. GetNextStep defines the chain of setup steps, and the
 * ShowHigh methods return fixed or mode-dependent stage heights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 创建 SCL8081 一步式智能设置类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSCL8081AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否是新模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 获取扫描参数访问器要求的最小OE值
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
            get
            {
                return ChipType.eSCL8081;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSCL8081AutoSetProperty()
            : base()
        {

        }

        /// <summary>
        /// 设置下一次执行步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一次执行步骤</param>
        /// <returns>是否成功</returns>
        public override bool GetNextStep(AutoSetStepType curStep,
           out AutoSetStepType nextStep)
        {
            // Any step not listed below falls through to eATSleeping, including eATInitingPCSVR,
            // which ends the chain. The method returns true in every case, so an unknown step
            // cannot be told apart by the return value. Chain: eATUnlockDataCorrectionPara →
            // eATWireData → eATIniting_PixelCorrection → eATInitingPCSR → eATInitingPCSG →
            // eATInitingPCSB → eATInitingPCSVR.
            nextStep = AutoSetStepType.eATSleeping;
            switch (curStep)
            {
                case AutoSetStepType.eATUnlockDataCorrectionPara:
                    nextStep = AutoSetStepType.eATWireData;
                    break;
                case AutoSetStepType.eATWireData:
                    nextStep = AutoSetStepType.eATIniting_PixelCorrection;
                    break;
                case AutoSetStepType.eATIniting_PixelCorrection:
                    nextStep = AutoSetStepType.eATInitingPCSR;
                    break;
                case AutoSetStepType.eATInitingPCSR:
                    nextStep = AutoSetStepType.eATInitingPCSG;
                    break;
                case AutoSetStepType.eATInitingPCSG:
                    nextStep = AutoSetStepType.eATInitingPCSB;
                    break;
                case AutoSetStepType.eATInitingPCSB:
                    nextStep = AutoSetStepType.eATInitingPCSVR;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置当前智能设置模式
        /// </summary>
        /// <param name="isChecked">是否自动获取解码芯片行数</param>
        /// <returns>智能设置运行模式</returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns eSchemeB whatever isChecked is.
            return SmartSetRunMode.eSchemeB;
        }

        /// <summary>
        /// 填充扫描板属性的默认内容
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>是否设置成功</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;
            //1、填充基本属性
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
            // The drive type from param is kept. It later picks LogicalShiftUnitNum below, and
            // FileAutoStepScanTypeScanBoardPropContent reads it back from StandardLedModuleProp to
            // choose its serial-drive branch.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            scanBdProp.LowAshCompensationTwo = 1;

            //2、填写模块宽高及数据走向
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.eDataDirectForward;
            // FileAutoStepScanTypeScanBoardPropContent multiplies these module pixel sizes by
            // ModuleCols and ModuleRows to rebuild Width and Height. In normal mode it also
            // divides their product to get TotalPointInTable.
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.BrightMaxPriority;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            // This second assignment replaces the scan type copied from param, so the stored
            // ScanType is eType40 from here on. GetDefaultBlinkTime below still receives param's
            // scanType, while ScanCount at the end of this method takes eType40's numeric value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.eType40;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.eActiveHigh;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;

            //3.填写数据点等信息
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            UInt32 dataGroupSequence = 0x76543210;
            Common.CustomTransform.IntToDataGroupSequence(dataGroupSequence,
                ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // These start as a single 1×1 module of 128×256 pixels.
            // FileAutoStepScanTypeScanBoardPropContent recomputes Width and Height from the module
            // counts and module pixel size.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NotBelongTo;
            scanBdProp.LogicalDataGroupNum = 16;
            // Copies LogicalDataGroupNum, so it must come after the line above; both end as 16.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 14;
            scanBdProp.GrayMode = GrayModeType.eHighLightAdjustable;
            scanBdProp.RefNumPerVs = 30;
            // Parallel decoders get 25. Serial decoders get CustomTransform's table value for the
            // scan type and repeat count, raised to at least 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, enterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Only the SCL2022 decoder sets these three fields. With any other decoder they keep
            // whatever value scanBdProp already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.eSCL2022Decoder)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.GclkNumPerScan = 129;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 402;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 3;

            // Clearing the whole array before setting index 0 stops values left from an earlier
            // configuration from surviving in SubFieldPart[1..].
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            //RowsCtrlByDataGroup、ScanABCDCode、RGBCode
            int groupNum = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, groupNum);
            for (int i = 0; i < groupNum; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 32;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 149;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = default(CoefficientSourceType);
            //ABCD码的映射规则
            UInt64 scanABCDCode = 0xFEDCBA9876543210UL;
            // Every decoder except eSCL8081Decoder keeps the default packed code above.
            // eSCL8081Decoder replaces it with its own packed code before the code is unpacked
            // into ScanABCDCode.
            switch (scanBdProp.StandardLedModuleProp.DecType)
            {
                case DecodeType.eSCL8081Decoder:
                    {
                        scanABCDCode = 0x7BDE7BDE7BDE7BDEUL;
                        break;
                    }
            }
            Common.CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbCode = 0xE4;
            Common.CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array replaces any earlier one, with entry i equal to i, for example [0, 1, 2,
            // …]. The byte cast would wrap past 255 if MAX_SCAN_NEW were larger than 256.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;

            scanBdProp.IsSymmetricalOutputMode = false;

            // Indices 0, 5, 10, … (every fifth entry) get 0x7ff and every other entry gets 0. The
            // pattern follows ColorMatrix.Length.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if ((i % 5) == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            ushort defaultThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = defaultThreshold;
            scanBdProp.GreenNoCorrectionThreshold = defaultThreshold;
            scanBdProp.BlueNoCorrectionThreshold = defaultThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = defaultThreshold;

            ushort defaultAttenuation = 0x75B;  //1883
            scanBdProp.RedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.CtrlEndPoint = 20;

            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.eOneTime;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;   //20组不使能
            scanBdProp.GroupSwapEnable = false;
            // Each entry maps a group to its own index, for example GroupSwapInfo[3] = 3.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            Common.CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Serial drive fixes LogicalShiftUnitNum at 512. Any other drive copies ShiftUnitNum,
            // which is 320 here, so ShiftUnitNum must be assigned before this point.
            if (scrDriveType == ScreenDriveType.eSCL650190) //串行驱动
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            // Copies GCLKRate (10), which must already be set above.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.eRotate0;
            //灰度增强
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            //SCL8081新增加  初始化
            scanBdProp.OperatingMode = ChipOperatingMode.InitialValue;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ccrt_100ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.ccr_Zero;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.eK575;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.eK575;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.eK575;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            //新版芯片扩展属性
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipSCL8081RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipSCL8081RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }

        /// <summary>
        /// 设置一步式被显示的阶段高度
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">被显示的阶段高度</param>
        /// <returns>是否设置成功，失败则中止智能设置</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode setRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // Fixed at 40 for every run mode and drive type.
            showHigh = 40;
            return true;
        }

        /// <summary>
        /// 设置一步式异型模块排序的阶段高度
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">被显示的阶段高度</param>
        /// <returns>是否设置成功，失败则中止智能设置</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode setRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // The 16 is overwritten on every path. eSchemeA gives 40. Any other run mode gives 8,
            // unless the drive type equals default(ScreenDriveType), in which case it gives 40.
            showHigh = 16;
            //首次智能设置
            if (setRunMode == SmartSetRunMode.eSchemeA)
            {
                showHigh = 40;
                return true;
            }
            //第二次智能设置
            else
            {
                showHigh = 8;
                if (screenDriveType == default(ScreenDriveType))
                {
                    showHigh = 40;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置一步式RGB关系调整的阶段高度
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">被显示的阶段高度</param>
        /// <returns>是否设置成功，失败则中止智能设置</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode setRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 40;
            return true;
        }

        /// <summary>
        /// 设置一步式智能设置扫描类型设置的阶段高度
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">被显示的阶段高度</param>
        /// <returns>是否成功，失败则中止智能设置</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode setRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // Fixed at 1 for every run mode and drive type.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持当前扫描类型
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <returns>是否成功，失败则中止智能设置</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type passes only if its numeric value is 1 to 40 and is defined in ScanType.
            // For example, eType40 passes, while a defined value of 0 or 41 would be rejected.
            ScanType scanType = param.ScanType;
            List<ScanType> scanTypeList = this.GetSupportScanType();
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 文件执行时自动设置扫描类型中扫描板属性内容中扫描类型
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>是否成功,失败则中止智能设置</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalMode = param.IsNornalModule; //模组接收芯片方式,isNormalMode == true 表示为正序，false表示为插入方式
            // The chip info object supplies ChannelNumPerChip for the insert-mode point count
            // below.
            ChipSCL8081Info chipInfo = new ChipSCL8081Info();
            // The enum's underlying number is used as the scan line count. It becomes a divisor in
            // normal mode.
            int scanType = System.Convert.ToInt32(param.ScanType); //扫描类型
            int channelNumPerChip = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // Board size is the module count times the module pixel size. For example, 2 module
            // columns × 128 pixel columns gives a Width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //物理数据组
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.eLeftRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.eRightLeft)  //左右级联模块行数越多，数据组越多
            {
                // Example: DataGroup 16 with 2 module rows in a left-right cascade gives 32
                // physical data groups.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else  //上下级联模块列数越多，数据组越多
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalMode)  //接收芯片是正常方式
            {
                int loadLineCount = 0;
                // Example trace: 128×256 pixels = 32768, divided by DataGroup 16 × scan 32 = 512,
                // gives TotalPointInTable 64. The integer division truncates, and a DataGroup or
                // scan value of 0 throws DivideByZeroException.
                int dataGroupLineCount = scanBdProp.StandardLedModuleProp.DataGroup * scanType; //每个数据组所点亮的行数
                loadLineCount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = loadLineCount / dataGroupLineCount;
            }
            else
            {
                // Insert mode ignores pixel size and multiplies channels per chip by drivers per
                // color. With serial SCL650190 drive it also divides by SerialColorNum, which is
                // skipped when that count is 0. For example, 16 channels × 4 drivers / 3 colors =
                // 21, truncated.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;

                //如果是串行驱，则实际并联的有效点数要除以色数量
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.eSCL650190 &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            // Shift units are points per module times the modules along the cascade. For example,
            // TotalPointInTable 64 × ModuleCols 2 gives 128 for a left-right cascade.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.eLeftRight ||
                 scanBdProp.ModCascadeType == ModuleCascadeDiretion.eRightLeft)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else //上下级联
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            //串行驱动时 ShiftUnitNum = LogicalShiftUnitNum * 串行色数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.eSCL650190)
            {
                // The chained assignment stores the per-color count in LogicalShiftUnitNum before
                // ShiftUnitNum is multiplied by the color count. For example, 128 with 3 colors
                // gives a logical 128 and a shift of 384. The PointNumberPerDriver set here is
                // replaced on the next statement.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // In both drive types PointNumberPerDriver ends as the final ShiftUnitNum.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            scanBdProp.LogicalDataGroupNum = 16;
            return true;
        }

        /// <summary>
        /// 文件结束时自动设置扫描类型中扫描板属性内容中扫描类型
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>是否成功,失败则中止智能设置</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // Replaces the AddrExtend of 0 written by FillScanBdPropDefaultContent with the
            // caller's value.
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            //串行译码时，根据扫描类型不同默认消隐值也不一样
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                // Uses the stored ScanType and SerialDecodeRepeatTimes, not param's values. Unlike
                // GetDefaultBlinkTime, it applies no 25 minimum here.
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            // Reset to 16 as in the other stage methods.
            // FileAutoStepPointDistributeScanBoardPropContent later replaces it with a value
            // derived from the property.
            scanBdProp.LogicalDataGroupNum = 16;
            return true;
        }

        /// <summary>
        /// 设置一步式点分布扫描板的默认参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>是否成功,失败则中止智能设置</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //场频
            float fieldRate = param.FieldRate;
            // The gray settings are written before UpdateParameters so the capability calculation
            // reads them. TotalUnitNumPerSubField is then read back from the capability object.
            scanBdProp.GrayDepth = 14;
            scanBdProp.SubFields = 2;
            scanBdProp.GrayMode = GrayModeType.eHighLightAdjustable;
            scanBdProp.GrayRealize = GrayRealizeType.BrightAndDark;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int pointNumPerDriver = scanBdProp.ShiftUnitNum;
            scanBdProp.LogicalDataGroupNum = 16;
            // When the units per subfield at the requested field rate do not exceed the shift
            // units, RefNumPerVs is set to 30 and the capability is recomputed at a fixed 60 Hz.
            // For example, if 120 Hz yields 300 against ShiftUnitNum 320, the 60 Hz result is used
            // instead.
            if (totalUnitNumPerSubField <= pointNumPerDriver)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            //新版芯片扩展属性
            if (scanBdProp.ChipPropey is ChipSCL8081RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipSCL8081RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            List<byte> divideSubFieldNumPerRef;
            SyveTra.GigabitSystem.Files.OEFileCreator.DivideSubFieldNumPerRef(
              scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
              scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields,
              out divideSubFieldNumPerRef);

            // This is read after any 60 Hz recalculation, as is totalUnitNumPerSubField.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // Writes an OE table to ConstValue.TEMP_OE_FILE from the same gray realize, query,
            // depth, mode and subfield settings used above.
            SyveTra.GigabitSystem.Files.OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
              scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth,
              scanBdProp.GrayMode, scanBdProp.SubFields);

            // Timing comes from the capability values last computed, which are the 60 Hz ones when
            // the fallback ran. SubFields and SubFieldPart[0] are set again to 2 and 16.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;
            scanBdProp.SubFields = 2;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 计算一步式点分布表的点数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="TotalPointInTable">点数</param>
        /// <returns>是否成功,失败则中止智能设置</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalMode = param.IsNornalModule; //模组接收芯片方式,isNormalMode == true 表示为正序，false表示为插入方式
            ChipSCL8081Info chipInfo = new ChipSCL8081Info();
            if (isNormalMode)
            {
                // Normal mode keeps the caller's count. Insert mode recomputes it as channels per
                // chip × drivers per color, without the serial color division done in
                // FileAutoStepScanTypeScanBoardPropContent.
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                int chanelPerChip = chipInfo.ChannelNumPerChip;  //每个芯片的通道数
                int driverNumPerColor = param.DriverNumPerColor;  //每种颜色接多少个驱动        
                TotalPointInTable = chanelPerChip * driverNumPerColor;  //插入方式需要重新计算总点数
            }
            return true;
        }

        /// <summary>
        /// 文件结束时自动设置点分布表中扫描板属性中点分布属性
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>是否成功,失败则中止智能设置</returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Replaces the fixed 16 written by earlier stages with a logical group count derived
            // from the whole property.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 获取特殊报文进入与表点数
        /// </summary>
        /// <param name="scanParamList">特殊参数集合</param>
        /// <returns>是不是特殊模组</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // This chip has no special packets. The list is null whenever false is returned, so
            // callers must check the result before using the list.
            scanParamList = null;
            return false;
        }

        /// <summary>
        /// 获取当前芯片支持的扫描类型集合
        /// </summary>
        /// <returns>扫描类型集合</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are 1 to 40, and only numbers defined in ScanType are kept. Parsing the
            // number's string yields the same value as a direct cast.
            List<int> temp1 = new List<int>();
            for (int i = 1; i <= 40; i++)
            {
                temp1.Add(i);
            }
            List<ScanType> supportScanTypeList = new List<ScanType>();
            foreach (var item in temp1)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return supportScanTypeList;
        }

        /// <summary>
        /// 根据扫描类型和译码类型获取默认的消隐时间
        /// </summary>
        /// <param name="decodeType">译码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">串行译码芯片的重复次数</param>
        /// <returns>返回对应的消隐值，串行译码时该值最小为25</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType,ScanType scanType, byte repeatTimes)
        {
            // Trace: a parallel decoder gives 25. A serial decoder whose table value is 12 gives
            // 25, and one whose table value is 40 gives 40.
            int defaultBlankTime = 25;        
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlankTime=  CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlankTime = Math.Max(defaultBlankTime, 25);
            }
            return defaultBlankTime;
        }

        /// <summary>
        /// 获取新版芯片的扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call builds a new object, so two boards never share one extension property
            // instance.
            var chipProperty = new ChipSCL8081RGBVExtendProperty();
            chipProperty.SetChipRegisterDefaultValue();
            return chipProperty;
        }
    }
}
