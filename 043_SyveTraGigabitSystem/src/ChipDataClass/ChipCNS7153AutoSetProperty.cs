/*
 * Supplies CNS7153-specific behaviour to the auto-set wizard and is exported through MEF under the
 * ChipAutoSetFactoryBase contract. FillScanBdPropDefaultContent fills a ScanBoardProperty with
 * fixed chip defaults plus a few values copied from the AutoSetParam. The other fill methods then
 * rewrite parts of that same object. FileAutoStepScanTypeScanBoardPropContent derives sizes and
 * point counts from it, SetAutoStepPointDistributeScanBoardDefaultParam picks sub-field timing and
 * writes the OE table file, and FileEndAutoStepScanTypeScanBoardPropContent re-derives blanking.
 * GetNextStep gives the order of the chip-related wizard steps.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7153芯片相关属性和方法工厂类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipCNS7153AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 芯片是否支持新需求   true  不支持  false  支持
        /// </summary>
        public override bool IsUseNewModule
        {
            // Returns true in every case; no chip state or parameter is consulted.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 根据芯片最小的非恒流OE值来修正行切换点
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed value of 22, independent of the configured scan type or refresh settings.
                return 22;
            }
        }

        /// <summary>
        ///  获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.CNS7153;
            }
        }

        /// <summary>
        /// CNS7153Propery构造函数
        /// </summary> 
        public ChipCNS7153AutoSetProperty()
        {

        }

        #region methodInterface
        /// <summary>
        /// 此方法只要用于自动设置固件中反灰下一步是什么
        /// </summary>
        /// <param name="curStep"> 当前步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>true--成功获取，false--下一步根芯片无关</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Finish is the fallback for any step not listed below, including PointDistribute and
            // Finish itself, and the method returns true on every path.
            nextStep = AutoSetStepType.Finish;
            switch (curStep)
            {
                // Traced chain: MinOE or OptionalFun → IrregularDataGroup → RGB → TableFormatType
                // → ScanType → PointDistribute → Finish.
                case AutoSetStepType.MinOE: //0,CNS7153芯片没有数据组输出方向
                    nextStep = AutoSetStepType.IrregularDataGroup;
                    break;
                case AutoSetStepType.OptionalFun: //11,可选功能
                    nextStep = AutoSetStepType.IrregularDataGroup;
                    break;
                case AutoSetStepType.IrregularDataGroup: //12,RGB调换
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB: //13,输出，更新率
                    nextStep = AutoSetStepType.TableFormatType;
                    break;
                case AutoSetStepType.TableFormatType: //14,表格格式
                    nextStep = AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType: //15,扫描类型
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置智能设置模式(join/split)
        /// </summary>
        /// <param name="isChecked">连接/分开模式</param>
        /// <returns>join/split</returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Checked maps to join mode and unchecked to split mode; nothing here depends on the
            // chip.
            return isChecked ? SmartSetRunMode.SmartSetJoin : SmartSetRunMode.SmartSetSplit;
        }

        /// <summary>
        /// 填充配置界面默认内容至ScanBoardProperty
        /// 通用体参数及需要隐藏的硬件特性不作变更，isGhostSignalNegation中采用恒流OE行切换输出
        /// </summary>
        /// <param name="param">配置界面下拉框内容</param>
        /// <param name="scanBdProp">需填充的ScanBoardProperty内容</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only some of these locals reach scanBdProp. The param's scan type and repeat count
            // feed the default blanking time, while the module's scan type and OE polarity below
            // are fixed to 32-scan and Normal whatever the param says.
            byte serColorNum = param.SerialColorNum;
            byte serDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modPixCols = param.PixColsInMod;
            byte modPixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte irRepNum = param.EnterRepeatTimes;
            int modCols = param.ScannerLoadColumn;
            int modRows = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            byte drvChipCntPerCol = (byte)param.DriverNumPerColor;
            ScreenDriveType screenDriverType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            // 不能从Param填充的信息
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = (byte)TheDCEvenLineCompentation.NegativeUnitTime;
            scanBdProp.MBI515xDhT = (byte)TheDCClearLineCompentation.Three;
            scanBdProp.MBI515xDhT = (byte)TheDCClearLineCompentation.ThirtyUnitTimes;
            // Defaults are full-scale brightness (255 per channel, virtual red included) and a
            // gamma value of 28; the gains are set separately below.
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriverType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixRows;
            // Fixed at 32-scan regardless of param.ScanType. The ABCD code loops and the chip
            // property at the end read this stored value, not the param.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType._32Scan;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            uint RealDGSequenceByte = 0x76543210;
            CustomTransform.IntToDataGroupSequence(RealDGSequenceByte, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = modCols;
            scanBdProp.ModuleRows = modRows;
            // Fixed at 128 x 256 here; FileAutoStepScanTypeScanBoardPropContent later recomputes
            // Width and Height as module count times module pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            // Also recomputed from DataGroup and module count by
            // FileAutoStepScanTypeScanBoardPropContent, as are TotalPointInTable, ShiftUnitNum,
            // PointNumberPerDriver and LogicalDataGroupNum below.
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.IrNotAllowed;
            scanBdProp.LogicalDataGroupNum = 16;
            // A fresh ChipCNS7153Info is built only to read its DriverFunction value.
            scanBdProp.DriverFucntion = (new ChipCNS7153Info()).DriverFunction;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.ReferenceMultiplicity;
            scanBdProp.RefNumPerVs = 32;
            // The default is 25 unless the decode type is serial. In that case the serial-decode
            // value is used, with 25 as a floor (see GetDefaultBlinkTime), computed from the
            // param's scan type and repeat count.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, irRepNum);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            // 138 equals what ChipCNS7153Caculator.GetGclkInfoByPartNumPerRef returns for the 8
            // sub-fields set below: 128 valid GCLKs plus 10.
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.TotalGclkUnitNumPerScan = 516;
            scanBdProp.ShiftUnitNum = 128;
            // HubN1 drive reports 512 logical shift units; every other drive type copies the 128
            // just assigned, so this line must follow the ShiftUnitNum assignment.
            scanBdProp.LogicalShiftUnitNum = (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.HubN1) ?
                512 : scanBdProp.ShiftUnitNum;
            scanBdProp.TotalUnitNum = 376;    // 克模1K时刷新率120Hz对应的sysclk数376
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;     // 软件设置的值比实际数值小1
            scanBdProp.GCLKRate = 10;     // 根据DCLK High 得出的GCLK Rate(never modify)
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            // 8 sub-fields with all 16 parts in the first slot. The array is cleared first so that
            // no entry from an earlier configuration survives in slots 1 and up.
            scanBdProp.SubFields = 8;
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16; // 克模为1时，都划分到一个field上

            // Every data group is given 16 rows; the loop covers the full array length, so every
            // cleared entry is overwritten.
            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }


            // For Advanced Configure
            scanBdProp.TotalGclkUnitNumPerScan = 147;

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.FromSystem;

            // OE-Driver配置码流部分
            ulong tempCode = 0xFEDCBA9876543210UL;
            // Barrel decoding replaces the default ABCD code with a repeating pattern; the choice
            // reads the DecType stored above, which came from param.DecodeType.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Barrel)
            {
                tempCode = 0x7BDE7BDE7BDE7BDEUL;
            }
            CustomTransform.IntToABCDCode(tempCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // 行选信号组合码
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Barrel) // Barrel32Scan
            {
                // Barrel decoding runs (int)ScanType / 4 passes of four writes each, repeating 14,
                // 13, 11, 7. For an integer value of 32 that is 8 passes filling entries 0–31;
                // with a value not divisible by 4, the last few entries are left untouched.
                for (int i = 0; i < ((int)scanBdProp.StandardLedModuleProp.ScanType) / 4; ++i)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Other decode types get the sequence 0, 1, 2 … up to (int)ScanType − 1.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; ++i)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            // RGB通道码流组合
            byte tempRgb = 228;
            CustomTransform.ByteToRGBCode(tempRgb, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // gain/bright
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                // This check runs before ChipPropey is replaced further down, so the default gain
                // comes from whatever chip property the object already carried. If that is null or
                // not an ICurrentGainChip, the four gains keep their existing values.
                ICurrentGainChip chipTemp = (scanBdProp.ChipPropey as ICurrentGainChip);
                int BrightMax;
                int GainDefault;
                float AdjustValue;
                chipTemp.GetDefaultGain(out BrightMax, out GainDefault, out AdjustValue);
                scanBdProp.RedGain = GainDefault;
                scanBdProp.GreenGain = GainDefault;
                scanBdProp.BlueGain = GainDefault;
                scanBdProp.VRedGain = GainDefault;
            }

            // 扩充码流部分
            scanBdProp.IsSymmetricalOutputMode = false;
            // Indices that are multiples of 5 get 2047 and all others get 0. For a 16-entry array
            // read as a 4 x 4 row-major matrix, those indices (0, 5, 10, 15) are the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if ((i % 5) == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // A zero threshold is applied to all four channels, virtual red included.
            ushort NoCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = NoCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = NoCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = NoCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = NoCorrectionThreshold;
            // Evaluates to 1883, and that one attenuation value goes to all four channels.
            ushort NoCorrectionAttenuation = 2023 - 140; // 2023-140

            scanBdProp.RedNoCorrectionAttenuation = NoCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = NoCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = NoCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = NoCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Disable;

            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;

            scanBdProp.GroupSwapEnable = false;
            // Each group maps to itself (entry i = i), matching GroupSwapEnable being off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            /**************** 罗列一般配置码流 ****************/
            // 解码结构
            scanBdProp.StandardLedModuleProp.SerialColorNum = serColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serDotsNumPerColor;
            // The serial RGB code is built from the fixed byte 6 by the same CustomTransform
            // routine used for RGBCode above.
            byte rgb = 6;
            CustomTransform.ByteToRGBCode(rgb, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.CabinetRotateAngle = RotateAngle.Angle270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.BlankScreenMode;   // 配置时设为黑屏模式

            //恒流驱动参数部分(CWU1500)
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.HighSpeed;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.HighRange;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;

            // 1st Scan部分
            scanBdProp.EnableEnhanceFirstScan = false;  // 不使能1st
            scanBdProp.FirstScanCompensation = 0;       // 点亮补偿等级
            scanBdProp.OtherScanCompenscation = 0;      // 点亮补偿等级

            //亮度偏移灰阶补偿寄存器3-7
            scanBdProp.IsOpenLowAshCompensation = false;      //使能位
            scanBdProp.LowAshCompensationOne = 0;       //亮度偏移灰阶补偿视觉阈值1
            scanBdProp.LowAshCompensationTwo = 0;      //亮度偏移灰阶补偿视觉阈值2
            // The chip property is replaced here, after the gain block has already read the
            // previous one. SetChipRegisterDefaultValue runs before the three assignments below,
            // so advanced mode, the stored scan type and SubFields (8) as bytes are what the
            // property holds when this method returns.
            scanBdProp.ChipPropey = new ChipCNS7153RGBVExtendProperty();

            (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).SetChipRegisterDefaultValue();
            (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).IsAdvancedMode = true;//高级给信息需要拨码
            (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;

            return true;
        }

        /// <summary>
        /// 获取芯片扩充码流参数
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Builds a standalone CNS7153 property set to 32-scan and advanced mode, without the
            // SetChipRegisterDefaultValue call that FillScanBdPropDefaultContent makes.
            ChipCNS7153RGBVExtendProperty chipPropey = new ChipCNS7153RGBVExtendProperty();

            chipPropey.ScanType = (byte)ScanType._32Scan;
            chipPropey.IsAdvancedMode = true;

            return chipPropey;
        }

        /// <summary>
        /// 高级设置默认值或者程序中认为修改数据组偏置
        /// </summary>  
        /// <param name="param">全部参数内容</param>
        /// <param name="showHigh">数据组偏置</param>
        /// <returns>true--上述功能都可做且均成功，false--函数异常</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed value with param ignored; the irregular and RGB steps return the same 32.
            showHigh = 32; // 规范手册要求DATA_GROUP_SHOW=32
            return true;
        }

        /// <summary>
        /// 高级设置默认值或者程序中认为修改数据组偏置
        /// </summary>  
        /// <param name="param">全部参数内容</param>
        /// <param name="showHigh">数据组偏置</param>
        /// <returns>true--上述功能都可做且均成功，false--函数异常</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32; // 规范手册要求DATA_GROUP_SHOW=32
            return true;
        }

        /// <summary>
        /// 高级设置默认值或者程序中认为修改数据组偏置
        /// </summary>  
        /// <param name="param">全部参数内容</param>
        /// <param name="showHigh">数据组偏置</param>
        /// <returns>true--上述功能都可做且均成功，false--函数异常</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32; // 规范手册要求DATA_GROUP_SHOW=32
            return true;
        }

        /// <summary>
        /// 高级设置默认值或者程序中认为修改数据组偏置
        /// </summary>  
        /// <param name="param">全部参数内容</param>
        /// <param name="showHigh">数据组偏置</param>
        /// <returns>true--上述功能都可做且均成功，false--函数异常</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step uses 1 instead of the 32 the other show-high methods return;
            // param is not consulted.
            showHigh = 1;
            return true;
        }

        /// <summary>
        ///  结合Param判断是否是CNS7153支持的有效扫描方式
        /// </summary>
        /// <param name="param">参数内容</param>
        /// <returns>true--成功，false--失败</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support depends only on ChipCNS7153Info's answer for the requested scan type; no
            // other param fields take part.
            ScanType scanType = param.ScanType;
            ChipCNS7153Info cns7153Info = new ChipCNS7153Info();
            return cns7153Info.IsSupportScanType(scanType);
        }

        /// <summary>
        /// 融合自动设置获取的Param中W/H相关参数刷新ScanBoardProperty W/H相关参数
        /// </summary>
        /// <param name="param">参数内容</param>
        /// <param name="scanBdProp">需刷新的ScanBoardProperty内容</param>
        /// <returns>true--成功，false--失败</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // Module counts, pixel sizes, DataGroup and cascade type are all read from scanBdProp,
            // so a fill such as FillScanBdPropDefaultContent must already have set them. From
            // param, only the module kind, scan type and driver count are used.
            bool isNormalModule = param.IsNornalModule;
            ChipCNS7153Info cns7153Info = new ChipCNS7153Info();
            int tmpScanType = Convert.ToInt32(param.ScanType);
            int chnNumPerChip = cns7153Info.ChannelNumPerChip;
            int drvChipCntPerCol = param.DriverNumPerColor;

            // For example, 4 module columns of 64 pixels give a Width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // 设定除DC2B多级串接外的每模组实际数据组数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.OneByTwoDC3_ToLeft ||
               scanBdProp.ModCascadeType == ModuleCascadeDiretion.OneByTwoDC3_ToRight)
            {
                // For the two DC3 one-by-two cascade types the count scales with ModuleRows; for
                // every other cascade it scales with ModuleCols. For example, DataGroup 2 with 3
                // module columns gives 6.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols; // 该设置并不代表实际有点亮数据的数据组
            }

            // 每sysclk点亮点数
            if (isNormalModule)
            {
                // Points per table = module pixels / (DataGroup × integer value of the scan type).
                // For example, a 64 x 32 module (2048 pixels) with DataGroup 2 and a scan value of
                // 16 gives 2048 / 32 = 64. Integer division drops any remainder, and a zero
                // DataGroup or scan value throws DivideByZeroException.
                int chipDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * tmpScanType;
                int pixelNumPerScan = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                    scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixelNumPerScan / chipDataGroup;
            }
            else
            {
                // Irregular modules use channels per chip times drivers per colour; for example,
                // 16 channels and 4 drivers give 64.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chnNumPerChip * drvChipCntPerCol;
            }

            // 每跳脉冲点亮灯点总数
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.OneByTwoDC3_ToLeft) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.OneByTwoDC3_ToRight))
            {
                // The multiplier is the module axis opposite to the one used for
                // PhysicalDataGroupNum: columns for the DC3 cascades, rows otherwise. For example,
                // 64 points and 2 module rows give 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // 修正数据
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Parallel)
            {
                // 并串转换
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                // This must follow the chained assignment above, which stores the unscaled count
                // in PointNumberPerDriver and LogicalShiftUnitNum. Only the physical shift count
                // is then multiplied by the serial colour count, for example 128 × 3 = 384.
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else
            {
                // Non-parallel drives update PointNumberPerDriver only; LogicalShiftUnitNum keeps
                // its earlier value, such as the 512 that FillScanBdPropDefaultContent sets for
                // HubN1.
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }

            // Receives the whole updated property object, so it runs after every assignment above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 考虑随着scantype变化引起的其他变化。放在自动设置的最后
        /// </summary>
        /// <param name="param">[in]参数内容</param>
        /// <param name="scanBdProp">[in-out]需刷新的ScanBoardProperty内容</param>
        /// <returns>true--成功，false--失败</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode setMode = param.SmartSetMode;
            byte addrExt = param.AddrExtend;
            // The param's address extension is copied unconditionally, replacing the 0 set during
            // the fill step.
            scanBdProp.AddrExtend = addrExt;

            // 是串行解码，且有繁盛变化时设置
            DecodeType tmpDcType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decode types get a new blanking time, recomputed from the stored scan
            // type and SerialDecodeRepeatTimes. Unlike GetDefaultBlinkTime, no floor of 25 is
            // applied here, and non-serial types keep their current BlankUnitNumPerScan.
            if (CustomTransform.IsSerialDecode(tmpDcType))
            {
                ScanType tmpScanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(tmpScanType,
                    scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 设置自动设置点拆分功能ScanBoardProperty点拆分相关参数默认值
        /// </summary>
        /// <param name="param">参数内容</param>
        /// <param name="scanBdProp">ScanBoardProperty内容</param>
        /// <returns>true--成功，false--失败</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // The param's field rate drives the first capacity calculation below.
            float FieldRate = param.FieldRate;

            // The first attempt uses 12-bit depth with RefNumPerVs 2; the block below falls back
            // to 1 if the result does not fit.
            scanBdProp.GrayDepth = (byte)GrayDepthType.Bit12;
            scanBdProp.GrayMode = GrayModeType.ReferenceMultiplicity;
            scanBdProp.RefNumPerVs = 2;

            scanBdProp.GrayRealize = GrayRealizeType.Linear;

            // 从两个field那边往低频进制高频的方向走
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, FieldRate);
            // UpdateParameters recalculates the ScanBdCap object held by param.ChipInfo, and
            // results are read back from its properties, so each read must follow its matching
            // update call.
            int minTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int ShiftUnitNum = scanBdProp.ShiftUnitNum;
            // 两个field放不下时
            if (minTotalUnitNum <= ShiftUnitNum)
            {
                // When the per-sub-field unit count is not larger than ShiftUnitNum (for example
                // 300 against 384), RefNumPerVs drops to 1 and capacity is recomputed at a fixed
                // 60 instead of the param's rate. The second result is used as is.
                scanBdProp.RefNumPerVs = 1;
                // 从一个field那边往高频进制低频的方向走
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);   // 一个field放不下时
                minTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // 文件参数计算或生成
            List<byte> refLst = null;
            // Both OE calls use the incoming SubFields value, before it is reset to 8 below; the
            // table is written to the fixed TEMP_OE_FILE path every time.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth,
                scanBdProp.GrayMode, scanBdProp.SubFields, out refLst);
            // Light time is read after any fallback update, so it matches minTotalUnitNum.
            int timePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize,
                                                scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);
            //参数刷新
            scanBdProp.TotalUnitNum = minTotalUnitNum;
            scanBdProp.LightTime = timePerSubField;
            // Sub-fields are forced back to 8 with all 16 parts in entry 0; only that entry is
            // written, so the others keep their previous contents.
            scanBdProp.SubFields = 8;
            scanBdProp.SubFieldPart[0] = 16;      // 克模为1时，都划分到一个field上

            // The chip property is refreshed only when it is a CNS7153 property, keeping its scan
            // type and SubField bytes in step with scanBdProp; any other property type is left
            // unchanged.
            if ((scanBdProp.ChipPropey != null) && (scanBdProp.ChipPropey is ChipCNS7153RGBVExtendProperty))
            {
                (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).ScanType =
                    (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipCNS7153RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
            }

            return true;
        }

        /// <summary>
        /// 点拆分分表时，根据自动设置条件，设置配置文件分表点数，只适用于分点
        /// </summary>
        /// <param name="param">[in]参数内容</param>
        /// <param name="TotalPointInTable">[out]配置文件分表点数</param>
        /// <returns>true--成功，false--失败</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Normal modules take the table point count straight from param. Other modules use
            // channels per chip × drivers per colour, the same formula as the irregular branch of
            // FileAutoStepScanTypeScanBoardPropContent.
            bool isNormalModule = param.IsNornalModule;
            ChipCNS7153Info cns7153Info = new ChipCNS7153Info();

            if (isNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = cns7153Info.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }
        #endregion

        #region private method

        /// <summary>
        /// 获得默认行消隐时间，得到的消隐时间应该取较大值，
        /// 对隐藏了ScanBoard属性的反序列化实际调用方法
        /// 注意：反序列化串行时，默认消隐和亮度偏移有依赖，两者之间相互修改
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">复制次数</param>
        /// <returns>默认行消隐时间</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 25 is both the non-serial default and the serial minimum: a serial value of 12
            // becomes 25, while 40 stays 40.
            int unitBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                unitBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                unitBlinkTime = Math.Max(unitBlinkTime, 25);
            }
            return unitBlinkTime;
        }
        #endregion
    }
}
