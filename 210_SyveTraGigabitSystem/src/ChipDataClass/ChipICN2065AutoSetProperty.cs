/*
 * Supplies the chip's defaults and per-step calculations for the automatic screen setup, exported
 * through MEF as a ChipAutoSetFactoryBase. GetNextStep fixes the step order: RGB channels, data
 * group, scan type, end of scan type, point distribution, end of point distribution, then refresh
 * parameters. FillScanBdPropDefaultContent first writes a full baseline into the ScanBoardProperty
 * and attaches a new chip extension object. The scan-type, end-of-scan-type and point-distribution
 * methods then overwrite geometry, blanking and refresh fields in that same object. ScanType is
 * copied into the extension in all three filling methods, GCLK P/M/N at defaults, and SubField and
 * RefNumPerVs at point distribution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 1.手动添加接收芯片类,由ChipTypeExport文件自动添加
    /// 2.家族化导出芯片类,手动创建特化类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipICN2065AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否使用新的模组类
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // 表示使用NewStandLedModuleClass
                return true;
            }
        }
        /// <summary>
        /// 记录此芯片在此类型中的OE最小的扫描类型
        /// 0.1P4 1.1/2,2P16 ... 表示1012的最大值为22 大于此值表示不支持OE设置,小于此值表示默认使用OE设置
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }
        /// <summary>
        /// 此芯片TypeValue
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ICND2065; }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public ChipICN2065AutoSetProperty() { }

        /// <summary>
        /// 获取下一步操作步骤
        /// </summary>
        /// <param name="curStep">当前操作步骤</param>
        /// <param name="nextStep">下一步操作步骤</param>
        /// <returns>成功返回true</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not listed below, Step_SetRefreshParam included, maps to
            // Step_CalculateBrightFresh; the method never reports failure.
            nextStep = AutoSetStepType.Step_CalculateBrightFresh;

            switch (curStep)
            {
                case AutoSetStepType.Step_SetRGBChannels:
                    nextStep = AutoSetStepType.Step_SetDataGroup;
                    break;
                case AutoSetStepType.Step_SetDataGroup:
                    nextStep = AutoSetStepType.Step_SetScanType;
                    break;
                case AutoSetStepType.Step_SetScanType:
                    nextStep = AutoSetStepType.Step_EndScanType;
                    break;
                case AutoSetStepType.Step_EndScanType:
                    nextStep = AutoSetStepType.Step_SetPointDistribute;
                    break;
                case AutoSetStepType.Step_SetPointDistribute:
                    nextStep = AutoSetStepType.Step_EndPointDistribute;
                    break;
                case AutoSetStepType.Step_EndPointDistribute:
                    nextStep = AutoSetStepType.Step_SetRefreshParam;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置智能设置模式(用于底层设置参数时)
        /// </summary>
        /// <param name="isChecked">使用智慧模式 true/false</param>
        /// <returns>当前使用的智能设置模式</returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Mode C is returned whatever isChecked is.
            return SmartSetRunMode.SmartSetRunModeC;
        }

        /// <summary>
        /// 填充扫描板属性的默认值
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reads the wizard inputs up front; fields not taken from param below get fixed chip
            // defaults.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePixelCols = param.PixColsInMod;
            byte modulePixelRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte serialDecodeRepeatTimes = param.EnterRepeatTimes;
            int ModuleCols = param.ScannerLoadColumn;
            int ModuleRows = param.ScannerLoadRow;
            bool IsGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;


            // Enhancement flags and settings that belong to other driver families are switched off
            // or zeroed, so no earlier value stays in scanBdProp.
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
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Direction_H;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixelRows;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_4P1;

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_Low;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Serial 138 line decoding also needs the line blank voltage and the two start-scan
            // positions; other decode types keep whatever values scanBdProp already held for these
            // three fields.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_Serial_138_Ln)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = serialDecodeRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            UInt32 dgSequence = (UInt32)Convert.ToInt32(0x76543210);
            // Expands the packed 32-bit data-group order into DataGroupSequence through
            // CustomTransform.
            CustomTransform.IntToDataGroupSequence(
                dgSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // Width, Height and PhysicalDataGroupNum here are fixed defaults;
            // FileAutoStepScanTypeScanBoardPropContent recomputes them from module counts and
            // pixel sizes once the scan type is chosen.
            scanBdProp.Width = Convert.ToUInt16(128);
            scanBdProp.Height = Convert.ToUInt16(256);
            scanBdProp.PhysicalDataGroupNum = Convert.ToInt32(16);
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            // TotalPointInTable, PointNumberPerDriver and ShiftUnitNum are likewise recomputed in
            // the scan-type step.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;           
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CommonIrCabinetOff;

            // Multifunctional drive gets 32 logical data groups, others 16; the scan-type step
            // replaces this with the value from CustomTransform.RealDataGroupToLogical.
            if (screenDriveType == ScreenDriveType.Multifunctional)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.NoFrameDelay;
            scanBdProp.RefNumPerVs = 32;
            // Serial decoding takes the helper's blank time with a floor of 25; every other decode
            // type gets 25. The end-of-scan-type step recalculates it for serial decoding once the
            // final scan type is known.
            scanBdProp.BlankUnitNumPerScan =
                GetDefaultBlinkTime(decodeType, scanType, serialDecodeRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;     // 行切换时间,改默认值时 还有修改ABCDRollOver默认设置
            scanBdProp.ABCDRollOver = false;
            // 138 matches what the calculator's GetGclkInfoByPartNumPerRef gives for more than
            // four sub-fields, 128 valid plus 10, and SubFields is set to 8 just below.
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 128;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 35;
            // SubFieldPart is zeroed in full before entry 0 is set, so no earlier entry survives.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every data group controls 16 rows; the loop uses the array's own length, so it
            // covers however many entries the array holds.
            int totalCountOfDataGroup = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, totalCountOfDataGroup);
            for (int i = 0; i < totalCountOfDataGroup; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.CoefficientSourceTypeReserved;
            UInt64 scanABCDCode = 0xFEDCBA9876543210UL;
            // Serial 74 line decoding takes a different ABCD code pattern; every other decode type
            // uses the default one.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_Serial_74_Ln)
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDEUL;
            }
            CustomTransform.IntToABCDCode(
                scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbColor = 0xE4;
            CustomTransform.ByteToRGBCode(
                rgbColor, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A new array replaces any previous one and is filled with the identity order 0, 1, 2,
            // … up to MAX_SCAN_NEW - 1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.RedGain = 0xFF;
            scanBdProp.GreenGain = 0xFF;
            scanBdProp.BlueGain = 0xFF;
            scanBdProp.VRedGain = 0xFF;

            scanBdProp.IsSymmetricalOutputMode = false;

            // 色彩矩阵默认值,每行高位赋值2047
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Marks every fifth entry; for a 16-entry array that is indices 0, 5, 10 and 15,
                // the diagonal of a 4x4 row-major matrix, with all other entries zero.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            
            UInt16 defaultThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = defaultThreshold;
            scanBdProp.GreenNoCorrectionThreshold = defaultThreshold;
            scanBdProp.BlueNoCorrectionThreshold = defaultThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = defaultThreshold;

            UInt16 defaultAttenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultAttenuation;

            scanBdProp.CtrlEndPoint = 20;

            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Query16384;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // 默认顺序
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                // Identity order: entry i holds i.
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            byte defaultRGBCode = 0x06;
            CustomTransform.ByteToRGBCode(
                defaultRGBCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // For non-multifunctional screens this copies ShiftUnitNum, so it must follow the
            // assignment of 128 above; multifunctional screens use 512 instead.
            if (screenDriveType == ScreenDriveType.Multifunctional)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = 0x08;
            scanBdProp.MBI515xDeltaT = 0X0C;
            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate_90;

            scanBdProp.Mbi5166GrayEnhanced = false;
            
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Default;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Time_200ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.NormalCurrentRange;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // GCLK frequency parameters P, M and N; they are copied into the extension object
            // below so both hold the same values.
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;

            // 扩展字节
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // GetChipExtendProperty always returns this type, so this branch runs here; it seeds
            // the extension with the ScanType set above (Scan_4P1) and the GCLK P/M/N values 7, 2
            // and 4.
            if (scanBdProp.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqP = scanBdProp.GclkFreqP;
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqM = scanBdProp.GclkFreqM;
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqN = scanBdProp.GclkFreqN;
            }

            return true;
        }

        /// <summary>
        /// 设置自动步骤数据组显示高度
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>操作成功返回true</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // Fixed at 64 regardless of param; the irregular data-group and RGB variants return
            // the same value.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动步骤不规则数据组显示高度
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>操作成功返回true</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动步骤RGB回显显示高度
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>操作成功返回true</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动步骤扫描类型显示高度
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>操作成功返回true</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // The scan-type step uses height 1, unlike the 64 of the other show-height methods.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持输入的扫描类型
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <returns>输入的扫描类型在此芯片支持范围内返回true</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType; // 接收卡支持的扫描类型
            // The list is built anew on each call, and membership depends only on the numeric enum
            // value.
            List<ScanType> supportedScanTypes = GetSupportScanType(); // 接收芯片支持的扫描类型

            // A scan type whose value is outside 1..64, or not defined in ScanType, returns false.
            if (supportedScanTypes.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 按照扫描类型填充扫描板属性
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Derives the board geometry from the module layout chosen so far. Example: 4 modules
            // across of 64 pixels and 2 down of 32 give Width 256 and Height 64.
            bool isNormalModule = param.IsNornalModule;
            ChipICN2065Info chipInfo = new ChipICN2065Info();
            // The numeric value of the ScanType enum serves as the scan count in the per-group
            // division below.
            int scanNum = Convert.ToInt32(param.ScanType);
            int pointNumPerChip = chipInfo.ChannelNumPerChip;
            int driverNumder = param.DriverNumPerColor;


            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Column-wise cascades (EntireCol, CombineFromLeftToRight) multiply data groups by
            // module rows, other cascades by module columns; DataGroup 2 with 2 module rows gives
            // 4 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.EntireCol || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CombineFromLeftToRight)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNormalModule)
            {
                int loadPoints = 0;
                // Normal modules: points per table = module pixels / (data groups × scan value).
                // Example: a 64×32 module has 2048 points; with DataGroup 2 and a scan value of
                // 16, 2048 / 32 = 64. Both factors must be nonzero, and integer division drops any
                // remainder.
                int dataGroupAveragePoints = scanBdProp.StandardLedModuleProp.DataGroup * scanNum;
                loadPoints = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                    scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = loadPoints / dataGroupAveragePoints;
            }
            else
            {
                // Other modules use the chip's channel count times drivers per colour;
                // multifunctional drive divides that by the serial colour count, and the check
                // skips the division when the count is 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pointNumPerChip * driverNumder;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Multifunctional
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        pointNumPerChip * driverNumder / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // The shift chain runs along the other axis from the data-group count: column cascades
            // multiply by module columns, others by rows. With 64 points and 4 columns this gives
            // 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.EntireCol || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CombineFromLeftToRight)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Multifunctional)
            {
                // Multifunctional: the per-driver and logical counts keep the unscaled value, then
                // ShiftUnitNum is scaled by the serial colours, e.g. 256 × 3 = 768. Swapping these
                // two lines would store 768 in all three.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Otherwise the per-driver count equals the final ShiftUnitNum.
            else
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }
            // The whole updated scanBdProp is passed in, so this runs after the geometry and shift
            // fields above are set.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            // ScanType goes into the module and, below, into the extension object, so both hold
            // the same value.
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;

            // 扩展字节
            if (scanBdProp.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).ScanType = param.ScanType;
            }
            return true;
        }

        /// <summary>
        /// 填充扫描板属性扫描类型阶段最后更新的参数
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addressExtend = param.AddrExtend;
            // ChipICN2065使用的两个地址中的bit8
            scanBdProp.AddrExtend = addressExtend;
            // blink time
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decoding recalculates, taking the helper's value for the final ScanType
            // and repeat times directly, without the floor of 25 that GetDefaultBlinkTime applies;
            // other decode types keep the value from the default fill.
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 填充扫描板属性点分布阶段的默认参数
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(
            AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // fieldRate is used only for the first capacity calculation.
            float fieldRate = param.FieldRate;

            // 顺序不能变:
            //   GrayDepth与GrayMode与RefNumPerVs影响GclkNumPerScan;
            //   GrayDepth与GrayMode与RefNumPerVs影响ShiftUnitNum;
            //   GclkNumPerScan与ShiftUnitNum影响TotalUnitNum;
            //   SubFields影响TotalUnitNumPerSubField;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.NoFrameDelay;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.Gray;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;
            // 计算Y+V每场扫描数
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            // 判断是否可以放下
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When the sub-field total does not exceed ShiftUnitNum, the step raises RefNumPerVs
            // to 30, recomputes with a fixed field rate of 60 instead of param.FieldRate, and
            // rereads the total.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // Copies ScanType, SubFields and RefNumPerVs, which is 2 or 30 at this point, into the
            // extension, narrowed to byte and ushort.
            if (scanBdProp.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
            }

            // This stores the total read after any recomputation, including the 30-refresh
            // update.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;

            // Only entry 0 is reset here; the other entries keep their values from earlier steps.
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 设置自动步骤点分布的TotalPointInTable
        /// </summary>
        /// <param name="param">自动设置赋值类</param>
        /// <param name="TotalPointInTable">table中包含的点数目</param>
        /// <returns>成功返回true</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;

            // The wizard's value is passed through unchanged for normal and other modules alike.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 获取当前芯片支持的扫描类型
        /// </summary>
        /// <returns>返回当前芯片支持的扫描类型</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidate values are 1 through 64 inclusive.
            List<int> scanTypeValues = new List<int>();
            for (int i = 0x01; i <= 0x40; i++)
            {
                scanTypeValues.Add(i);
            }
            List<ScanType> supportedScanTypes = new List<ScanType>();
            foreach (int scanNum in scanTypeValues)
            {
                if (Enum.IsDefined(typeof(ScanType), scanNum))
                {
                    // Enum.Parse on the decimal string gives the same member as a direct cast of
                    // scanNum.
                    supportedScanTypes.Add((ScanType)Enum.Parse(
                        typeof(ScanType), scanNum.ToString()));
                }
            }
            return supportedScanTypes;
        }

        /// <summary>
        /// 获取默认的Blink时间
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">重复次数</param>
        /// <returns>默认的Blink时间</returns>
        private int GetDefaultBlinkTime(
            DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Example: if the helper returns 12, Math.Max gives 25; if it returns 40, 40 is kept.
            int defaultBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlinkTime = Math.Max(defaultBlinkTime, 25);
            }
            return defaultBlinkTime;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipICN2065RGBVExtendProperty chipExtentPropey = new ChipICN2065RGBVExtendProperty();
            // Register defaults are loaded first, so the red settings passed to CopyTo next, with
            // VRedProperty as the target, are those defaults; IsAdvancedMode is set last.
            chipExtentPropey.SetChipRegisterDefaultValue();
            chipExtentPropey.RedProperty.CopyTo(chipExtentPropey.VRedProperty);
            chipExtentPropey.IsAdvancedMode = true;
            return chipExtentPropey;
        }
    }
}
