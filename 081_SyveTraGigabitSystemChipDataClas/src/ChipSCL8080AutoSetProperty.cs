/*
 * Fills and refines ScanBoardProperty settings for the CHIP8080 chip type during the step-by-step
 * one-key setup, and exports itself through MEF as a ChipAutoSetFactoryBase. GetNextStep defines
 * the step chain. FillScanBdPropDefaultContent writes a full set of defaults into the
 * ScanBoardProperty passed by ref, and it attaches a fresh chip extension object and a
 * refresh-rate helper. The same ScanBoardProperty instance carries state between the later step
 * methods. FileAutoStepScanTypeScanBoardPropContent recomputes size, data group and shift-unit
 * figures from module counts and pixel sizes already stored on it.
 * SetAutoStepPointDistributeScanBoardDefaultParam reads its ShiftUnitNum to choose refresh
 * settings, writes an OE table file, and copies the final scan type into the extension and the
 * refresh helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export attribute publishes this type under the ChipAutoSetFactoryBase contract, so a
    /// composition container that imports that contract can create it through the public
    /// parameterless constructor.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSCL8080AutoSetProperty : ChipAutoSetFactoryBase
    {

        public override bool IsUseNewModule
        {
            get 
            {
                return true;
            }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get 
            {
                return 22;
            }
           
        }
        /// <summary>
        /// 驱动类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.CHIP8080;
            }
        }

        /// <summary>
        /// 库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary> 构造函数</summary>
        public ChipSCL8080AutoSetProperty()
        {
            
        }

        /// <summary>
        /// 得到下一步骤
        /// </summary>
        /// <param name="curStep">当前step</param>
        /// <param name="nextStep">下一step</param>
        /// <returns>成功标识</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // The steps form one fixed chain: Create_Param, Layout_Modify, ScanType_Set, RGB_Set,
            // Gray_Set, DataGroup_Set, then IrregularDataGroup_Set. Any other step, including
            // IrregularDataGroup_Set itself, keeps the preset Finish. The method returns true in
            // every case.
            nextStep = AutoSetStepType.Finish;
            switch (curStep)
            {
                case AutoSetStepType.Create_Param:
                    nextStep = AutoSetStepType.Layout_Modify;
                    break;
                case AutoSetStepType.Layout_Modify:
                    nextStep = AutoSetStepType.ScanType_Set;
                    break;
                case AutoSetStepType.ScanType_Set:
                    nextStep = AutoSetStepType.RGB_Set;
                    break;
                case AutoSetStepType.RGB_Set:
                    nextStep = AutoSetStepType.Gray_Set;
                    break;
                case AutoSetStepType.Gray_Set:
                    nextStep = AutoSetStepType.DataGroup_Set;
                    break;
                case AutoSetStepType.DataGroup_Set:
                    nextStep = AutoSetStepType.IrregularDataGroup_Set;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 一键设置切换界面显示状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns>运行模式</returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns Override whatever isChecked holds.
            return SmartSetRunMode.Override;
        }

        #region ====================== 扫描板默认参数 ======================

        /// <summary>
        /// 填充扫描板默认参数
        /// </summary>
        /// <param name="param">一键设置参数</param>
        /// <param name="scanBdProp">扫描板的参数</param>
        /// <returns>bool</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only the values below are read from param. Everything else written in this method is
            // a fixed default. The later step methods overwrite several of these defaults: Width,
            // Height, PhysicalDataGroupNum, TotalPointInTable, ShiftUnitNum, PointNumberPerDriver,
            // LogicalDataGroupNum, GrayDepth, RefNumPerVs, TotalUnitNum and LightTime.
            byte serColorNum = param.SerialColorNum;
            byte serDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePixCols = param.PixColsInMod;
            byte modulePixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte serDecRepeatTimes = param.EnterRepeatTimes;
            int scanCol = param.ScannerLoadColumn;
            int scanRow = param.ScannerLoadRow;
            bool isNegate = param.IsGhostSignalNegation;

            ScreenDriveType scrType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupType = param.DataGroupOutPutType;
            // 基本参数
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;

            // Overall brightness and each colour channel, including virtual red, start at 255.
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            // 标准模组属性
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Left;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixRows;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            // RGB drive forces the module scan type to Scan_16 whatever param.ScanType holds.
            // Other drive types keep the requested scan type.
            if (scrType == ScreenDriveType.RGB)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            }
            scanBdProp.StandardLedModuleProp.OEPolarity = oePolarityType;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            // Decode_141 sets its own blank-line voltage and start-scan rows. Any other decode
            // type leaves these three fields as they were on entry.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_141)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = serDecRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            // CustomTransform unpacks this packed value into DataGroupSequence, filling the
            // existing array in place through ref.
            uint dataGroupSequence = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // Width and Height are fixed starting values here. The scan-type step recomputes them
            // as ModuleCols times ModulePixelCols and ModuleRows times ModulePixelRows.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;

            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupType;
            scanBdProp.IsGhostSignalNegation = isNegate;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.UnCommonIrCabinet;
            // SCL drive starts with 32 logical data groups and any other drive with 16. The
            // scan-type step later replaces this value with the result of
            // CustomTransform.RealDataGroupToLogical.
            if (scrType == ScreenDriveType.SCL)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.DriverFucntion = 15;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            // 芯片内部计算默认参数
            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.GN_X_N;
            scanBdProp.RefNumPerVs = 6;
            // This passes the scanType read from param, not the module scan type. For RGB drive,
            // the Scan_16 override above therefore has no effect on the blank time.
            // GetDefaultBlinkTime applies a lower limit of 25 for serial decodes.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, serDecRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 1027;
            scanBdProp.LightTimeRatio = 100;
            // The shift-unit default is 2048, or 128 for RGB drive. LogicalShiftUnitNum further
            // down copies this value unless the drive is SCL.
            int tmpUnitNum = 2048;
            if (scrType == ScreenDriveType.RGB)
            {
                tmpUnitNum = 128;
            }

            scanBdProp.ShiftUnitNum = tmpUnitNum;
            scanBdProp.TotalUnitNum = 324;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 20;
            scanBdProp.DclkPhase = 10;
            scanBdProp.DclkHigh = 10;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 15;

            // After this step only the first sub-field part is non-zero: the array is cleared and
            // entry 0 is then set to 16.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            int rowLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowLen);
            // Every entry of RowsCtrlByDataGroup is set to 16, for whatever length the array has.
            for (int i = 0; i < rowLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 1027;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.UseOther;
            ulong crc64 = 0xFEDCBA9876543210;
            // Decode_129 selects a different packed ABCD code. Every other decode type uses the
            // first value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_129)
            {
                crc64 = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(crc64, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte scanCode = 0xe4;
            CustomTransform.ByteToRGBCode(scanCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // 新地址码
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            // Builds an identity mapping in a newly allocated array: entry i holds i across all
            // MAX_SCAN_NEW entries.
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            #region ============================== 芯片行电流默认值 ==============================

            // This tests the ChipPropey held on entry, before a new extension object replaces it
            // further down. The four gains become 57 only when that incoming object implements
            // ICurrentGainChip. Otherwise they keep their previous values.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                var curGainChip = scanBdProp.ChipPropey as ICurrentGainChip;
                int r, g;
                float vr;
                curGainChip.GetDefaultGain(out r, out g, out vr);
                // 芯片RGBV行电流
                scanBdProp.RedGain = 57;
                scanBdProp.GreenGain = 57;
                scanBdProp.BlueGain = 57;
                scanBdProp.VRedGain = 57;
            }

            // 是否为对称双色
            scanBdProp.IsSymmetricalOutputMode = false;

            #endregion

            // Entries whose index is divisible by 5 get 0x07FF and all other entries get 0. For a
            // 16-entry array this sets indices 0, 5, 10 and 15.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x07FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            
            // The same no-correction threshold and attenuation are applied to all four colour
            // channels.
            ushort threshod = 0x0000;
            ushort attenuation = 0x075b;

            scanBdProp.RedNoCorrectionThreshold = threshod;
            scanBdProp.GreenNoCorrectionThreshold = threshod;
            scanBdProp.BlueNoCorrectionThreshold = threshod;
            scanBdProp.VirRedNoCorrectionThreshold = threshod;

            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;

            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LessThanOrEqualTo4096x4096;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Builds an identity group-swap table: entry i holds i.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            // The serial colour count and dots per colour set here are what the scan-type step
            // later uses to multiply the SCL shift units.
            scanBdProp.StandardLedModuleProp.SerialColorNum = serColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serDotsNumPerColor;

            byte serialRGBCode = 0x06;
            CustomTransform.ByteToRGBCode(serialRGBCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // 串行模组条件下扫描板处理
            if (scrType == ScreenDriveType.SCL)
            {
                scanBdProp.LogicalShiftUnitNum = 512; // 串行模组中一个逻辑数据组有512个点
            }
            else
            {
                // For non-SCL drives, logical and physical shift units start out equal.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // 旋转角度
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0;
            scanBdProp.Mbi5166GrayEnhanced = false;

            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.No;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Time_60ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.HighCurrent;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;
            // 首行增亮
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            // 低灰纠正
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // The chip extension is rebuilt by GetChipExtendProperty, replacing the object that
            // came in. It has to be assigned before InitialRefrehRateParam, because that call
            // receives it.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            scanBdProp.ChipAutoAdjustRefreshRateParam = new ChipSCL8080AutoRefreshRataParam();

            scanBdProp.ChipAutoAdjustRefreshRateParam.InitialRefrehRateParam(scanBdProp.ChipPropey);
            // ScanCount is the numeric value of the module scan type, which is Scan_16 for RGB
            // drive because of the override above.
            scanBdProp.ChipAutoAdjustRefreshRateParam.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            return true;
        }

        /// <summary>
        /// SCl8080型号的设置显示界面
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="showHigh">传出参数</param>
        /// <returns>成功标识</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Continue mode returns 32 straight away. Otherwise the height is 8, raised to 32 for
            // RGB drive. The initial 16 is always overwritten. Example: Override mode with SCL
            // drive gives 8.
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            showHigh = 16;
            if (smartSetMode == SmartSetRunMode.Continue)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (scrType == ScreenDriveType.RGB)  // 串行模组数据组硬件设定固定
            {
                showHigh = 32;
            }

            return true;
        }

        /// <summary>
        /// 不规则模组数据组设置界面显示设定
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="showHigh">传出参数</param>
        /// <returns>成功标识</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Uses the same rule as the data-group page: 32 for Continue mode, otherwise 8, or 32
            // for RGB drive.
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            showHigh = 16;
            if (smartSetMode == SmartSetRunMode.Continue)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (scrType == ScreenDriveType.RGB)  // 串行模组数据组硬件设定固定
            {
                showHigh = 32;
            }

            return true;
        }

        /// <summary>
        /// SCl8080型号的设置显示界面
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="showHigh">传出参数</param>
        /// <returns>成功标识</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Uses the same rule as the data-group page: 32 for Continue mode, otherwise 8, or 32
            // for RGB drive.
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            showHigh = 16;
            if (smartSetMode == SmartSetRunMode.Continue)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (scrType == ScreenDriveType.RGB)  // 串行模组数据组硬件设定固定
            {
                showHigh = 32;
            }

            return true;
        }

        /// <summary>
        /// 设置显示界面
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="showHigh">传出参数</param>
        /// <returns>成功标识</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            // The scan-type page height is always 1. The mode and drive type read above do not
            // affect it.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 所选扫描类型是否支持
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <returns>成功标识</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Returns true only when the numeric value of param.ScanType is between 1 and 16 and
            // is also a defined ScanType member, which is the list GetSupportScanType builds.
            ScanType scanType = param.ScanType;
            List<ScanType> reVal = GetSupportScanType();
            if (reVal.Contains(scanType))
            {
                return true;
            }

            return false;
        }
        #endregion


        #region ====================== 芯片独有方法 ======================

        /// <summary>
        /// 设置扫描方式步骤的扫描板参数设置值
        /// </summary>
        /// <param name="param">AutoSetParam</param>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <returns>成功标识</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This method reads ModuleCols, ModuleRows, module pixel sizes, DataGroup,
            // ModCascadeType, ScreenDriveType and SerialColorNum from scanBdProp, so those values
            // must already be in place before it runs.
            bool isNornalModule = param.IsNornalModule; // 模组类型
            ChipSCL8080Info csCheck = new ChipSCL8080Info();
            // This is the numeric value of the ScanType enum, used further down as part of a
            // divisor.
            int scanTypeShift = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = csCheck.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // 实际数据组数量
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightBroandLeft | scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftBroandRight)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // 计算每驱动点数
            if (isNornalModule)
            {
                int dotNum = 0;
                // Points per table equal the module's pixel count divided by DataGroup times the
                // scan value. Example: a 64 by 32 module with DataGroup 4 and scan value 8 gives
                // 2048 / 32 = 64. A DataGroup or scan value of zero makes the integer division
                // throw DivideByZeroException.
                int dotEachTable = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeShift;
                {
                    dotNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                }

                scanBdProp.StandardLedModuleProp.TotalPointInTable = dotNum / dotEachTable;
            }
            else
            {
                // Irregular modules size the table from the chip instead: channels per chip times
                // drivers per colour.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
            }

            // Shift units use the other module count from the data-group calculation above:
            // columns for the left/right cascades and rows otherwise. Example: 64 points per table
            // and 4 module columns give 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightBroandLeft | scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftBroandRight)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SCL)
            {
                // For SCL drive, the per-colour count is stored as LogicalShiftUnitNum before
                // ShiftUnitNum is multiplied by SerialColorNum. Example: 256 with 3 serial colours
                // gives LogicalShiftUnitNum 256 and ShiftUnitNum 768.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // PointNumberPerDriver ends up equal to the final ShiftUnitNum for every drive type,
            // including SCL (768 in the example above).
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // CustomTransform derives the logical data group count from the property as updated by
            // the steps above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 设置最终扫描板参数设置值
        /// </summary>
        /// <param name="param">AutoSetParam</param>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <returns>成功标识</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode mode = param.SmartSetMode; // 设置模式
            // AddrExtend is copied from param in every case, before the decode check.
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            // Serial decode types recompute the blank time from the final module scan type and the
            // repeat count. Unlike GetDefaultBlinkTime, no lower limit of 25 is applied here.
            // Non-serial decodes keep the existing blank time.
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 设置扫描板参数设置值
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="scanBdProp">扫描板</param>
        /// <returns>reVal</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate; // 场频

            // The gray settings are reset before the capability calculation, so UpdateParameters
            // works with GrayDepth 12, GN_X_N mode, RefNumPerVs 2 and virtual gray.
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.GN_X_N;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.VirtualGray;
            // 参数运算
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            // Both figures come from ScanBdCap after UpdateParameters has run with the caller's
            // field rate.
            int tolUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftCplUnitNum = scanBdProp.ShiftUnitNum;

            // 总单元数不大于移位单元数时，refnumpervs置为1
            if ((tolUnitNum <= shiftCplUnitNum))
            {
                // The recalculation uses a fixed field rate of 60 instead of param.FieldRate. The
                // light time read below reflects this second run, while TotalUnitNum keeps
                // tolUnitNum from the first run.
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }
            List<byte> vArrayOutput;
            // This call and the OE table below use the SubFields value held on entry. SubFields is
            // set to 8 only after both calls.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out vArrayOutput);

            // 创建OE文件
            int ligthTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // Writes the OE table to the ConstValue.TEMP_OE_FILE path, built from the current gray
            // settings and low-gray query mode.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);
            scanBdProp.TotalUnitNum = tolUnitNum;
            scanBdProp.LightTime = ligthTime;
            scanBdProp.SubFields = 8;
            scanBdProp.SubFieldPart[0] = 16;
            // The cast expects the ChipSCL8080RGBVExtendProperty built by GetChipExtendProperty.
            // For a non-null object of any other type, the as-cast yields null and the assignment
            // throws NullReferenceException.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipSCL8080RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            // Keeps the refresh-rate helper's scan count in step with the final module scan type.
            if (scanBdProp.ChipAutoAdjustRefreshRateParam != null)
            {
                scanBdProp.ChipAutoAdjustRefreshRateParam.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }


        /// <summary>
        /// 设置自动匹配点分布表具体的点数
        /// </summary>
        /// <param name="param">传入参数</param>
        /// <param name="TotalPointInTable">输出参数</param>
        /// <returns>成功标识</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule; // 模组类型

            // Only ChannelNumPerChip is read from this instance.
            ChipSCL8080Info csCheck = new ChipSCL8080Info();

            // Normal modules pass param.TotalPointInTable through unchanged. Irregular modules use
            // the same channels-per-chip times drivers-per-colour product as the scan-type step.
            if (isNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = csCheck.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

        /// <summary>
        /// 获取所支持的扫描方式列表
        /// </summary>
        /// <returns>所支持的扫描方式列表</returns>
        private List<ScanType> GetSupportScanType()
        {
            // The candidates are the integers 1 to 16. Only those defined in ScanType are kept,
            // converted back to enum values, in ascending order.
            List<int> scanTypeList = new List<int>();
            for (int i = 1; i <= 16; i++)
            {
                scanTypeList.Add(i);
            }

            List<ScanType> reVal = new List<ScanType>();
            foreach (int scanType in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), scanType))
                {
                    reVal.Add((ScanType)Enum.Parse(typeof(ScanType), scanType.ToString()));
                }
            }

            return reVal;
        }

        /// <summary>
        /// 获取默认消隐时间
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <param name="scanType">扫描方式</param>
        /// <param name="repeatTimes">重复次数</param>
        /// <returns>消隐时间</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decodes return 25. Serial decodes use the CustomTransform value but never
            // less than 25. Example: a computed 10 becomes 25, and a computed 40 stays 40.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);    // 串行不能小于默认值

            }

            return blankTime;
        }

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Creates a new RGBV extension with its own property object for each of the four
            // channels, each given fixed register values.
            ChipSCL8080RGBVExtendProperty chipexprotery = new ChipSCL8080RGBVExtendProperty();
            chipexprotery.RedProperty = new ChipSCL8080ExtendProperty();
            chipexprotery.GreenProperty = new ChipSCL8080ExtendProperty();
            chipexprotery.BlueProperty = new ChipSCL8080ExtendProperty();
            chipexprotery.VRedProperty = new ChipSCL8080ExtendProperty();

            chipexprotery.RedProperty.RegValueConfigFirst = 0xfc17;
            chipexprotery.RedProperty.RegValueConfigSecond = 0x8242;
            chipexprotery.RedProperty.RegValueConfigThird = 0x0e;
            chipexprotery.GreenProperty.RegValueConfigFirst = 0x4e14;
            chipexprotery.GreenProperty.RegValueConfigSecond = 0x1802;
            chipexprotery.GreenProperty.RegValueConfigThird = 0x0a;
            chipexprotery.BlueProperty.RegValueConfigFirst = 0x804f;
            chipexprotery.BlueProperty.RegValueConfigSecond = 0x0872;
            chipexprotery.BlueProperty.RegValueConfigThird = 0x02;
            // The VRed channel copies the Red channel's three register values.
            chipexprotery.VRedProperty.RegValueConfigFirst = chipexprotery.RedProperty.RegValueConfigFirst;
            chipexprotery.VRedProperty.RegValueConfigSecond = chipexprotery.RedProperty.RegValueConfigSecond;
            chipexprotery.VRedProperty.RegValueConfigThird = chipexprotery.RedProperty.RegValueConfigThird;


            // The scan type starts as Scan_16. SetAutoStepPointDistributeScanBoardDefaultParam and
            // ChipSCL8080Caculator later overwrite it with the module scan type.
            chipexprotery.ScanType = (byte)ScanType.Scan_16;
            return chipexprotery;
        }
    }
}
