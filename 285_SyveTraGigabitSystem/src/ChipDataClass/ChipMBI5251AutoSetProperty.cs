/*
 * Supplies the MBI5251 chip's answers to the auto-set wizard: the step order, default scan-board
 * settings, per-step page heights, supported scan types and a special packet sent on entering
 * point distribution. The class is exported through MEF as a ChipAutoSetFactoryBase, so callers
 * reach it through the base type rather than by name. Most methods take an AutoSetParam and a
 * ScanBoardProperty passed by ref and overwrite fields in place, so later steps build on what
 * FillScanBdPropDefaultContent wrote first. The chip extension object created there is kept in
 * step with scan type, subfields and gray depth by the later point-distribution step. Nearly every
 * method returns true unconditionally.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;//依赖Nova.LCT.GigabitSystem.Common.dll
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;

    /// <summary>
    /// 芯片5251自动设置属性类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipMBI5251AutoSetProperty : ChipAutoSetFactoryBase
    {

        /// <summary>
        /// Fixed true for this chip; no input affects it.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed minimum OE value of 22 reported for this chip.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        #region 属性定义
        /// <summary>
        /// Identifies this factory as the MBI5251 implementation.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.MBI5251;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ChipMBI5251AutoSetProperty()
        {
        }
        #endregion

        #region 设置下一个自动设置的流程
        /// <summary>
        /// 设置下一个流程
        /// </summary>
        /// <param name="curStep">当前流程</param>
        /// <param name="nextStep">下一个流程</param>
        /// <returns>是否设置成功</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Default for any step not matched below, so an unknown step, or ADVANCEDPARAM itself,
            // sends the wizard back to setting default parameters.
            nextStep = AutoSetStepType.AUTOSET_STEP_SETDEFAULTPARAM;
            // The chain runs NORMAL or point-table completion, then ISORDERLYGROUP, ISREVERSESG,
            // ISIRREGULARMODULE, ISMOREDECODECRC and finally ADVANCEDPARAM; the method returns
            // true for every input, including unmatched ones.
            switch (curStep)//（上一流程）
            {
                case AutoSetStepType.AUTOSET_STEP_NORMAL://正常流程
                    nextStep = AutoSetStepType.AUTOSET_STEP_ISORDERLYGROUP;//是否分组紊乱 
                    break;
                case AutoSetStepType.AUTOSET_STEP_SETSCANBOARDPROPOINTTABLEPARAM://譬点分布完成
                    nextStep = AutoSetStepType.AUTOSET_STEP_ISORDERLYGROUP;//是否分组紊乱
                    break;
                case AutoSetStepType.AUTOSET_STEP_ISORDERLYGROUP://是否分组紊乱
                    nextStep = AutoSetStepType.AUTOSET_STEP_ISREVERSESG;//是否反转SG
                    break;
                case AutoSetStepType.AUTOSET_STEP_ISREVERSESG://是否反转SG
                    nextStep = AutoSetStepType.AUTOSET_STEP_ISIRREGULARMODULE;//是否青天板
                    break;
                case AutoSetStepType.AUTOSET_STEP_ISIRREGULARMODULE://是否发送青天板设置
                    nextStep = AutoSetStepType.AUTOSET_STEP_ISMOREDECODECRC;//是否多解码CRC
                    break;
                case AutoSetStepType.AUTOSET_STEP_ISMOREDECODECRC://是否多解码CRC
                    nextStep = AutoSetStepType.AUTOSET_STEP_ADVANCEDPARAM;//必须写在最后
                    break;
            }
            return true;
        }
        #endregion
        #region 设置智能设置的工作模式
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // isChecked is ignored; the mode is always DM_GAMMA.
            return SmartSetRunMode.DM_GAMMA;
        }
        #endregion

        #region 设置扫描板属性默认值(自动设置第一步)
        /// <summary>
        /// 扫描板属性（控制器扫描板参数）默认值。
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param,ref ScanBoardProperty scanBdProp)
        {
            // Snapshots the parameters once; most are copied straight onto scanBdProp below, while
            // ScanType only feeds the blank-time calculation.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modPixCols = param.PixColsInMod;
            byte modPixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeDir = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutMode = param.DataGroupOutPutType;

            // Blank-line clearing and the gray-enhancement flags of other chip families are all
            // switched off for this chip.
            scanBdProp.IsOpenClearBlankLine = false;//消隐是否打开
            scanBdProp.Mbi5042GrayEnhanced = false;

            scanBdProp.My9262GrayEnhanced = false;

            //5151、5252、9258
            scanBdProp.MBI515xDeltaT = 0;


            //5252
            scanBdProp.IsStarSwipPoint = false;

            scanBdProp.GammaValue = 28;

            // All brightness channels start at their highest level of 255.
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;

            scanBdProp.Enable18BitModel = false;

            scanBdProp.DclkHighRatio = 50;//dclk占空比
            scanBdProp.LowAshCompensationOne5253 = 64;          //控制低级下MOS管附加电流大小
            scanBdProp.LowAshCompensationTwo5253 = 64;

            scanBdProp.LowAshCompensationOne = 64;          //控制低级下MOS管附加电流大小
            scanBdProp.LowAshCompensationTwo = 1;

            //RGB分解前时间，1个单位时间为1/2Dclk，固默认为1
            scanBdProp.TinyAfterglowMoment = 1;
            scanBdProp.StandardLedModuleProp.DataDirectType = 0;//数据方向为正



            // Module pixel size comes straight from the parameters;
            // FileAutoStepScanTypeScanBoardPropContent later multiplies it by the cascade counts
            // to get board width and height.
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixCols;

            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixRows;

            scanBdProp.BrightPriorityMode = PriorityMode.NoPriorityMode;//亮度优先级最高是255


            scanBdProp.IsStarSwipPoint = false;

            // The module scan type is fixed to SCAN_1_8 here regardless of param.ScanType; the
            // blank-time call further down still passes param.ScanType.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_1_8;//扫描类型

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;//OE正极性

            scanBdProp.StandardLedModuleProp.DecType = decodeType;



            // TS3001_74 decoders get their line-blank voltage and both start-scan times; other
            // decoders keep whatever the passed-in object already held for these fields.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_TS3001_74)//如果是TS3001_74
            {
                scanBdProp.LineBlankVoltage = 2;//RNone电压拉低为2.1v - 2.3v
                scanBdProp.StartScan1 = 15;//启动扫描时间模式1
                scanBdProp.StartScan2 = 31;//启动扫描时间模式2
            }


            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            uint dataGroupSequence = 0X76543210;
            // Unpacks the packed sequence constant into the DataGroupSequence array, which is
            // passed by ref so the helper writes into scanBdProp directly.
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);


            // Single-module defaults; the scan-type step recomputes Width, Height and
            // PhysicalDataGroupNum from these counts.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;

            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.ModCascadeType = modCascadeDir;

            scanBdProp.DataGroupOutPutType = dataGroupOutPutMode;

            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;

            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.IsReverseScanOutput = false;//扫描顺序反转

            // Default of 128 points per table; the scan-type step recomputes it from module size
            // or chip channels.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            //规则模组一个驱动驱动的点数
            //IC通道数
            scanBdProp.PointNumberPerDriver = 128;

            scanBdProp.IsIrRegular = false;

            scanBdProp.CommonIrCabinetMode = 0;//是否为标准青天板


            // LED drive gets 32 logical groups, any other drive type 8; RealPhysicalGroupNum then
            // mirrors whichever was chosen.
            if (screenDriveType == ScreenDriveType.LED)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }

            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;//物理组数

            scanBdProp.EnableDirectMode = false;//是否直通模式


            scanBdProp.IsDExtendMode = false;

            scanBdProp.Is24DataGroup = false;//是否24组控制

            scanBdProp.Is28DataGroup = false;//是否28组控制

            // Gray depth 14 and 2 subfields here are the same values the point-distribution step
            // writes again before generating the OE table.
            scanBdProp.GrayDepth = 14;//灰度等级

            scanBdProp.GrayMode = GrayModeType.AccurateGray;

            scanBdProp.RefNumPerVs = 37;
            // Goes through GetDefaultBlinkTime, which gives 25 for non-serial decoders and floors
            // serial-decode values at 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, enterRepeatTimes); //消隐时间
            scanBdProp.RowChangePoint = 3;//换行后等待点的个数
            scanBdProp.LineScanTime = 1;//换行后扫描时间,1单位时间为1/2Dclk
            scanBdProp.ABCDRollOver = false;//ABCD是否反转

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_TS3001_74)//如果是TS3001_74
            {
                scanBdProp.LineBlankVoltage = 2;//RNone电压拉低为2.1v - 2.3v
                scanBdProp.StartScan1 = 15;//启动扫描时间模式1
                scanBdProp.StartScan2 = 31;//启动扫描时间模式2
            }

            scanBdProp.GclkNumPerScan = 129;//每次扫描GCLK个数
            scanBdProp.LightTimeRatio = 100;//点亮时间占比
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 402;
            // Non-LED screens keep 320 shift and 402 total units; LED raises them to 768 and 776.
            // LogicalShiftUnitNum further down depends on which pair was set.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.LED)
            {
                scanBdProp.ShiftUnitNum = 768;
                scanBdProp.TotalUnitNum = 776;
            }


            scanBdProp.LightTime = 25000;

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 3; //默认没有使能点平均和自动分解数据,必须使能续流功能
            scanBdProp.EliminateMode = 0;
            // Overwrites the 1 written earlier, so 5 is the value this method leaves.
            scanBdProp.LineScanTime = 5;
            scanBdProp.EliminatePotential = 0;
            // Two decoder types change elimination: TGM31902406 sets mode 1, TGM3138A sets mode 1
            // with potential 12; all others keep mode 0 and potential 0.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_TGM31902406)
            {
                scanBdProp.EliminateMode = 1;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_TGM3138A)
            {
                scanBdProp.EliminatePotential = 12;
                scanBdProp.EliminateMode = 1;
            }


            scanBdProp.ShadowEliminationEnhancedEnable = false;//默认不使能游走
            scanBdProp.ShadowEliminationPotentialLevel = 5;//阴影消除电位等级
            //子场分配
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // Only the first sub-field slot is non-zero after the clear; the point-distribution
            // step writes 16 there again.
            scanBdProp.SubFieldPart[0] = 16;

            // Every entry of RowsCtrlByDataGroup ends at 32, whatever the array's length.
            int rowsCtrlByDataGroupLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCtrlByDataGroupLen);
            for (int i = 0; i < rowsCtrlByDataGroupLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 32;                         //每个数据强控制的行数
            }

            scanBdProp.TotalGclkUnitNumPerScan = 149;//扫描一次的GCLK时钟数（物理屏）
            //校正参数
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Local;
            UInt64 scanABCDCode = 0xFEDCBA9876543210;
            // Standard TLC5958 decoding gets a different 64-bit scan code; every other decoder
            // uses the default, and IntToABCDCode then writes the chosen code into the array by
            // ref.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_STANDARD_TLC5958)//译码模式为标准595时，扫描码在数据链（发送数据模式）中需要反转
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte rGBCode = 0xE4;
            CustomTransform.ByteToRGBCode(rGBCode, ref scanBdProp.StandardLedModuleProp.RGBCode);


            // Allocates a fresh array of MAX_SCAN_NEW entries and fills it with the identity
            // mapping, entry k holding k, replacing any array the object had.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int k = 0; k < MaxValue.MAX_SCAN_NEW; k++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[k] = (byte)k;
            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;

            scanBdProp.IsSymmetricalOutputMode = false;//是否使能对称输出

            // Entries at indices divisible by 5 get 2047, which is 2^11 minus 1, and all others 0;
            // for a 16-entry array that puts 2047 on the diagonal of a 4×4 matrix.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = (ushort)(Math.Pow(2, 11) - 1);
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            scanBdProp.RedNoCorrectionThreshold = 0;
            scanBdProp.GreenNoCorrectionThreshold = 0;
            scanBdProp.BlueNoCorrectionThreshold = 0;
            scanBdProp.VirRedNoCorrectionThreshold = 0;

            //超过阈值后衰减系数（1/1024）
            ushort attenuationValue = 1883;
            scanBdProp.RedNoCorrectionAttenuation = attenuationValue;
            scanBdProp.GreenNoCorrectionAttenuation = attenuationValue;
            scanBdProp.BlueNoCorrectionAttenuation = attenuationValue;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuationValue;

            scanBdProp.CtrlEndPoint = 24;

            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.WFGQ;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;

            scanBdProp.GroupSwapEnable = false;
            // Identity mapping where slot i holds i, with group swapping itself disabled just
            // above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }


            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);


            // LED uses 256 logical shift units; otherwise the value copies ShiftUnitNum, which is
            // 320 at this point because only the LED branch raised it.
            if (screenDriveType == ScreenDriveType.LED)
            {
                scanBdProp.LogicalShiftUnitNum = 256;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // Copies GCLKRate, so MBI515xDhT ends as 10.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;

            scanBdProp.CabinetRotateAngle = RotateAngle.RtNone; //机箱内角度
            scanBdProp.Mbi5166GrayEnhanced = false; //灰度增强

            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.AUTO;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Normal;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Max2700;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            // Attaches a new chip extension object; since GetChipExtendProperty always returns a
            // ChipMBI5251RGBVExtendProperty, the type test below passes.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // Copies the numeric value of SCAN_1_8, 2 subfields and gray depth 14 into the
            // extension so it matches the fields just set on scanBdProp.
            if (scanBdProp.ChipPropey is ChipMBI5251RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).SubFeild = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            return true;
        }
        #endregion


        #region 设置自动设置每一步的界面显示高度

        /// <summary>
        /// 设置分组步骤页面显示高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">需要显示的高度</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The parameters read here do not influence the result; the data-group page height is
            // always 8.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 8;
            return true;
        }

        /// <summary>
        /// 设置分组准确步骤页面显示高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">需要显示的高度</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Same fixed height of 8 as the data-group page.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 8;
            return true;
        }

        /// <summary>
        /// 设置色序步骤页面显示高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">需要显示的高度</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The colour-order page height is likewise always 8.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 8;
            return true;
        }
        /// <summary>
        ///设置扫描类型步骤页面显示高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">需要显示的高度</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type page alone uses height 1.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 判断是否支持当前扫描类型
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // True only when param.ScanType is among the defined ScanType values from 1 to 8 that
            // GetSupportScanType returns.
            ScanType scanType = param.ScanType;
            List<ScanType> scanTypeList = GetSupportScanType();

            if (scanTypeList.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 匹配文件后生存扫描板参数文件
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormaling = param.IsNornalModule;

            // A fresh info object supplies the channel count per chip used on the irregular-module
            // path.
            ChipMBI5251Info chipInfo = new ChipMBI5251Info();

            // Convert.ToInt32 yields the enum's underlying number, which serves as the scan count
            // in the normal-module formula.
            int scanTypeNum = Convert.ToInt32(param.ScanType);
            int chipIndex = chipInfo.ChannelNumPerChip; //芯片通道
            int driverNumPerColor = param.DriverNumPerColor;    //驱动个数



                // For example ModuleCols 2 and a module 64 pixels wide give Width 128; with the
                // default counts of 1 the board is exactly one module.
                scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;//宽高计算方式更改为集联XY的的扫描板宽高，所以必须拆分成两部分计算
                scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                //扫描板物理分组
                if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeY ||
                       scanBdProp.ModCascadeType == ModuleCascadeDiretion.YCascadeX)//因为是集联X扫描板的物理组数的计算公式是不一样的
                {
                    // Y-direction cascades multiply data groups by ModuleRows, other cascades by
                    // ModuleCols; DataGroup 8 with ModuleRows 2 under CascadeY gives 16.
                    scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
                }
                else
                {
                    scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
                }



                // Normal modules divide the pixel count by data groups times scan count: a 128×64
                // module has 8192 pixels, and 8 groups with a scan value of 8 give 8192 / 64 = 128
                // points. A zero group count or scan value makes Grap zero and the integer
                // division throws.
                if (isNormaling)
                {
                    int value = 0;
                    int Grap = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeNum;
                    value = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = value / Grap;
                }
                else
                {
                    // Irregular modules use channels per chip times drivers per colour, e.g. 16 ×
                    // 8 = 128; on LED screens with a non-zero SerialColorNum this is divided
                    // again, so 3 serial colours give 128 / 3 = 42 by integer division.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = chipIndex * driverNumPerColor;

                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.LED && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = chipIndex * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }

                // This test pairs the counts the other way round from the data-group one: Y
                // cascades multiply by ModuleCols, all others by ModuleRows.
                if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeY || scanBdProp.ModCascadeType == ModuleCascadeDiretion.YCascadeX))  //正常扫描板不用关心是Y级联还是x级联
                {
                    scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;//为兼容上面的判断，必须这样写数据
                }
                else
                {
                    scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
                }

                // On LED screens the per-colour count is kept as LogicalShiftUnitNum and the
                // physical ShiftUnitNum is scaled by SerialColorNum; e.g. 128 points with 3 serial
                // colours gives 384 shift units.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.LED)
                {
                    scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                    scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
                }

                // Replaces the value assigned on the LED path, so PointNumberPerDriver always ends
                // as TotalPointInTable.
                scanBdProp.PointNumberPerDriver = scanBdProp.StandardLedModuleProp.TotalPointInTable;
                // Computed last so the helper receives scanBdProp with the group, size and shift
                // values written above already in place.
                scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

                return true;
            }
            #endregion
        #region 扫描类型设置完成之后的内容
        /// <summary>
        /// 扫描类型设置完成后更新扫描板属性
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // AddrExtend is copied from the parameters unconditionally.
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // Serial decoders get the blank time recomputed from the module scan type and repeat
            // count; unlike GetDefaultBlinkTime no floor of 25 is applied here, and other decoders
            // keep their current value.
            if (CustomTransform.IsSerialDecode(decodeType))//串扫译码方式需更改默认消隐数
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        #endregion
        #region 智能匹配文件完成之后的内容
        /// <summary>
        /// 设置点分布步骤的扫描板默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float refreshRate = param.FieldRate;

            // Gray settings are set first so the UpdateParameters call below receives them on
            // scanBdProp.
            scanBdProp.GrayDepth = 14;
            scanBdProp.SubFields = 2;
            scanBdProp.GrayMode = GrayModeType.AccurateGray;
            scanBdProp.GrayRealize = GrayRealizeType.BothBuckle;// 译码器宽脉冲方案
            // UpdateParameters changes state on the shared ScanBdCap, and the
            // TotalUnitNumPerSubField and LightTimePerSubField reads below take whatever the most
            // recent call produced.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, refreshRate);
            int subFieldOccupyUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // When a sub-field fits within the shift units, e.g. 700 units against 768, the
            // refresh count drops to 30 and the capacity is recomputed at a fixed 60 instead of
            // param.FieldRate.
            if (subFieldOccupyUnitNum <= shiftUnitNum)//子场占时小于移位单元
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                subFieldOccupyUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            scanBdProp.GrayDepth = 14;

            // Keeps the chip extension's scan count, gray depth and subfield count matching the
            // values just set.
            if (scanBdProp.ChipPropey is ChipMBI5251RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).SubFeild = (byte)scanBdProp.SubFields;
            }

            //根据低灰档位算法重新计算子场数
            List<byte> subFieldNumPerRefNew;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
                scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields,
                out subFieldNumPerRefNew);
            // Read after any recalculation at 60, so it comes from the same UpdateParameters call
            // as subFieldOccupyUnitNum.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            //生成Table表
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);
            scanBdProp.TotalUnitNum = subFieldOccupyUnitNum;
            scanBdProp.LightTime = lightTimePerSubField;
            // SubFields and the first sub-field part are written again after the table is
            // produced, leaving 2 and 16.
            scanBdProp.SubFields = 2;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }
        /// <summary>
        /// 设置自动设置是点的个数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="TotalPointInTable">点的个数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the wizard's point count through unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 获取第文件文件夹中寄出的扫描板属性
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // No chip-specific changes at this step; scanBdProp is left as received.
            return true;
        }

        #endregion

        #region 获取特殊包进点分布时的扫描参数

        /// <summary>
        /// 获取进点分布时发送的特殊数据包
        /// </summary>
        /// <param name="scanParamList">扫描参数集合</param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();

            // The target register combines the GrappleSignal control byte as high address and
            // PDCSendCommand as low address.
            Common.RegisterAddress controAddr = new Common.RegisterAddress()
            {
                HightAddress = (ushort)ControlByteAddress.GrappleSignal,
                LowAddress = (ushort)ControlSubByteAddress.PDCSendCommand
            };

            // A single one-byte payload of 0, followed by the DELAY_TIME_1000 wait, is the only
            // packet in the list.
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = controAddr, DelayTimeMilllSecond = ConstValue.DELAY_TIME_1000, ScanParamDataBytes = new byte[1] 
            {  0 }
            });

            return true;
        }
        #endregion

        #region 私有函数

        private List<ScanType> GetSupportScanType()
        {
            // Candidate values 1 to 8 are filtered by Enum.IsDefined, so numbers with no ScanType
            // member are skipped; the list is rebuilt on every call.
            List<int> scanTypeList = new List<int>();
            for (int i = 1; i <= 8; i++)
            {
                scanTypeList.Add(i);
            }

            List<ScanType> supportScanTypeList = new List<ScanType>();
            foreach (int item in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    // Enum.Parse on the number's string gives the same member as a direct cast,
                    // since only defined values reach this line.
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return supportScanTypeList;

        }

        /// <summary>
        /// 扫别类型设置时用到。
        /// 串扫译码方式需更改默认消隐数
        /// </summary>
        /// <param name="decodeType">译码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">重复次数</param>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoders always get 25; serial decoders get the serial default but never
            // below 25, so 18 becomes 25 and 40 stays 40.
            int blinkDefaultValue = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkDefaultValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkDefaultValue = Math.Max(blinkDefaultValue, 25);
            }
            return blinkDefaultValue;
        }

        /// <summary>
        /// 获得扩展
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipMBI5251RGBVExtendProperty ex = new ChipMBI5251RGBVExtendProperty();


            // Each colour channel, including the virtual red, gets its own extension object before
            // SetChipRegisterDefaultValue runs.
            ex.RedProperty = new ChipMBI5251ExtendProperty();
            ex.GreenProperty = new ChipMBI5251ExtendProperty();
            ex.BlueProperty = new ChipMBI5251ExtendProperty();
            ex.VRedProperty = new ChipMBI5251ExtendProperty();
            ex.SetChipRegisterDefaultValue();
            // Set after SetChipRegisterDefaultValue, so advanced mode is on regardless of what the
            // defaults write.
            ex.IsAdvancedMode = true;

            return ex;
        }

        #endregion

    }
}
