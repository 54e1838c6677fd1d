/*
 * Supplies the SM16259 auto-setup defaults and is exported through MEF as a
 * ChipAutoSetFactoryBase. The caller walks the steps in the order given by GetNextStep and passes
 * the same ScanBoardProperty by ref into each fill method. FillScanBdPropDefaultContent must run
 * first: it seeds fixed timing, gray and color defaults, copies module geometry and drive settings
 * from AutoSetParam, and attaches a fresh per-color register property.
 * FileAutoStepScanTypeScanBoardPropContent derives size, data-group and shift counts from those
 * seeded fields. The point-distribution and end steps then set gray and blank values, write a
 * temporary OE table file and patch the attached per-color property.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;

    /// <summary>
    /// 芯片自动适应类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSM16259AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 实现基类虚属性
        /// <summary>
        /// 是否使用新的模组
        /// </summary>
        public override bool IsUseNewModule
        {
            // Fixed true for every configuration of this chip.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed at 22 for every board configuration; nothing in param changes it.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_SM16259;
            }
        }
        #endregion
        /// <summary>
        /// Maps each auto-set step to the next one: SelectTemplate → SetModuleConnectMode →
        /// SetDataGroupConfig → SetRGBConfig → SetScanMode → SetModuleNumbers → SetScreenArea.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep,out AutoSetStepType nextStep)
        {
            // Any step not listed in the switch falls through to this value, so SetScreenArea and
            // every other step lead to SetScanConfig.
            nextStep = AutoSetStepType.SetScanConfig;

            switch (curStep)
            {
                case AutoSetStepType.SelectTemplate:
                    nextStep = AutoSetStepType.SetModuleConnectMode;
                    break;
                case AutoSetStepType.SetModuleConnectMode:
                    nextStep = AutoSetStepType.SetDataGroupConfig;
                    break;
                case AutoSetStepType.SetDataGroupConfig:
                    nextStep = AutoSetStepType.SetRGBConfig;
                    break;
                case AutoSetStepType.SetRGBConfig:
                    nextStep = AutoSetStepType.SetScanMode;
                    break;
                case AutoSetStepType.SetScanMode:
                    nextStep = AutoSetStepType.SetModuleNumbers;
                    break;
                case AutoSetStepType.SetModuleNumbers:
                    nextStep = AutoSetStepType.SetScreenArea;
                    break;
                default:
                    break;
            }

            // Returns true for every input, so the result never signals an unmapped step.
            return true;
        }

        /// <summary>
        /// Ignores isChecked and yields SmartSetRunMode.Generic on every call.
        /// </summary>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return SmartSetRunMode.Generic;
        }

        /// <summary>
        /// 屏参某些默认值的填充
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // All of param is read into locals up front; the method only reads param and writes
            // every result into scanBdProp.
            byte param_SerialColorNum = param.SerialColorNum;                       //点数
            byte param_SerialDotsNumPerColor = param.SerialDotsNumPerColor;         //同相点数
            byte param_PixColsInMod = param.PixColsInMod;                           //模组的列数
            byte param_PixRowsInMod = param.PixRowsInMod;                           //模组的行数

            byte param_DataGroup = param.DataGroup;                                 //显示分组
            byte param_EnterRepeatTimes = param.EnterRepeatTimes;                   //级联重复行(交织比)

            int param_ScannerLoadColumn = param.ScannerLoadColumn;                 //箱体显示列数
            int param_ScannerLoadRow = param.ScannerLoadRow;                       //箱体显示行数

            bool param_IsGhostSignalNegation = param.IsGhostSignalNegation;         //true为开启延时原先为拖尾
            ScreenDriveType param_ScrDriveType = param.ScrDriveType;                //是否软直显
            ScanType param_ScanType = param.ScanType;                               //扫描类型
            OEPolarityType param_OEPolarityType = param.OEPolarityType;             //OE极性
            DecodeType param_DecodeType = param.DecodeType;                         //译码方式
            ModuleCascadeDiretion param_ModCascadeType = param.ModCascadeType;      //级联方式（单行或单列）
            DataGroupOutPutMode param_DataGroupOutPutType = param.DataGroupOutPutType; ////输出分组方式

            //初始化主控参数
            scanBdProp.IsOpenClearBlankLine = false;                                //是否开消隐线
            scanBdProp.Mbi5042GrayEnhanced = false;                                 //504X超级提升刷新率
            scanBdProp.My9262GrayEnhanced = false;                                  //926X超级提升刷新率
            scanBdProp.MBI515xDeltaT = 0;                                           //芯片是否开启降频程序
            scanBdProp.IsStarSwipPoint = false;                                      //是否是星扫
            scanBdProp.GammaValue = 28;                                             //Gamma值
            scanBdProp.Brightness = 255;                                            //亮度
            scanBdProp.RedBright = 255;                                             //红色亮度
            scanBdProp.GreenBright = 255;                                           //绿色亮度
            scanBdProp.BlueBright = 255;                                            //蓝色亮度
            scanBdProp.VRedBright = 255;                                            //VRed亮度

            //箱体相关
            scanBdProp.StandardLedModuleProp.ScreenDriveType = param_ScrDriveType;
            scanBdProp.DclkHighRatio = 50;                                            //数据时钟占空比
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftTopHorizontal;//数据方向

            scanBdProp.StandardLedModuleProp.ModulePixelCols = param_PixColsInMod;  //模组内列数：用来屏宽的计算
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param_PixRowsInMod;  //模组内行数：用来屏高的计算

            scanBdProp.StandardLedModuleProp.ScanType = param_ScanType;
            // NormalDrive replaces the scan type from param with Scan_32. Other drive types keep
            // the scan type from param, and FileEndAutoStepScanTypeScanBoardPropContent later
            // reads this stored value.
            if (param_ScrDriveType == ScreenDriveType.NormalDrive)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            }
            scanBdProp.StandardLedModuleProp.OEPolarity = param_OEPolarityType;
            scanBdProp.StandardLedModuleProp.DecType = param_DecodeType;

            //设置隐藏条及消隐为：1075.3新增
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode138Shift574Chip)
            {
                // Only Decode138Shift574Chip sets blank voltage and the four start-scan values;
                // with any other decoder these fields keep whatever scanBdProp already held.
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
                scanBdProp.StartScan3 = 47;
                scanBdProp.StartScan4 = 63;
            }

            scanBdProp.SerialDecodeRepeatTimes = param_EnterRepeatTimes;            //1072.4新增
            scanBdProp.StandardLedModuleProp.DataGroup = param_DataGroup;

            uint defalut = 0x76543210;
            // The fixed constant is expanded into the module's DataGroupSequence by
            // IntToDataGroupSequence; the target array is filled in place through ref.
            CustomTransform.IntToDataGroupSequence(defalut, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // FileAutoStepScanTypeScanBoardPropContent multiplies these counts by the module pixel
            // size, so they must be set here before that step runs.
            scanBdProp.ModuleCols = param.ScannerLoadColumn;  //箱体显示列数：箱体显示区除去框子内的
            scanBdProp.ModuleRows = param.ScannerLoadRow;     //箱体显示行数

            // Width and Height are replaced in the scan-type step by ModuleCols × ModulePixelCols
            // and ModuleRows × ModulePixelRows; e.g. 4 columns of 64-pixel modules gives Width
            // 256.
            scanBdProp.Width = 128;     //总宽
            scanBdProp.Height = 256;    //总高

            // Also recomputed in the scan-type step as DataGroup times the module row or column
            // count.
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = param_ModCascadeType;
            scanBdProp.DataGroupOutPutType = param_DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = param_IsGhostSignalNegation;         //true为开启延时原先为拖尾
            scanBdProp.IsCloseGhostSignal = false;                                    //关闭鬼影
            scanBdProp.IsReverseScanOutput = false;                                   //反向扫描输出

            // Both are overwritten in the scan-type step from module geometry or chip channel
            // count.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;

            // Serial drive uses 32 logical groups and any other drive uses 16; the scan-type step
            // replaces this with CustomTransform.RealDataGroupToLogical.
            if (param_ScrDriveType == ScreenDriveType.SerialDrive)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }

            scanBdProp.DriverFucntion = 3;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.MaxSubFildNoneRef1;
            scanBdProp.RefNumPerVs = 37;

            //二进制码管间隔时间 外观显示：消隐时间
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(param_DecodeType, param_ScanType, param_EnterRepeatTimes);
            scanBdProp.RowChangePoint = 0;
            //轮扫时间
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            //GCLK总时钟个数
            scanBdProp.GclkNumPerScan = 131;
            //缓冲周期
            scanBdProp.LightTimeRatio = 100;

            // Both branches give 384, so every drive type starts with the same ShiftUnitNum until
            // the scan-type step recomputes it.
            int shiftUnitNum = 384;
            if (param_ScrDriveType == ScreenDriveType.NormalDrive)
            {
                shiftUnitNum = 384;
            }

            scanBdProp.ShiftUnitNum = shiftUnitNum;                 //全局的点数寄存器时钟个数
            // TotalUnitNum and LightTime are later replaced from the scan-board capacity model in
            // SetAutoStepPointDistributeScanBoardDefaultParam.
            scanBdProp.TotalUnitNum = 392;                          //整屏点数动态分配时钟个数
            scanBdProp.LightTime = 25000;                           //亮灯时间
            scanBdProp.DclkUnitCycle = 10;                          //数据时钟周期
            scanBdProp.DclkPhase = 2;                               //数据时钟相位
            scanBdProp.DclkHigh = 5;                                //数据时钟高电平脉冲数

            scanBdProp.GCLKRate = 10;                               //GCLK时钟周期
            scanBdProp.GCLKPhase = 5;                               //GCLK时钟相位
            scanBdProp.GCLKDuty = 5;                                //GCLK时钟脉冲数
            scanBdProp.SubFields = 8;                               //参考场在一个场中的子场个数
            scanBdProp.DriverFucntion = 3;                          //连线驱动模式
            //缓冲子场功能(分段缓冲分段亮灯)
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            //扫描型连线数据
            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++) scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;

            scanBdProp.TotalGclkUnitNumPerScan = 147;

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.File;

            // Decode595MBI5168 gets its own ABCD constant; every other decoder uses the default
            // constant. IntToABCDCode expands the value into ScanABCDCode in place.
            ulong scanABCD = 0xfedc_ba98_7654_3210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode595MBI5168)
            {
                scanABCD = 0x7bde_7bde_7bde_7bde;
            }
            CustomTransform.IntToABCDCode(scanABCD, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // The byte constant is expanded into the module RGBCode array by ByteToRGBCode through
            // ref.
            byte rgbCode = 0xe4;                                        //RGB颜色
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array of MaxValue.MAX_SCAN_NEW entries replaces any existing one, and each
            // entry holds its own index, so entry 5 is 5.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            // This type test sees the ChipPropey present on entry, because the end of this method
            // replaces it. When that object is a current-gain chip, all four gains become 57;
            // otherwise the gains keep their previous values.
            if (scanBdProp.ChipPropey is ChipInterface.ICurrentGainChip)
            {
                ChipInterface.ICurrentGainChip currentInterface = scanBdProp.ChipPropey as ChipInterface.ICurrentGainChip;
                currentInterface.GetDefaultGain(out int globalMaxGain, out int RGBMaxGain, out float driverCurrentValue);
                scanBdProp.RedGain = 57;
                scanBdProp.GreenGain = 57;
                scanBdProp.BlueGain = 57;
                scanBdProp.VRedGain = 57;
            }

            scanBdProp.IsSymmetricalOutputMode = false;

            // Every index divisible by 5 gets 2047 and all others get 0; for a 16-entry matrix
            // stored row by row, that puts 2047 at 0, 5, 10 and 15, the diagonal.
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

            // All four no-correction thresholds share the single value 0.
            ushort redThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = redThreshold;
            scanBdProp.GreenNoCorrectionThreshold = redThreshold;
            scanBdProp.BlueNoCorrectionThreshold = redThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = redThreshold;

            // All four no-correction attenuations share 1883.
            ushort redHighCoef = 1883;
            int[] redAttenuationCoefTable = new int[4] { 0, 0, 0, 0 };
            scanBdProp.RedNoCorrectionAttenuation = redHighCoef;
            scanBdProp.GreenNoCorrectionAttenuation = redHighCoef;
            scanBdProp.BlueNoCorrectionAttenuation = redHighCoef;
            scanBdProp.VirRedNoCorrectionAttenuation = redHighCoef;

            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;                                 //底层灰度补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayLevel3;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;

            // Each GroupSwapInfo entry holds its own index. GroupSwapEnable is false above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = param_SerialColorNum;         //点数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param_SerialDotsNumPerColor; //同相点数
            // SerialRGBCode is filled from a fixed byte through the same ByteToRGBCode helper as
            // RGBCode.
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Serial drive uses 512. Other drives copy ShiftUnitNum, which is 384 at this point.
            // The scan-type step rewrites this field for serial drive.
            if (param_ScrDriveType == ScreenDriveType.SerialDrive)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // Copies GCLKRate, so it must follow the GCLKRate assignment above; it gets 10 here.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0;

            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.NotModify;
            scanBdProp.EliminateMode = 0;
            // Only DecodeChipWithShadowElimination turns the eliminate mode on (1); every other
            // decoder leaves it 0.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeChipWithShadowElimination)
            {
                scanBdProp.EliminateMode = 1;
            }

            scanBdProp.EliminatePotential = 0;

            scanBdProp.ShadowEliminationEnhancedEnable = false;
            scanBdProp.ShadowEliminationPotentialLevel = 5;

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.RisingTime0;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.RangeDefault;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.SpecialSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.SpecialSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.SpecialSpeed;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.FirstGclkScanAdjust = 3;

            scanBdProp.BadPointEn = 4;

            // Attaches a new per-color register property built by GetChipExtendProperty. The
            // point-distribution step casts ChipPropey back to ChipSM16259RGBVExtendProperty, so
            // this assignment must come before that step.
            scanBdProp.ChipPropey=GetChipExtendProperty();
           
            return true;
        }

        /// <summary>
        /// 自动适应步骤数据分组显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The three show-height methods below share one rule: ConVenient run mode gives 32;
            // otherwise NormalDrive gives 32 and any other drive gives 8.
            SmartSetRunMode param_SmartSetRunMode = param.SmartSetRunMode;          //11.13
            ScreenDriveType param_ScrDriveType = param.ScrDriveType;                //是否软直显

            // The starting 16 is overwritten on every path, so it never reaches the caller.
            showHigh = 16;
            if (param_SmartSetRunMode == SmartSetRunMode.ConVenient)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (param_ScrDriveType == ScreenDriveType.NormalDrive)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// Same rule as SetAutoStepDataGroupShowHigh for the irregular data-group step.
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode param_SmartSetRunMode = param.SmartSetRunMode;          //11.13
            ScreenDriveType param_ScrDriveType = param.ScrDriveType;                //是否软直显

            showHigh = 16;
            if (param_SmartSetRunMode == SmartSetRunMode.ConVenient)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (param_ScrDriveType == ScreenDriveType.NormalDrive)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// Same rule again for the RGB step.
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode param_SmartSetRunMode = param.SmartSetRunMode;          //11.13
            ScreenDriveType param_ScrDriveType = param.ScrDriveType;                //是否软直显

            showHigh = 16;
            if (param_SmartSetRunMode == SmartSetRunMode.ConVenient)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (param_ScrDriveType == ScreenDriveType.NormalDrive)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// Yields 1 whatever the run mode or drive type.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode param_SmartSetRunMode = param.SmartSetRunMode;          //11.13
            ScreenDriveType param_ScrDriveType = param.ScrDriveType;                //是否软直显
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持参数逻辑框里的扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // True only when the requested scan type is among the ScanType values that
            // GetSupportScanType finds in the range 1 to 32.
            ScanType paramScanType = param.ScanType;
            List<ScanType> scanLst = GetSupportScanType();
            if (scanLst.Contains(paramScanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据扫描类型填充屏体表面点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //传入扫描类型
            bool param_IsNornalModule = param.IsNornalModule;                   //true为常规模组
            // A new chip info object is built on each call; only its ChannelNumPerChip is read,
            // for irregular modules.
            ChipSM16259Info info = new ChipSM16259Info();                        //芯片信息
            // Convert.ToInt32 on the enum yields its underlying numeric value, which the
            // normal-module branch uses as the scan count.
            int paramScanTypeInt = Convert.ToInt32(param.ScanType);

            int decFbaByte = info.ChannelNumPerChip;                       //1005.8译码芯片可以带驱针的组数
            int param_DriverNumPerColor = param.DriverNumPerColor;

            // Uses ModuleCols/Rows and module pixel sizes seeded by FillScanBdPropDefaultContent.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //计算PhysicalDataGroupNum
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.SameRow) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.SameColumn))
            {
                // With SameRow or SameColumn cascading, groups scale with module rows: DataGroup 2
                // and 4 rows give 8. Any other cascade type scales with module columns instead.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (param_IsNornalModule)
            {
                int paramModPixelCols = 0;                            //每个驱动的点数
                // Normal modules split the module's pixels across data groups and scan lines; a
                // 64×32 module (2048 pixels), DataGroup 2 and scan value 16 gives 2048 / 32 = 64.
                // Integer division drops any remainder, and a zero DataGroup or scan value throws
                // DivideByZeroException.
                int paramTotalPointInTable = scanBdProp.StandardLedModuleProp.DataGroup * paramScanTypeInt;                  //此为实际的扫描类型
                paramModPixelCols = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = paramModPixelCols / paramTotalPointInTable;
            }
            else
            {
                // Irregular modules take chip channel count times drivers per color, the same
                // formula SetAutoStepPointDistributeTablePoint uses.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = decFbaByte * param_DriverNumPerColor;
            }

            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.SameRow) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.SameColumn))
            {
                // The cascade test picks the other axis from the group count: SameRow or
                // SameColumn multiplies by module columns, e.g. 64 points × 4 columns = 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive)
            {
                // Must read ShiftUnitNum before the next line multiplies it; PointNumberPerDriver
                // and LogicalShiftUnitNum keep the per-color count. Example: ShiftUnitNum 128
                // with SerialColorNum 3 gives 384, and the other two stay 128.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else
            {
                // Non-serial drives keep ShiftUnitNum unchanged and copy it as the per-driver
                // point count; LogicalShiftUnitNum keeps the value set in
                // FillScanBdPropDefaultContent.
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }
            // Replaces the 32/16 default with a value derived from the fields just computed, so it
            // must stay after them.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the address extension from param unchanged.
            SmartSetMode paramSmartSetMode = param.SmartSetMode;                      //51.188的
            byte paramAddrExtend = param.AddrExtend;

            scanBdProp.AddrExtend = paramAddrExtend;
            //二进制码消隐时间
            DecodeType paramDecodeType = scanBdProp.StandardLedModuleProp.DecType;
            // Serial decoders get the blank time recomputed from the stored scan type and repeat
            // times. Unlike GetDefaultBlinkTime, no 25-unit floor is applied here; other decoders
            // keep the earlier value.
            if (CustomTransform.IsSerialDecode(paramDecodeType))
            {
                //计算消隐时间 
                ScanType paramScanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(paramScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }


        /// <summary>
        /// 设置无ref扫描配置各个灰度区间点
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // Gray depth, gray mode, refs per field and gray realize mode are fixed values; the
            // capacity update below reads them from scanBdProp.
            byte grayDepth = 12;                                                            //白平衡15 逐点校正14
            GrayModeType grayMode = GrayModeType.MaxSubFildOneRef2;
            int refNumPerVs = 2;
            GrayRealizeType grayRealize = GrayRealizeType.Mode1;                                      //接口写死

            scanBdProp.GrayDepth = grayDepth;                                               //灰度等级
            scanBdProp.GrayMode = grayMode;                                                 //提升灰度级别模式
            scanBdProp.RefNumPerVs = refNumPerVs;                                           //每个刷新场中点灯ref的个数
            scanBdProp.GrayRealize = grayRealize;

            // Recomputes the capacity model from the board and the requested field rate;
            // TotalUnitNumPerSubField and LightTimePerSubField are read from it afterwards.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            //ref个数确定点分布表的情况
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int tempTotalUnitNum4 = scanBdProp.ShiftUnitNum;
            // When the per-sub-field unit count does not exceed ShiftUnitNum, refs rise to 30 and
            // capacity is recomputed at a fixed 60 field rate. For example, ShiftUnitNum 384 and a
            // count of 300 take this branch; a count of 500 does not.
            if (totalUnitNumPerSubField <= tempTotalUnitNum4)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            List<byte> subFieldNumber = new List<byte>();
            // Called with the gray settings just stored; the out list is created by the call.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
                            scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldNumber);

            // Read after any recompute above, so TotalUnitNum and LightTime reflect whichever
            // UpdateParameters call ran last. The OE table then goes to ConstValue.TEMP_OE_FILE,
            // built from the same gray fields.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            //保存为OE曲线文件
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery,
                                    scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;

            // Resets the sub-field count and first sub-field part to the defaults from
            // FillScanBdPropDefaultContent.
            scanBdProp.SubFields = 8;
            scanBdProp.SubFieldPart[0] = 16;

            // ChipPropey, when set, must be the ChipSM16259RGBVExtendProperty from
            // FillScanBdPropDefaultContent, since the as cast gives null for any other type. The
            // scan type's numeric value is truncated to a byte, and only red, green and blue are
            // updated; VRedProperty keeps its defaults.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).RedProperty.ScanTypeUshort = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).GreenProperty.ScanTypeUshort = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).BlueProperty.ScanTypeUshort = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).RedProperty.MultiplierGrade = MultiplierGrade.EightGrade;
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).GreenProperty.MultiplierGrade = MultiplierGrade.EightGrade;
                (scanBdProp.ChipPropey as ChipSM16259RGBVExtendProperty).BlueProperty.MultiplierGrade = MultiplierGrade.EightGrade;
            }
            return true;
        }

        /// <summary>
        /// Normal modules take the point count from param as given; irregular modules use chip
        /// channels times drivers per color.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool param_IsNornalModule = param.IsNornalModule;                               //true为常规模组
            ChipSM16259Info info = new ChipSM16259Info();                                          //芯片信息
            if (param_IsNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = info.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }
        #region private
        /// <summary>
        /// Tries every integer from 1 to 32 and keeps those that name a ScanType member; Enum.Parse
        /// on the number's text yields that member, and integers with no member are skipped.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> tempLst = new List<int>();
            for (int i = 0x01; i <= 0x20; i++)
            {
                tempLst.Add(i);
            }

            List<ScanType> retLst = new List<ScanType>();
            foreach (int item in tempLst)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    retLst.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return retLst;
        }
        /// <summary>
        /// Non-serial decoders always get 25. Serial decoders get the CustomTransform blank time,
        /// raised to 25 when it is lower.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int defaultBlinkTime = 25;
            //串行译码需要计算 消隐时间
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                //不低于25
                defaultBlinkTime = Math.Max(defaultBlinkTime, 25);
            }
            return defaultBlinkTime;
        }
        /// <summary>
        /// Builds four per-color register sets. Red and VRed get identical values. Green and Blue
        /// match in the first, second and fourth registers and in their compensation values, but
        /// differ in the third register and ShadowVoltageOne.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipSM16259RGBVExtendProperty extendPropery = new ChipSM16259RGBVExtendProperty();

            extendPropery.RedProperty = new ChipSM16259ExtendProperty();
            extendPropery.GreenProperty = new ChipSM16259ExtendProperty();
            extendPropery.BlueProperty = new ChipSM16259ExtendProperty();
            extendPropery.VRedProperty = new ChipSM16259ExtendProperty();

            // Raw register words are assigned as given, per color; nothing in this class computes
            // or reads them back.
            extendPropery.RedProperty.RegValueConfigFirst = 0xff39;
            extendPropery.GreenProperty.RegValueConfigFirst = 0xfff9;
            extendPropery.BlueProperty.RegValueConfigFirst = 0xfff9;
            extendPropery.VRedProperty.RegValueConfigFirst = 0xff39;

            extendPropery.RedProperty.RegValueConfigSecond = 0x000b;
            extendPropery.GreenProperty.RegValueConfigSecond = 0x100b;
            extendPropery.BlueProperty.RegValueConfigSecond = 0x100b;
            extendPropery.VRedProperty.RegValueConfigSecond = 0x000b;

            extendPropery.RedProperty.RegValueConfigThird = 0x6c00;
            extendPropery.GreenProperty.RegValueConfigThird = 0x7c00;
            extendPropery.BlueProperty.RegValueConfigThird = 0x5c00;
            extendPropery.VRedProperty.RegValueConfigThird = 0x6c00;

            extendPropery.RedProperty.RegValueConfigForth = 0x0000;
            extendPropery.GreenProperty.RegValueConfigForth = 0x0000;
            extendPropery.BlueProperty.RegValueConfigForth = 0x0000;
            extendPropery.VRedProperty.RegValueConfigForth = 0x0000;

            // Red and VRed leave both low-ash compensations at 0, while green and blue use 1 and
            // 3.
            extendPropery.RedProperty.LowAshCompensationTwo = 0;
            extendPropery.RedProperty.LowAshCompensationOne = 0;
            extendPropery.RedProperty.ShadowVoltageOne = 6;

            extendPropery.GreenProperty.LowAshCompensationTwo = 3;
            extendPropery.GreenProperty.LowAshCompensationOne = 1;
            extendPropery.GreenProperty.ShadowVoltageOne = 7;

            extendPropery.BlueProperty.LowAshCompensationTwo = 3;
            extendPropery.BlueProperty.LowAshCompensationOne = 1;
            extendPropery.BlueProperty.ShadowVoltageOne = 5;

            extendPropery.VRedProperty.LowAshCompensationTwo = 0;
            extendPropery.VRedProperty.LowAshCompensationOne = 0;
            extendPropery.VRedProperty.ShadowVoltageOne = 6;

            // Advanced mode is on for every property this method builds.
            extendPropery.IsAdvancedMode = true;

            return extendPropery;
        }
        #endregion

    }
}
