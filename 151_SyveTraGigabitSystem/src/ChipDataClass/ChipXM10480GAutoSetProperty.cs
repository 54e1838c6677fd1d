/*
 * Supplies the XM10480G chip's defaults and rules for the automatic screen setup flow, exported
 * through MEF as a ChipAutoSetFactoryBase and identified by ChipType. GetNextStep gives the order
 * of the flow's steps. FillScanBdPropDefaultContent loads a ScanBoardProperty with fixed defaults
 * and a chip extension read from a register file. FileAutoStepScanTypeScanBoardPropContent then
 * derives board size, table points and shift units from values already held in that property
 * (ModuleCols, DataGroup, module pixels, LogicalShiftUnitNum), so it relies on the defaults being
 * filled first. Every method works on the same ScanBoardProperty passed by ref, so later steps
 * read what earlier ones wrote.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// Declares no fields, so every call works only on its arguments and on files and helpers it
    /// calls; the MEF Export registers it as one of the ChipAutoSetFactoryBase implementations.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipXM10480GAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否新型模组，默认为是
        /// </summary>
        public override bool IsUseNewModule
        {
            // Fixed true for this chip, whatever the parameters.
            get { return true; }
        }

        /// <summary>
        /// 最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_XM10480G;
            }
        }

        /// <summary>
        /// 亮度自动设置流程中的各种步骤执行顺序
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Finish is the default, so any step not listed below ends the flow, including
            // SetPointDistribute and Finish itself; the full path is GetDevicType, SetDataGroup,
            // SetPixel, SetScanType, SetXY, SetPointDistribute, Finish.
            nextStep = AutoSetStepType.Finish;
            switch (curStep)
            {
                case AutoSetStepType.GetDevicType:
                    nextStep = AutoSetStepType.SetDataGroup;
                    break;
                // The board size adjust step rejoins the flow at the same place as the device type
                // step.
                case AutoSetStepType.AdjustScanBoardSize:
                    nextStep = AutoSetStepType.SetDataGroup;
                    break;
                case AutoSetStepType.SetDataGroup:
                    nextStep = AutoSetStepType.SetPixel;
                    break;
                case AutoSetStepType.SetPixel:
                    nextStep = AutoSetStepType.SetScanType;
                    break;
                case AutoSetStepType.SetScanType:
                    nextStep = AutoSetStepType.SetXY;
                    break;
                case AutoSetStepType.SetXY:
                    nextStep = AutoSetStepType.SetPointDistribute;
                    break;
            }
            // Always true; the result is carried only by nextStep.
            return true;
        }

        /// <summary>
        /// 是否启用智能值设置模式
        /// </summary>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Marked obsolete; ignores isChecked and reports no smart mode.
            return SmartSetRunMode.None;
        }

        /// <summary>
        /// 设置扫描板参数为默认值
        /// </summary>
        /// <param name="param">参数集</param>
        /// <param name="scanBdProp"> 扫描板属性 </param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            var serialColorNum = param.SerialColorNum;//串行译码一翻多参数
            var serialDotsNumPerColor = param.SerialDotsNumPerColor;//串行译码一翻多参数
            var pixColsInMod = param.PixColsInMod;
            var pixRowsInMod = param.PixRowsInMod;
            var dataGroup = param.DataGroup;
            var enterRepeatTimes = param.EnterRepeatTimes;
            var isGhostSignalNegation = param.IsGhostSignalNegation;
            var scrDriveType = param.ScrDriveType;
            var scanType = param.ScanType;
            var polarityType = param.OEPolarityType;
            var decodeType = param.DecodeType;
            var modCascadeType = param.ModCascadeType;
            var dataGroupOutPutType = param.DataGroupOutPutType;

            // Both counts are narrowed to byte, so a DriverNumPerColor above 255 keeps only its
            // low 8 bits.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;
            scanBdProp.ICNumber = (byte)param.DriverNumPerColor;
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
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Scan type starts at 1 here and takes param.ScanType only in
            // FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Only group-8 decoding sets these blank voltage and start scan values; other decode
            // types leave them as they already were in the property.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_Group_8)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // The fixed data group order is unpacked by CustomTransform into the sequence array in
            // place.
            CustomTransform.IntToDataGroupSequence(1985229328u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // Width, Height and the physical group count are recomputed from the module layout in
            // FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = 0;
            // Serial drive uses 32 logical groups and every other drive 16;
            // FileAutoStepScanTypeScanBoardPropContent later replaces this with
            // CustomTransform.RealDataGroupToLogical.
            if (scrDriveType == ScreenDriveType.Serial)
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
            scanBdProp.GrayMode = GrayModeType.GrayMode_PWM;
            scanBdProp.RefNumPerVs = 32;
            // GetDefaultBlinkTime keeps this at 25 or more, and it rises above 25 only for serial
            // decoding.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType,scanType,param.EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            int shiftUnitNum = 2048;
            // Shift units default to 2048 and are recomputed later from table points times module
            // count.
            scanBdProp.ShiftUnitNum = shiftUnitNum;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            // Overwritten further down by the chip extension's SubField, because the extension
            // assigned there is always this chip's type.
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 15;
            // SubFieldPart is cleared before the first entry is set, so no entry from an earlier
            // setting remains in the other slots.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            var lenOfArray = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, lenOfArray);
            // Each data group controls 16 rows, whatever the array length.
            for (int iIdx = 0; iIdx < lenOfArray; iIdx++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[iIdx] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.COEFFICIENT_SOURCE_USER;
            // One ABCD code is the default; group-12-B decoding swaps in another before it is
            // unpacked into ScanABCDCode.
            ulong abcdcode = 0xFEDCBA9876543210;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_Group_12_B)
            {
                abcdcode = 0x7BDE7BDE7BDE7BDE;
            }

            CustomTransform.IntToABCDCode(abcdcode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // NewScanABCDCode is replaced by a fresh array of MAX_SCAN_NEW entries in identity
            // order 0, 1, 2 and so on.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];//MAX_SCAN_NEW
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.ScanSequenceAdjustEn = false;

            // This check reads ChipPropey as it was before this call, since the new extension is
            // assigned only further down; when it applies, all four gains are set to full scale
            // 255.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int redgain, greengain;
                float bluegain;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out redgain, out greengain, out bluegain);
                scanBdProp.RedGain = 255;
                scanBdProp.GreenGain = 255;
                scanBdProp.BlueGain = 255;
                scanBdProp.VRedGain = 255;
            }

            scanBdProp.IsSymmetricalOutputMode = false;

            // Every fifth index gets 2047 and the rest 0; for a 16-entry array that is indices 0,
            // 5, 10 and 15, the diagonal of a 4x4 matrix.
            for (int iIdx = 0; iIdx < scanBdProp.ColorMatrix.Length; iIdx++)
            {
                if (iIdx % 5 == 0)//色彩增强
                {
                    scanBdProp.ColorMatrix[iIdx] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[iIdx] = 0;
                }
            }
            // All four no-correction thresholds, virtual red included, are zero.
            var Threshold = (ushort)0;
            scanBdProp.RedNoCorrectionThreshold = Threshold;    // GCORR_NOCOR_TH_R;
            scanBdProp.GreenNoCorrectionThreshold = Threshold;  // GCORR_NOCOR_TH_G;
            scanBdProp.BlueNoCorrectionThreshold = Threshold;   // GCORR_NOCOR_TH_B;
            scanBdProp.VirRedNoCorrectionThreshold = Threshold; // GCORR_NOCOR_TH_VR;
            // All four channels share one attenuation value.
            var Attenuation = (ushort)1883;
            int[] GcorrCoeff = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = Attenuation;    // GCORR_ATTENU_R;
            scanBdProp.GreenNoCorrectionAttenuation = Attenuation;  // GCORR_ATTENU_G;
            scanBdProp.BlueNoCorrectionAttenuation = Attenuation;   // GCORR_ATTENU_B;
            scanBdProp.VirRedNoCorrectionAttenuation = Attenuation; // GCORR_ATTENU_VR;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Disable;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity order means no data group is moved, matching GroupSwapEnable being off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; ++i)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // Serial drive fixes logical shift units at 512; other drives copy ShiftUnitNum, 2048
            // at this point. FileAutoStepScanTypeScanBoardPropContent overwrites this value only
            // for serial drive.
            if (scrDriveType == ScreenDriveType.Serial)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 8;
            // This second write to MBI515xDeltaT is the value that stays, not the 0 set near the
            // top.
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle.R_360;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Unknown;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.WaitChargingClk3;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Medium;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;
            // GetChipExtendProperty always returns a ChipXM10480GRGBVExtendProperty, so the branch
            // below always runs and SubFields follows the extension.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipXM10480GRGBVExtendProperty)
            {
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SubField;
                // Normal modules give each chip the physical module pixel size; other modules use
                // the logical pixel size from param.
                if (param.IsNornalModule)
                {
                    (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SignalChipLoadCols = param.PixColsInMod;
                    (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SignalChipLoadRows = param.PixRowsInMod;
                }
                else
                {
                    (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SignalChipLoadCols = param.LogicalPixColsInMod;
                    (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SignalChipLoadRows = param.LogicalPixRowsInMod;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置数据组步骤的显示高度
        /// </summary>
        /// <param name="param">参数集</param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartType = param.SmartSetRunMode;
            var scantype = param.ScrDriveType;
            // Height is fixed at 80 whatever the smart mode or drive type.
            showHigh = 80;
            return true;
        }

        /// <summary>
        /// 设置异型数据组步骤的显示高度
        /// </summary>
        /// <param name="param">参数集</param>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartType = param.SmartSetRunMode;
            var scantype = param.ScrDriveType;
            // Same fixed height of 80 as the data group step.
            showHigh = 80;
            return true;
        }

        /// <summary>
        /// 设置灰倍电阻步骤的显示高度
        /// </summary>
        /// <param name="param">参数集</param>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartType = param.SmartSetRunMode;
            var scantype = param.ScrDriveType;
            // Same fixed height of 80.
            showHigh = 80;
            return true;
        }

        /// <summary>
        /// 设置扫描类型
        /// </summary>
        /// <param name="param">参数集</param>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartType = param.SmartSetRunMode;
            var scantype = param.ScrDriveType;
            // The scan type step gets height 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否存在该扫描类型
        /// </summary>
        /// <param name="param">参数集</param>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // Supported types are all ScanType values numbered 1 to 80, so a defined type outside
            // that range returns false.
            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 创建扫描类型转换方法
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            // A new chip info supplies the channel count per chip, used only for irregular
            // multi-scan modules.
            ChipXM10480GInfo chipinfo = new ChipXM10480GInfo();
            // The enum's underlying number is used as the scan count in the arithmetic below.
            int scanType = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chipinfo.ChannelNumPerChip; //当前芯片通道数
            int driverNumPerColor = param.DriverNumPerColor; //颜色的IC个数
            // Board size is module count times module pixels; for example, 4 columns of 32-pixel
            // modules give a width of 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //修改物理组的个数//允许级联的模组是整行或者整列（由级联方式而定） 
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpDown) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownUp))
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else//允许级联的模组是整行或者整列（由级联方式而定）
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            //初始化列表每组行数
            if (isNornalModule)
            {
                int pointNumPerCol = 0;
                // A module's pixels are split over data groups times scans; for example, a 64x32
                // module with 8 groups at scan 16 gives 2048 / 128 = 16 points per table. A zero
                // group count or scan value throws DivideByZeroException.
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanType; //逻辑数据组
                pointNumPerCol = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pointNumPerCol / dataGroup; //每组点数
            }
            else if (scanType == 1)
            {
                // Irregular single-scan modules put every logical pixel in the table.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = param.LogicalPixColsInMod * param.LogicalPixRowsInMod;
            }
            else
            {
                // Otherwise the table holds one point per channel of each driver of a colour.
                // Serial drive divides this by the serial colour count, and the nonzero check
                // avoids division by zero. For example, 16 channels times 4 drivers over 3 colours
                // gives 64 / 3 = 21 by integer division.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                // ScreenDriveType.Serial类型扫描类型输出的点数为总点数除以 颜色数量为实际的点数
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            //点数依赖于表点数
            //计算总点数
            //允许级联的模组是整行或者整列（由级联方式而定）
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpDown) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownUp))
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else//允许级联的模组是整行或者整列（由级联方式而定）
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            //第五代特殊
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
            {
                // For serial drive, the per-colour count is kept in LogicalShiftUnitNum before
                // ShiftUnitNum is multiplied by the colour count; for example, 64 points with 3
                // colours give logical 64 and shift 192.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // PointNumberPerDriver ends up equal to the final ShiftUnitNum for every drive type.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // RealDataGroupToLogical reads the property after the table and shift updates above,
            // so it sees the new values.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;

            if (scanBdProp.ChipPropey is ChipXM10480GRGBVExtendProperty)
            {
                // SubFields is taken again from the extension, so it follows the extension rather
                // than any value set in between.
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty).SubField;
            }

            return true;
        }

        /// <summary>
        /// 设置亮度自动调节器
        /// </summary>
        /// <param name="param">参数集</param>
        /// <param name="scanBdProp"> 扫描板属性 </param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            var smartMode = param.SmartSetMode;
            var addr = param.AddrExtend;
            // Address extension is always copied from param.
            scanBdProp.AddrExtend = addr;
            // Only serial decode types recompute blanking here. They use the scan type set in the
            // scan type step and the repeat count stored when defaults were filled. Unlike
            // GetDefaultBlinkTime, this value has no floor of 25.
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 设置点的分布图的扫描板属性
        /// </summary>
        /// <param name="param">参数集</param>
        /// <param name="scanBdProp"> 扫描板属性 </param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldrate = param.FieldRate;
            // Gray depth drops to 12, with RefNumPerVs 2 and 32 GCLKs per scan, before ScanBdCap
            // computes timing for the requested field rate.
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.GrayMode_PWM;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.FirstRowGrayRealize;
            scanBdProp.GclkNumPerScan = 32;
            // UpdateParameters recomputes TotalUnitNumPerSubField from the property and rate, and
            // that value is read right after.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldrate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If one field is not longer than the data shift, refresh is raised to 30 and timing
            // is recomputed at 60 Hz before TotalUnitNum takes the new value.
            if (totalUnitNumPerSubField <= shiftUnitNum) // 让一场时间刚好大于数据时间
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // TotalUnitNum takes whichever sub-field total was computed last.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Only the first sub-field part is reset; other entries keep their values.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 获取点的分布图的扫描板属性
        /// </summary>
        /// <param name="param">参数集</param>
        /// <param name="TotalPointInTable">表点数</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipXM10480GInfo chipinfo = new ChipXM10480GInfo();
            // The table point count is passed through unchanged from param.
            TotalPointInTable = param.TotalPointInTable; //控制器面板属性
            return true;
        }

        /// <summary>
        /// 根据芯片设置各个芯片支持的扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            List<int> supportScanTypes = new List<int>();
            // Candidates 1 to 80 are tested with Enum.IsDefined, so only numbers that exist in
            // ScanType are kept; the list is rebuilt on each call.
            for (int i = 1; i <= 80; i++)
            {
                supportScanTypes.Add(i);
            }

            List<ScanType> supportScanType = new List<ScanType>();
            foreach (int type in supportScanTypes)
            {
                if (Enum.IsDefined(typeof(ScanType), type))
                {
                    supportScanType.Add((ScanType)Enum.Parse(typeof(ScanType), type.ToString()));
                }
            }

            return supportScanType;
        }

        /// <summary>
        /// 获取默认的空行间隔
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 默认的空行
            int minBlink = 25; // 最小消隐需要设置为25

            // Non-serial decoding keeps 25. Serial decoding uses CustomTransform's default but
            // never goes below 25, so a default of 18 becomes 25 and 40 stays 40.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                minBlink = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                minBlink = Math.Max(minBlink, 25);
            }

            return minBlink;
        }

        /// <summary>
        /// 芯片扩展属性配置
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            var tempExtend = new ChipXM10480GRGBVExtendProperty();
            // Register defaults are set first. Data read from the XM10480G register file
            // overwrites them only when the read succeeds and gives a non-null object; otherwise
            // the defaults stay.
            tempExtend.SetChipRegisterDefaultValue();
            ChipXM10480GRGBVExtendProperty chipExtend;
            if (XM10480FileReadAndWrite.ReadRegisterDataFromFile(ConstValue.CHIP_XM10480G_FILENAME, out chipExtend) && chipExtend != null)
            {
                chipExtend.CopyTo(tempExtend);
            }
            // Advanced mode is forced on whether or not the file was read.
            tempExtend.IsAdvancedMode = true;
            return tempExtend;
        }
    }
}
