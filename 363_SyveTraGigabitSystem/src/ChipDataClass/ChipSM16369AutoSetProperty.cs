/*
 * Builds the SM16369 auto-setup defaults and step results for the scan board. The step sequence is
 * fixed by GetNextStep. FillScanBdPropDefaultContent resets a ScanBoardProperty to a complete
 * constant baseline, taking only geometry, decode, cascade and repeat settings from AutoSetParam.
 * The later scan-type and light-time steps then overwrite parts of that baseline with derived
 * values: sizes, point counts, shift units, blanking and subfield timing. Several helpers return a
 * constant whatever the parameter holds. Each pass that attaches chip extension properties writes
 * the current scan type and subfield count into ScanCount and MutiRate.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片16369自动设置参数类。
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSM16369AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 属性
        /// <summary>
        /// 模组是否需要新型:换掉存储器，调整接口接法的模组。
        /// </summary>
        public override bool IsUseNewModule
        {
            // Constant: this chip always reports the new module type.
            get { return true; }
        }
        /// <summary>
        /// 扫描属性处理OE时，最小值。
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed lower bound of 22 for OE when the scanner property accessor processes OE.
            get { return 22; }
        }
        /// <summary>
        /// 获取 芯片类型。
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.SM16369; }
        }
        #endregion

        public ChipSM16369AutoSetProperty()
        {
        }

        /// <summary>
        /// 获取下一个自动设置步骤。
        /// </summary>
        /// <param name="curStep">当前步骤。</param>
        /// <param name="nextStep">下一个步骤。</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not matched below, including ScanCodeAndTranslateCode itself, falls back to
            // FillScanBoardDefaultContent, and the method returns true in every case. The chain is
            // NormalModelSelected → PictureGrayCalculate → ScanBoardDefaultContent →
            // CalculateLightTimeAndPartition → BrightnessAndRGB → OENegationAndDataNegation →
            // ScanCodeAndTranslateCode.
            nextStep = AutoSetStepType.FillScanBoardDefaultContent;
            switch (curStep)
            {
                case AutoSetStepType.NormalModelSelected:       //自动设置：判断只压缩少量数据包选项后的下一步。
                    nextStep = AutoSetStepType.PictureGrayCalculate;
                    break;
                case AutoSetStepType.PictureGrayCalculate:      //自动设置：原始图片无灰度统计后的下一步。
                    nextStep = AutoSetStepType.ScanBoardDefaultContent;
                    break;
                case AutoSetStepType.ScanBoardDefaultContent:   //自动设置：填写扫描板的默认内容后的下一步。
                    nextStep = AutoSetStepType.CalculateLightTimeAndPartition;
                    break;
                case AutoSetStepType.CalculateLightTimeAndPartition:    //自动设置：计算点亮时间与划分子场后的下一步。
                    nextStep = AutoSetStepType.BrightnessAndRGB;
                    break;
                case AutoSetStepType.BrightnessAndRGB:          //自动设置：扫描方式后的下一步。
                    nextStep = AutoSetStepType.OENegationAndDataNegation;
                    break;
                case AutoSetStepType.OENegationAndDataNegation:     //自动设置：OE和数据取反后的下一步。
                    nextStep = AutoSetStepType.ScanCodeAndTranslateCode;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 根据重载复选框设置智能设置模式。
        /// </summary>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns Hardware whatever isChecked is.
            return SmartSetRunMode.Hardware;
        }

        /// <summary>
        /// 填写扫描板属性设置的默认内容。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="scanBdProp">扫描板属性设置。</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // These parameter values are copied once here, and everything else this method writes
            // is a constant or is derived from these locals.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixCols = param.PixColsInMod;
            byte pixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode outPutType = param.DataGroupOutPutType;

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
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRows;
            // The module scan type is written as 64 whatever param.ScanType holds. The requested
            // scan type only feeds the blanking-time calculation further down.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType_64;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Low;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Only serial line-blank decoding sets the blank voltage and the two start-scan rows.
            // For other decode types these three fields keep whatever value they had on entry.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialDecodeLineBlank)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            //数据组序列
            uint dataGroupSeq = 0x76543210;
            // Expands the packed sequence constant into the DataGroupSequence array through
            // CustomTransform.
            CustomTransform.IntToDataGroupSequence(dataGroupSeq, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.RealPhysicalGroupNum = 16;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.DataGroupOutPutType = outPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            // Common-drive screens get 32 logical data groups and all other drive types get 16,
            // which matches the 16 physical groups set above.
            if (screenType == ScreenDriveType.RGBCommonly)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.DriverFucntion = 3;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.A;
            scanBdProp.RefNumPerVs = 20;
            // A non-serial decode gives 25. A serial decode uses the CustomTransform default, but
            // never less than 25. For example, a helper result of 10 becomes 25 and a result of 40
            // stays 40.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = 0;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 131;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 192;
            scanBdProp.TotalUnitNum = 392;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 3;
            // Clearing first means only SubFieldPart[0] is non-zero (16) after this step, whatever
            // the array held before.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            //每组数据控制的行数
            int rowsCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCount);
            for (int i = 0; i < rowsCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 135;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Local;

            //扫描ABCD码
            ulong abcdCode = 18364758544493064720ul;
            // Only Decode138 uses the alternate ABCD code; every other decode type keeps the first
            // constant.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode138)
            {
                abcdCode = 8925707706986036190ul;
            }
            CustomTransform.IntToABCDCode(abcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            //RGB码
            byte rgbCode = 228;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A fresh array replaces the old one with an identity mapping: entry i holds i for
            // 0..MAX_SCAN_NEW-1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            // This test sees the ChipPropey object present on entry, because ChipPropey is
            // replaced further down. The gains of 57 are applied only if that earlier object
            // implements ICurrentGainChip.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                scanBdProp.RedGain = 57;
                scanBdProp.GreenGain = 57;
                scanBdProp.BlueGain = 57;
                scanBdProp.VRedGain = 57;
            }
            scanBdProp.IsSymmetricalOutputMode = false;

            //颜色矩阵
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
            ushort threshold = 0;
            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;
            ushort attenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Normal;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // An identity swap table (entry i = i) is written while GroupSwapEnable is false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // Common-drive screens use 512 logical shift units, while other screen types copy
            // ShiftUnitNum (192 here).
            if (screenType == ScreenDriveType.RGBCommonly)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            // MBI515xDhT mirrors GCLKRate, which is 10 at this point.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle0;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.None;
            scanBdProp.EliminateMode = 0;
            // EliminateMode becomes 1 only for SerialDecodeEliminate and stays 0 otherwise.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialDecodeEliminate)
            {
                scanBdProp.EliminateMode = 1;
            }
            scanBdProp.EliminatePotential = 0;
            scanBdProp.ShadowEliminationEnhancedEnable = false;
            scanBdProp.ShadowEliminationPotentialLevel = 5;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Middle;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Low;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // A new extension object is created on every call, so the null check below always
            // passes here. ScanCount receives 64 from the forced scan type, and MutiRate receives
            // 8 from SubFields.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipSM16369RGBVExtendProperty).ScanCount =
        (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16369RGBVExtendProperty).MutiRate =
        (byte)scanBdProp.SubFields;
            }
            return true;
        }

        #region 自动设置步骤-安装参数
        /// <summary>
        /// 自动设置步骤_安装参数:高扫模式-数据组数-低8位。
        /// 拆分此函数的目的：其它8速芯片，直接完全继承，调用之。
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode mode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // Constant 64 for every parameter; the mode and screen type locals do not affect the
            // result.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置步骤_安装参数:不规则超多行高扫模式-数据组数-低8位。
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode mode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // Constant 64, the same value as the regular high-scan case.
            showHigh = 64;
            return true;
        }
        /// <summary>
        /// 自动设置步骤_安装参数:RGB连接模式中设置扫描方式。
        /// 拆分此函数的目的：其它8速芯片，直接完全继承，调用之。
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode mode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // Constant 64 for RGB connection mode.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置步骤_安装参数:扫描方式。
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode mode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // The scan-type step reports 1, unlike the data-group and RGB variants.
            showHigh = 1;
            return true;
        }
        #endregion

        #region 是否支持指定的扫描行数
        /// <summary>
        /// 自动设置步骤_是否支持指定的扫描行数
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Returns true exactly when param.ScanType is one of the defined ScanType values
            // between 1 and 64.
            ScanType scanType = param.ScanType;
            List<ScanType> supportTypes = GetSupportScanType();
            if (supportTypes.Contains(scanType))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 自动设置步骤_扫描方式
        /// <summary>
        /// 自动设置步骤_扫描方式:使用指定的扫描行数，填写扫描板属性_使用自动设置参数（1）的内容。
        /// 拆分此函数的目的：其它8速芯片，直接完全继承，调用之。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="scanBdProp">原扫描板属性设置。</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            // A new ChipSM16369Info is created only to read ChannelNumPerChip, which is used in
            // the non-normal module branch.
            ChipInfoBase chipInfo = new ChipSM16369Info();
            int scanType = Convert.ToInt32(param.ScanType);
            int chipLinkNum = chipInfo.ChannelNumPerChip;
            int tablePointNum = param.DriverNumPerColor;  

            //Width,Height
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //PhysicalDataGroupNum
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LToR
                  || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RToL)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            //_totalPointInTable&LogicalShiftUnitNum
            //PointNumberPerDriver&ShiftUnitNum
            if (isNornalModule)
            {
                // For normal modules, points per table = module pixels / (DataGroup × scan lines).
                // For example, 128×64 = 8192 pixels with DataGroup 16 and scan 32 gives 8192 / 512
                // = 16. DataGroup and the scan type must be non-zero for this integer division.
                int totalPoints = 0;
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                totalPoints = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPoints / dataGroup;
            }
            else
            {
                // Non-normal modules derive the count from the chip instead: channels per chip ×
                // DriverNumPerColor.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipLinkNum * tablePointNum;
            }
            // Shift length runs along the cascade: modules chained left/right multiply by
            // ModuleCols, and other directions multiply by ModuleRows.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LToR
                  || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RToL)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.RGBCommonly)
            {
                // On common-drive screens the per-colour shift count is kept as
                // LogicalShiftUnitNum, and ShiftUnitNum is then multiplied by the serial colour
                // count. For example, 64 with 3 colours gives LogicalShiftUnitNum 64 and
                // ShiftUnitNum 192.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // This assignment overrides the value assigned in the branch above, so
            // PointNumberPerDriver always ends equal to the final ShiftUnitNum (192 in the
            // example).
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //LogicalDataGroupNum
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 自动设置步骤_扫描方式:使用指定的扫描行数，填写扫描板属性_使用自动设置参数（2）的内容。
        /// 拆分此函数的目的：其它8速芯片，直接完全继承，调用之。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="scanBdProp">原扫描板属性设置。</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartMode = param.SmartSetMode;

            //AddrExtend byte 10H 40 9bit 地址扩展
            byte addrExtend = param.AddrExtend;
            // AddrExtend is copied unchanged from the parameters.
            scanBdProp.AddrExtend = addrExtend;

            //补丁：串行译码芯片，需要设定串行译码行间消隐.
            DecodeType curDecType = scanBdProp.StandardLedModuleProp.DecType;

            // For serial decoding the blank time is recomputed from the current module scan type
            // and repeat count. Unlike GetDefaultBlinkTime, no lower limit of 25 is applied here.
            if (CustomTransform.IsSerialDecode(curDecType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.
                    GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }
        #endregion

       #region 点亮时间与子场划分
        /// <summary>
        /// 自动设置步骤_点亮时间与子场划分:填写扫描板属性设置的默认内容。点亮时间与子场划分。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="scanBdProp">扫描板属性设置。</param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // Gray depth 12, mode A and two refreshes per VS are set first, because
            // UpdateParameters derives the unit totals from these fields and the field rate.
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.A;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.A;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int total = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If a subfield's total units do not exceed the shift length, the calculation is
            // redone with 30 refreshes per VS at a fixed 60 field rate, and total is read again.
            if (total <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                total = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            List<byte> refNumPerVs;
            // Both OE calls use SubFields as it was on entry; SubFields is set to 8 only after
            // they run. The second call writes the OE table to the temporary OE file.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
                scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out refNumPerVs);

            // Read after any recalculation above, so the light time matches the last
            // UpdateParameters call.
            int lightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize,
                scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.TotalUnitNum = total;
            scanBdProp.LightTime = lightTime;
            scanBdProp.SubFields = 8;
            // The loop covers only index 0, so only SubFieldPart[0] is set to 16 and the other
            // entries keep their values.
            for (int i = 0; i < 1; i++)
            {
                scanBdProp.SubFieldPart[i] = 16;
            }
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            // Refreshes the extension registers from the current scan type and the 8 subfields
            // whenever an extension object is attached.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipSM16369RGBVExtendProperty).ScanCount =
        (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16369RGBVExtendProperty).MutiRate =
        (byte)scanBdProp.SubFields;
            }
            return true;
        }

        /// <summary>
        /// 自动设置步骤_点亮时间与子场划分:填写扫描板属性设置_填写计算获得的逻辑点数。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="TotalPointInTable">扫描板属性中逻辑点数。</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the logical point count already held in the parameters.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 自动设置步骤_点亮时间与子场划分:填写扫描板属性_使用自动设置参数的内容。
        /// </summary>
        /// <param name="param">自动设置参数。</param>
        /// <param name="scanBdProp">原扫描板属性设置。</param>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Makes no changes and reports false.
            return false;
        }
        #endregion
        #region private method
        /// <summary>
        /// 获取当前芯片支持扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are 1..64. Only integers defined in ScanType are kept, so the result
            // lists exactly the defined scan types in that range, in ascending order.
            List<int> scanAll = new List<int>();
            for (int n = 1; n <= 64; n++)
            {
                scanAll.Add(n);
            }
            List<ScanType> types = new List<ScanType>();
            foreach (var intType in scanAll)
            {
                if (Enum.IsDefined(typeof(ScanType), intType))
                {
                    types.Add((ScanType)Enum.Parse(typeof(ScanType), intType.ToString()));
                }
            }
            return types;
        }

        /// <summary>
        /// 获取行消影时间-走2819逻辑
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Default blanking of 25 units applies to all non-serial decode types.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call returns a new object with register defaults and advanced mode switched on.
            ChipSM16369RGBVExtendProperty chipProperty = new ChipSM16369RGBVExtendProperty();
            chipProperty.SetChipRegisterDefaultValue();
            chipProperty.IsAdvancedMode = true;
            return chipProperty;
        }
        #endregion
    }
}
