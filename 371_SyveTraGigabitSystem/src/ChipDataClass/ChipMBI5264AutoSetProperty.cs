/*
 * Supplies the MBI5264 steps of the auto-set wizard and is exported through MEF under the
 * ChipAutoSetFactoryBase contract. GetNextStep fixes the page order: Start, DataGroupType,
 * IrregularDataGroup, ScanType, ScanEndAddrExtend, RGBMask, then PointDistribute.
 * FillScanBdPropDefaultContent resets a ScanBoardProperty to chip defaults and attaches a fresh
 * extend-property object. Later steps overwrite parts of that same object by ref:
 * FileAutoStepScanTypeScanBoardPropContent derives sizes and shift units,
 * FileEndAutoStepScanTypeScanBoardPropContent stores the address extension, and
 * SetAutoStepPointDistributeScanBoardDefaultParam recomputes timing and writes a temporary OE
 * table. The ShowHigh methods pick page heights from the run mode and the drive type.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5264芯片的自动设置准备类
    /// 此类相当于抽象工厂，将ChipMBI5264类对AutoSetOptimizationProcess接口的依赖转移到ChipMBI5264AutoSetProperty上
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipMBI5264AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed minimum OE value of 22 for this chip; it does not depend on any parameter.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

         /// <summary>
        /// 芯片类型的属性重写，芯片类型必须要设置
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType._5264;
            }
        }

        public ChipMBI5264AutoSetProperty()
        {

        }

        /// <summary>
        /// 所有自动设置的步骤都用这个函数
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Fallback for any step not listed below, PointDistribute included, so the wizard
            // stays on PointDistribute once it gets there; the method returns true for every
            // input.
            nextStep = AutoSetStepType.PointDistribute;
            // Each case moves exactly one page forward, so callers walk the chain by feeding
            // nextStep back in as curStep.
            switch (curStep)
            {
                case AutoSetStepType.Start:
                    nextStep = AutoSetStepType.DataGroupType;
                    break;
                case AutoSetStepType.DataGroupType:
                    nextStep = AutoSetStepType.IrregularDataGroup;
                    break;
                case AutoSetStepType.IrregularDataGroup:
                    nextStep = AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.ScanEndAddrExtend;
                    break;
                case AutoSetStepType.ScanEndAddrExtend:
                    nextStep = AutoSetStepType.RGBMask;
                    break;
                case AutoSetStepType.RGBMask:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
            }
            return true;
        }
        /// <summary>
        /// 智能设置的方式
        /// </summary>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return SmartSetRunMode.Manual;
        }

        /// <summary>
        /// 获取默认的扫描信息对象
        /// </summary>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte SerialColorNum = param.SerialColorNum;
            byte SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte PixColsInMod = param.PixColsInMod;
            byte PixRowsInMod = param.PixRowsInMod;
            byte DataGroup = param.DataGroup;
            byte EnterRepeatTimes = param.EnterRepeatTimes;
            int ScannerLoadColumn = param.ScannerLoadColumn;
            int ScannerLoadRow = param.ScannerLoadRow;
            bool IsGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            ScanType ScanType = param.ScanType;
            OEPolarityType OEPolarityType = param.OEPolarityType;
            DecodeType DecodeType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode DataGroupOutPutType = param.DataGroupOutPutType;

            // Flags and enhancement options that belong to other chip families are cleared, so a
            // property object that held another chip's settings does not carry them into the 5264
            // defaults.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;//My9262使用新的扫描，此处的使用注意
            scanBdProp.MBI515xDeltaT = 0;//为了保证旧模组也能加上Dhstart
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;

            // Every brightness channel starts at the byte maximum 0xFF.
            scanBdProp.Brightness = 0xFF;//加的硬件亮度
            scanBdProp.RedBright = 0xFF;
            scanBdProp.GreenBright = 0xFF;
            scanBdProp.BlueBright = 0xFF;
            scanBdProp.VRedBright = 0xFF;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = ScrDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            scanBdProp.LowAshCompensationTwo = 1;

            // The data direction is fixed here instead of being taken from param; the module pixel
            // size comes from the wizard.
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.RightToLeftByUp;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = PixRowsInMod;

            scanBdProp.BrightPriorityMode = PriorityMode.Dynamitic; //动态分配时分，芯片会将优先级默认设置在这个优先级
            scanBdProp.IsStarSwipPoint = false;
            // The scan type comes from param, except for shiftDirectionDouble drives, which are
            // forced to LEDB_SCAN on the next lines.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType;
            if (ScrDriveType == ScreenDriveType.shiftDirectionDouble)//双向扫描的Bug临时解决
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.LEDB_SCAN;
            }
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType;
            scanBdProp.StandardLedModuleProp.DecType = DecodeType;
            // Only this decode type gets its own line-blank voltage and start-scan values; every
            // other decode type keeps whatever values the object already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_1_TO_2424_158_138_6142CS)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.SerialDecodeRepeatTimes = EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = DataGroup;
            // The packed group order is expanded into DataGroupSequence by CustomTransform.
            uint iGroup = 0x76543210;
            CustomTransform.IntToDataGroupSequence(iGroup, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // The geometry is a one-module 128x128 placeholder.
            // FileAutoStepScanTypeScanBoardPropContent later recomputes Width, Height,
            // PhysicalDataGroupNum, TotalPointInTable, ShiftUnitNum and PointNumberPerDriver from
            // the real module counts.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 128;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.ModCascadeType = ModCascadeType;
            scanBdProp.DataGroupOutPutType = DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;
            // A Matrix drive starts with 32 logical data groups and any other drive with 8.
            // RealPhysicalGroupNum copies the choice, while the scan-type step recomputes
            // LogicalDataGroupNum.
            if (ScrDriveType == ScreenDriveType.Matrix)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 15;
            scanBdProp.GrayMode = GrayModeType.Common;
            scanBdProp.RefNumPerVs = 52;
            scanBdProp.BlankUnitNumPerScan = 21;
            scanBdProp.RowChangePoint = 1;
            scanBdProp.LineScanTime = 1;
            scanBdProp.ABCDRollOver = false;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_1_TO_2424_158_138_6142CS)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            // The timing defaults depend on their order. GCLKRate copies DclkUnitCycle, so it is
            // 7. MBI515xDhT later copies GCLKRate, so both end at 7 unless DclkUnitCycle changes
            // first.
            scanBdProp.GclkNumPerScan = 129;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 402;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 7;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 35;
            // After this, only the first sub-field part is non-zero (16), which matches what
            // SetAutoStepPointDistributeScanBoardDefaultParam writes again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every entry of RowsCtrlByDataGroup ends at 32, whatever length the array has.
            int nLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, nLength);
            for (int i = 0; i < nLength; ++i)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 32;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 149;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Calibration;
            // This is the default scan ABCD code. The 3138 decode type alone gets the alternative
            // packed code, and both are expanded by CustomTransform.IntToABCDCode.
            UInt64 iABCDCode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_1_TO_2424_158_138_3138)
            {
                iABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(iABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte iRGBCode = 0xE4;
            CustomTransform.ByteToRGBCode(iRGBCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A new array replaces any previous NewScanABCDCode and is filled with its own index
            // (0, 1, 2, …), so each scan line maps to itself.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;
            // Every index divisible by 5 gets 0x7ff and all others get 0. For example, indexes 0,
            // 5, 10 and 15 are set while 1–4 and 6–9 are cleared.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; ++i)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // All four channels share a no-correction threshold of 0 and an attenuation of 1883.
            UInt16 ch = 0;
            scanBdProp.RedNoCorrectionThreshold = ch;
            scanBdProp.GreenNoCorrectionThreshold = ch;
            scanBdProp.BlueNoCorrectionThreshold = ch;
            scanBdProp.VirRedNoCorrectionThreshold = ch;
            UInt16 iAttenuation = 1883;
            int[] point = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = iAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = iAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = iAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = iAttenuation;
            scanBdProp.CtrlEndPoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Resolution;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is filled with its own index so each group maps to itself, which
            // matches GroupSwapEnable being false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; ++i)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = SerialDotsNumPerColor;
            CustomTransform.ByteToRGBCode((byte)RGBCode.HighBlue1LowGreen3LowRed6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // For a non-Matrix drive the logical shift count copies ShiftUnitNum, so it must come
            // after ShiftUnitNum is set to 320 above. A Matrix drive uses 512 instead.
            if (ScrDriveType == ScreenDriveType.Matrix)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            //加dhstart
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            // MBI515xDhT was just copied from GCLKRate, which comes to 7 here. The next fields
            // reset options that belong to other chips.
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle0;
            scanBdProp.Mbi5166GrayEnhanced = false;//增强屏5231使用，此处清空标示
            scanBdProp.IsOpen5958Exchange = false;//新5231 IC型号使用, 在此复位，对其他芯片无影响
            scanBdProp.OperatingMode = ChipOperatingMode.NormalOperatingMode;//5958特有的属性
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Normal;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Blue;
            //红绿蓝驱动电流
           scanBdProp.RedSpeedType = DriverCurrentSpeedType.S1;
           scanBdProp.GreenSpeedType = DriverCurrentSpeedType.S1;
           scanBdProp.BlueSpeedType = DriverCurrentSpeedType.S1;
            //增加部分新属性
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            //MBI5264扩扩展属性打包
            scanBdProp.ChipPropey = GetChipExtendProperty();
            //由于GetChipExtendProperty函数是根据界面信息是能够生成对应的扩展对象，对5264RGBVExtendProperty类型的属性恢复默认值
            if (scanBdProp.ChipPropey is ChipMBI5264RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).M = 127;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).N = 6;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).Div = 1;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            // By now ChipPropey holds a new extend object from GetChipExtendProperty, so the type
            // check above always succeeds. M, N and Div are reset. ScanCount takes the numeric
            // ScanType, SubField takes 2 and GrayDepth takes 15. The method returns true for every
            // input.
            return true;
        }

        /// <summary>
        /// 将datagroup的显示的高度进行赋值
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Manual mode shows a 64-high page. Otherwise the page is 8 high, or 64 for a
            // shiftDirectionDouble drive; the starting 16 never survives. For example, automatic
            // mode with a Matrix drive gives 8.
            SmartSetRunMode SmartSetMode = param.SmartSetRunMode;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            showHigh = 16;

            if (SmartSetMode == SmartSetRunMode.Manual)
            {
                showHigh = 64;
                return true;
            }
            showHigh = 8;
            if (ScrDriveType == ScreenDriveType.shiftDirectionDouble)
            {
                showHigh = 64;
            }
            return true;
        }
        /// <summary>
        /// 将不规则DataGroup的显示高度进行赋值
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Same height rule as the data-group page: 64 in Manual mode or for
            // shiftDirectionDouble, otherwise 8.
            SmartSetRunMode SmartSetMode = param.SmartSetRunMode;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            showHigh = 16;
            if (SmartSetMode == SmartSetRunMode.Manual)
            {
                showHigh = 64;
                return true;
            }
            showHigh = 8;
            if (ScrDriveType == ScreenDriveType.shiftDirectionDouble)
            {
                showHigh = 64;
            }
            return true;
        }
        
        /// <summary>
        /// 将RGB的显示高度进行赋值
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Same height rule as the data-group page: 64 in Manual mode or for
            // shiftDirectionDouble, otherwise 8.
            SmartSetRunMode SmartSetMode = param.SmartSetRunMode;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            showHigh = 16;
            if (SmartSetMode == SmartSetRunMode.Manual)
            {
                showHigh = 64;
                return true;
            }
            showHigh = 8;
            if (ScrDriveType == ScreenDriveType.shiftDirectionDouble)
            {
                showHigh = 64;
            }
            return true;
        }
        /// <summary>
        /// 将扫描ABCD解码界面的高度进行赋值
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode SmartSetMode = param.SmartSetRunMode;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            // The scan-type page height is fixed at 1 whatever the mode or drive type.
            showHigh = 1;
            return true;
        }


        /// <summary>
        /// 验证扫描模式在扫描类型中是否有支持
        /// </summary>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            // Returns true only when param.ScanType has a numeric value from 1 to 64 that is also
            // defined in the ScanType enum. A value of 0, above 64, or not declared in the enum
            // returns false.
            ScanType ScanType = param.ScanType;
            List<ScanType> lstScanType = GetSupportScanType();
            if (true == lstScanType.Contains(ScanType))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 根据自动设置界面提供的数据，进行扫描信息对象的补分赋值
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The result depends on the module counts, data group, module pixel size, cascade
            // direction and SerialColorNum already on scanBdProp, so FillScanBdPropDefaultContent
            // and the earlier pages must have run first. ScanType is the numeric enum value.
            bool IsNornalModule = param.IsNornalModule;
            ChipMBI5264Info accessor = new ChipMBI5264Info();
                int ScanType = Convert.ToInt32(param.ScanType);
                int ChannelNumPerChip = accessor.ChannelNumPerChip;
                int DriverNumPerColor = param.DriverNumPerColor;

                // The pixel size is module count times module pixels, for example 2 columns of
                // 64-pixel modules give a Width of 128.
                scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
                scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // For a left or right cascade the data groups stack over ModuleRows; for any other
                // direction they stack over ModuleCols.
                if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left)
                {
                    scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
                }
                else
                {
                    scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
                }
                if (IsNornalModule)
                {
                    int modulePixelAmount = 0;
                    // For a regular module, each table holds the module's pixels divided by data
                    // groups times scan count. For example, 64x32 = 2048 pixels with DataGroup 2
                    // and scan 16 gives 2048/32 = 64. A zero DataGroup or scan value throws
                    // DivideByZeroException.
                    int dataGroupAmount = scanBdProp.StandardLedModuleProp.DataGroup * ScanType;
                    modulePixelAmount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = modulePixelAmount / dataGroupAmount;
                }
                else
                {
                    // For an irregular module, the table size is channels per chip times drivers
                    // per color. On a Matrix drive it is divided by SerialColorNum, and the zero
                    // check skips that division when SerialColorNum is 0. Both use integer
                    // division.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * DriverNumPerColor;

                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Matrix
                        && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * DriverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }

                }

                // The shift length is the table size times the module count along the cascade:
                // columns for a left or right cascade, rows otherwise.
                if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left)
                {
                    scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
                }
                else
                {
                    scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
                }

                // For a Matrix drive, LogicalShiftUnitNum keeps the per-color length. ShiftUnitNum
                // is then scaled by SerialColorNum, for example 64 × 3 colors = 192.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Matrix)
                {
                    scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                    scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            // PointNumberPerDriver ends equal to the final ShiftUnitNum, including the color
            // factor on Matrix drives. The logical group count is computed last, from the fully
            // updated object.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }
        /// <summary>
        /// 根据自动设置界面提供的数据，进行扫描信息对象的补分赋值，此处的内容在最后一步确定后调用，主要用于扩展寄存器的配置
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode SmartSetMode = param.SmartSetMode;
            Byte AddrExtend = param.AddrExtend;
            // Called after the last page; it overwrites the AddrExtend of 0 set by the defaults
            // with the wizard's value.
            scanBdProp.AddrExtend = AddrExtend;

            return true;
        }
        /// <summary>
        /// 获取默认的扫描信息对象
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The gray depth is forced to 15 with one independent sub-field before
            // ScanBdCap.UpdateParameters derives the unit counts from FieldRate. If the resulting
            // total units per sub-field does not exceed ShiftUnitNum (for example 300 ≤ 320),
            // RefNumPerVs drops to 30 and the capacity is recomputed at a field rate of 60. The
            // extend object's ScanCount, GrayDepth and SubField are then synced to these values.
            float FieldRate = param.FieldRate;
            scanBdProp.GrayDepth = 15;
            scanBdProp.SubFields = 1;
            scanBdProp.GrayMode = GrayModeType.Independent;
            scanBdProp.GrayRealize = GrayRealizeType.Resolution;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, FieldRate);
            int TotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int ShiftUnitNum = scanBdProp.ShiftUnitNum;
            if (!(TotalUnitNum > ShiftUnitNum))//行间时间大于零得想办法使之>=0
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                TotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            
            // MBI5264扩展部分
            if (scanBdProp.ChipPropey is ChipMBI5264RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
            }
            //第三步配置更能满足低灰查询的分解方式 修改生成空的OE表时，没有正确配置相关属性
            List<byte> subFieldNumPerRefFork;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldNumPerRefFork);

            // The light time is read after the last UpdateParameters call, so it matches whichever
            // field rate was used. The temporary OE table is written with the same gray settings.
            int LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;//重新获取消影时间
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);//自动设置时，OE文件用自动设置的文件覆盖最终的文件
            // The results are stored back; SubFields stays 1 and only the first sub-field part is
            // set to 16.
            scanBdProp.TotalUnitNum = TotalUnitNum;
            scanBdProp.LightTime = LightTime;
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            bool IsNornalModule = param.IsNornalModule;
            ChipMBI5264Info accessor = new ChipMBI5264Info();

            // Regular modules take the table size from param. Irregular ones use channels per chip
            // times drivers per color, with no SerialColorNum division here, unlike the Matrix
            // case in FileAutoStepScanTypeScanBoardPropContent.
            if (IsNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = accessor.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }
        public override bool FileAutoStepPointDistributeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only the gray depth is reset to 15; every other field keeps the value from earlier
            // steps.
            scanBdProp.GrayDepth = 15;
            return true;
        }
        /// <summary>
        /// 获取进入打点状态的特殊包
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds a single command: the address high 0x200 and low 0x104, one zero data byte,
            // and a 1000 ms delay. The method returns true for every call.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            RegisterAddress sendAddr = new RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = sendAddr,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1] { 0 },
            });
            return true;
        }

        #region 私有方法

        /// <summary>
        /// 将扫描波形类型的枚举值全部放到容器中去
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            // Tests the values 1 to 64 in ascending order with Enum.IsDefined, so the list is
            // sorted and rebuilt on every call. Enum.Parse of the number's string gives the same
            // enum value as a cast.
            List<int> intTemp = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                intTemp.Add(i);
            }
            List<ScanType> lstScanType = new List<ScanType>();

            foreach (var value in intTemp)
            {
                if (true == Enum.IsDefined(typeof(ScanType), value))
                {
                    lstScanType.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }
            return lstScanType;
        }
        /// <summary>
        /// 根据解码方式、扫描类型、等待打包时间
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Starts at 21. For a serial decode type, the library default blank time is used
            // instead, but never below 21; for example, a default of 15 becomes 21.
            int GCLKRate = 21;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                GCLKRate = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                GCLKRate = Math.Max(GCLKRate, 21);
            }
            return GCLKRate;
        }

        #endregion

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Every call builds a new object, so the caller replaces any extend property it held.
            // The four per-color sub-objects exist before SetChipRegisterDefaultValue runs, and
            // advanced mode is switched on afterwards.
            ChipMBI5264RGBVExtendProperty extendProperty = new ChipMBI5264RGBVExtendProperty();
            extendProperty.RedProperty = new ChipMBI5264ExtendProperty();
            extendProperty.GreenProperty = new ChipMBI5264ExtendProperty();
            extendProperty.BlueProperty = new ChipMBI5264ExtendProperty();
            extendProperty.VRedProperty = new ChipMBI5264ExtendProperty();
            extendProperty.SetChipRegisterDefaultValue();
            extendProperty.IsAdvancedMode = true;
            return extendProperty;
        }
    }
}
