/*
 * Supplies the MBI5268 chip's behaviour for an automatic scan-board setup sequence, and is
 * exported through MEF as a ChipAutoSetFactoryBase. GetNextStep fixes the step order: Init,
 * DataGroup, ScanType, RGB, AnodeRepairVRGB, PointDistributeCoefficient, IrRegular, then Finish.
 * Each step hook edits one ScanBoardProperty passed by ref. FillScanBdPropDefaultContent seeds
 * that property with defaults and attaches a chip extension object. The scan-type hook then
 * recomputes size, group counts and table points from those values. The point-distribute hook
 * derives timing from the chip capacity object carried in AutoSetParam and writes a temporary OE
 * table file; the extension object's ScanCount, SubField and GrayDepth are re-copied there from
 * the board property.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;

    /// <summary>
    /// The MEF Export attribute publishes this class under the ChipAutoSetFactoryBase contract, so
    /// a composition container can discover it alongside other chip factories and pick it by its
    /// ChipType.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipMBI5268AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 属性

        /// <summary>
        /// 不同芯片系列间通常会不一样
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片支持的最小的OE数，该属性在修正OE为芯片支持的最小的OE数时会用到
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5268; }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 自动设置参数
        /// </summary>
        public ChipMBI5268AutoSetProperty()
            : base()
        {
        }

        #endregion 构造函数

        #region 公共虚方法

        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Finish is preset so that IrRegular, and any step not listed in the switch, fall
            // through with Finish as the next step.
            nextStep = AutoSetStepType.StepType_Finish;
            // Worked chain: starting from Init, repeated calls yield DataGroup, ScanType, RGB,
            // AnodeRepairVRGB, PointDistributeCoefficient, IrRegular and then Finish, which is
            // seven transitions in all.
            switch (curStep)
            {
                case AutoSetStepType.StepType_Init:
                    nextStep = AutoSetStepType.StepType_DataGroup;
                    break;
                case AutoSetStepType.StepType_DataGroup:
                    nextStep = AutoSetStepType.StepType_ScanType;
                    break;
                case AutoSetStepType.StepType_ScanType:
                    nextStep = AutoSetStepType.StepType_RGB;
                    break;
                case AutoSetStepType.StepType_RGB:
                    nextStep = AutoSetStepType.StepType_AnodeRepairVRGB;
                    break;
                case AutoSetStepType.StepType_AnodeRepairVRGB:
                    nextStep = AutoSetStepType.StepType_PointDistributeCoefficient;
                    break;
                case AutoSetStepType.StepType_PointDistributeCoefficient:
                    nextStep = AutoSetStepType.StepType_IrRegular;
                    break;
                case AutoSetStepType.StepType_IrRegular:
                    break;
                default:
                    break;
            }

            // The result is true for every input, so callers cannot use the return value to detect
            // an unknown step; only nextStep carries the outcome.
            return true;
        }

        /// <summary>
        /// 根据智能设置的情况，判断智能设置显示状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The isChecked argument is ignored, and the run mode returned is FileSmartSetMode in
            // every case.
            return SmartSetRunMode.FileSmartSetMode;
        }

        /// <summary>
        /// 根据模组类型填充扫描板属性默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 初始数据

            // 值为128时避免出现0:0:0屏数的异常现象
            byte serialColorNum = param.SerialColorNum;

            // 串行驱动每种颜色点数，值为128时避免出现0:0:0屏数的异常现象
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;

            // 模组单元的列数
            byte modPixelCols = param.PixColsInMod;

            // 模组单元的行数
            byte modPixelRows = param.PixRowsInMod;

            // 在串行驱动里，扫描方式一般会存储成串行驱动的扫面方式，但实际上是没有扫描方式
            // 这里的扫描方式总是赋值为等效扫描方式
            ScanType sacnType = param.ScanType;

            // 串行译码数据重填次数
            byte repeatTimes = param.DataGroup;

            // 输入锁止次数
            byte repeatTimesReload = param.EnterRepeatTimes;

            // 模组装载列数
            int modLoadColumns = param.ScannerLoadColumn;
            
            // 模组装载行数
            int modLoadRows = param.ScannerLoadRow;

            // 对虚像信号是否取反
            bool isGhostSignalNegation = param.IsGhostSignalNegation;

            // 获取扫描类型
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            
            // OE 的极性类型
            OEPolarityType curOEType = param.OEPolarityType;

            // 译码方式 
            DecodeType decodeType = param.DecodeType;

            // 区分模组是级连方式为列级连或者行级连
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;

            // 数据组输出方式
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;
            #endregion

            #region 提前设置的值

            // From here to the end, the method reads only the param values captured in the locals
            // above plus constants, and overwrites the board property field by field. The
            // scanBdProp object and its arrays (SubFieldPart, RowsCtrlByDataGroup, ColorMatrix,
            // GroupSwapInfo) must already exist, because Array.Clear and the indexers throw on a
            // null array.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;

            // 表示默认关闭，OEM专用的属性，后面未根据业务要求更改
            scanBdProp.My9262GrayEnhanced = false;

            // 断线检测
            scanBdProp.MBI515xDeltaT = 0;

            // 是否移星并点
            scanBdProp.IsStarSwipPoint = false;

            scanBdProp.GammaValue = 28;

            // 指定R G B VR BLC为255
            scanBdProp.Brightness = 255;
            // 255 is the largest byte value, so each colour channel starts at full brightness
            // along with the overall Brightness.
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            scanBdProp.LowAshCompensationTwo = 0x01; // 低灰拼接

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DataDirectTypeFromLeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixelRows;
            
            // 默认均匀性优先
            scanBdProp.BrightPriorityMode = PriorityMode.PriorityModeAuto;

            scanBdProp.IsStarSwipPoint = false;

            // 默认不采用固定点段扫描模式
            scanBdProp.StandardLedModuleProp.ScanType = (ScanType)0x80; // 无扫描

            scanBdProp.StandardLedModuleProp.OEPolarity = curOEType;

            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            // 六行串
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType_MBI_MULTI_SERIAL)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }

            scanBdProp.SerialDecodeRepeatTimes = repeatTimesReload;  // 输入锁止次数
            scanBdProp.StandardLedModuleProp.DataGroup = repeatTimes; // 数据组个数

            // The text is parsed as hexadecimal, giving the uint 0x76543210, which
            // IntToDataGroupSequence spreads into the module's DataGroupSequence array.
            uint v = UInt32.Parse("76543210",System.Globalization.NumberStyles.HexNumber);
            CustomTransform.IntToDataGroupSequence(v, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // One module in each direction means the scan-type hook, which multiplies these counts
            // by the module pixel size, starts from a single-module board.
            scanBdProp.ModuleCols = 1; // 默认为1个单元
            scanBdProp.ModuleRows = 1; // 默认为1个单元

            
            scanBdProp.Width = 128; // Default value 

            scanBdProp.Height = 128; // 默认值
            scanBdProp.PhysicalDataGroupNum = 2; // 物理机的数据组数目
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            scanBdProp.PointNumberPerDriver = 128;  // 每片芯片的点数

            // 跟不规则屏相关的参数
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CommonIrCabinetType_Normal;

            // Only the Serial_595_16Bit drive type gets 32 logical data groups; every other drive
            // type gets 8. RealPhysicalGroupNum then copies whichever value was chosen.
            if (scrDriveType == ScreenDriveType.Serial_595_16Bit)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8; // 逻辑上的数据组情况， 目前只有595解码方式跟芯片的具体实现数据组不一样
            }

            // The scan-type hook later replaces LogicalDataGroupNum through
            // RealDataGroupToLogical, but RealPhysicalGroupNum keeps this initial copy.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            // 单板属性
            scanBdProp.IsDExtendMode = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.Is24DataGroup = false;  
            scanBdProp.Is28DataGroup = false;  
            scanBdProp.GrayDepth = 13;            // 灰阶度
            scanBdProp.GrayMode = GrayModeType.FilterMode; // gray_mode
            scanBdProp.RefNumPerVs = 64;  // 每帧的刷新次数
            scanBdProp.BlankUnitNumPerScan = 25;  // 每次扫描的消隐单元
            scanBdProp.RowChangePoint = 1;        // 行切换点 +1
            scanBdProp.LineScanTime = 1;          // 行扫描次数 +1
            scanBdProp.ABCDRollOver = false;      // ABCD反转

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType_MBI_MULTI_SERIAL)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }

            // These timing defaults (GCLK count, shift units 320, total units 402, light time
            // 25000) are fixed starting values. SetAutoStepPointDistributeScanBoardDefaultParam
            // later overwrites TotalUnitNum and LightTime from the capacity calculation.
            scanBdProp.GclkNumPerScan = 129;      // 每次扫描的GCLK数目
            scanBdProp.LightTimeRatio = 100;      // 亮灭比
            scanBdProp.ShiftUnitNum = 320;// 每行的单元数

            scanBdProp.TotalUnitNum = 402;        // 理论单元总数
            scanBdProp.LightTime = 25000;         // 亮灯时间
            scanBdProp.DclkUnitCycle = 7;         // DCLK的周期
            scanBdProp.DclkPhase = 2;             // DCLK的相位
            scanBdProp.DclkHigh = 5;              // DCLK的占空比

            // GCLKRate takes the DCLK cycle of 7 set two lines above, so it must follow that
            // assignment. MBI515xDhT later copies GCLKRate and therefore also ends up at 7.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;//通常是DCLK_Period
            scanBdProp.GCLKPhase = 5;             // GCLK的相位
            scanBdProp.GCLKDuty = 5;              // GCLK的占空比
            scanBdProp.SubFields = 2;             // 子场数
            scanBdProp.DriverFucntion = 0x23;

            // 清空所有子场分配器
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);

            // 子场配置
            scanBdProp.SubFieldPart[0] = 16;

            // Every entry ends at 32. The clear that precedes the loop is overwritten in full,
            // since the loop runs over the same length.
            int groupMaxCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, groupMaxCount);
            for (int i = 0; i < groupMaxCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 32;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 46; // 行扫保证低灰过渡关系
            scanBdProp.IsEnableCalibration = false;  // 单板校正禁止
            scanBdProp.CoefSourceType = CoefficientSourceType.CoefficientSourceType_FlashCoe; // 系数来源

            // 扫描方式编码
            ulong scanCode = 0x3FFF1FFF0FFF07FF; 

            // Multi-serial decoding swaps the 64-bit scan code for a shorter value before the
            // single IntToABCDCode conversion below.
            if(scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType_MBI_MULTI_SERIAL)
            {
                scanCode = 0x7BDF6F7B;
            }
            CustomTransform.IntToABCDCode(scanCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // 新扫描方式设置
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];

            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            // 默认增益值
            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;

            // 色彩强化矩阵设置
            for (int k = 0; k < scanBdProp.ColorMatrix.Length; k++)
            {
                // Every fifth index gets 2047 and the rest get 0. For a 16-entry array this sets
                // indices 0, 5, 10 and 15, which are the diagonal of a 4-by-4 row-major matrix.
                if (k % 5 == 0)
                {
                    scanBdProp.ColorMatrix[k] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[k] = 0;
                }
            }

            // 默认关修正
            scanBdProp.CorrectionCutThreshold = 0x00;
            scanBdProp.RedCorrectionThreshold = 0x00;
            scanBdProp.GreenCorrectionThreshold = 0x00;
            scanBdProp.BlueCorrectionThreshold = 0x00;
            scanBdProp.VirRedCorrectionThreshold = 0x00;

            scanBdProp.NoCorrectionThreshold = 0x00;
            scanBdProp.RedNoCorrectionThreshold = 0x00;
            scanBdProp.GreenNoCorrectionThreshold = 0x00;
            scanBdProp.BlueNoCorrectionThreshold = 0x00;
            scanBdProp.VirRedNoCorrectionThreshold = 0x00;

            // The same attenuation value, 1883, is written to the total and to each of the four
            // colour channels. The noCorrectionAttenuations array is created but not referenced in
            // the rest of the method.
            ushort totalNoCorrectionAttenuation = 1883;
            int[] noCorrectionAttenuations = new int[4];
            scanBdProp.NoCorrectionAttenuation = totalNoCorrectionAttenuation;
            scanBdProp.RedNoCorrectionAttenuation = totalNoCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = totalNoCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = totalNoCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = totalNoCorrectionAttenuation;

            scanBdProp.CtrlEndPoint = 3;  // 控制点结束位置+1
            scanBdProp.LowGrayCompensation = 0;  // 低灰补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Normal; // 低灰查询模式
            scanBdProp.AddrExtend = 0;           // 扩展地址位

            scanBdProp.TwentyDataGroupEnable = false;

            // 默认硬件模压修正设置
            scanBdProp.IsUseCorrection = false;
            scanBdProp.IsSecondCorrection = false;


            // Data Group Swap默认设置
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is filled with 0, 1, 2 and so on, so each group maps to itself while
            // GroupSwapEnable is false. The byte counter would wrap to 0 after 255 if the array
            // held more than 256 entries.
            byte k1 = 0x00;
            for (int j = 0; j < scanBdProp.GroupSwapInfo.Length; j++)
            {
                scanBdProp.GroupSwapInfo[j] = k1++;
            }

            // 设置串行异型屏扫描信息
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Serial_595_16Bit gets a fixed 512 logical shift units. Other drive types copy
            // ShiftUnitNum, which must therefore already be set to 320 above.
            if (scrDriveType == ScreenDriveType.Serial_595_16Bit)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // This reads GCLKRate, which was set from DclkUnitCycle, so it depends on both earlier
            // assignments keeping their order.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;

            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate0degree;

            // 彻底屏蔽5166的高灰增强
            scanBdProp.Mbi5166GrayEnhanced = false;

            scanBdProp.IsOpen5958Exchange = false;

            // 工作模式
            scanBdProp.OperatingMode = ChipOperatingMode.OperatingModeMax;

            scanBdProp.RedConstCurrent = 6;
            scanBdProp.GreenConstCurrent = 6;
            scanBdProp.BlueConstCurrent = 6;
            scanBdProp.VirRedConstCurrent = 6;

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ChipCfgCurrentRisingTime00ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.ChipCfgCurrentRange30mA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DriverCurrentSpeed1;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DriverCurrentSpeed1;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DriverCurrentSpeed1;

            // 默认关闭增强模式
            scanBdProp.EnableEnhanceFirstScan = false;

            // 第一次扫描补偿时间
            scanBdProp.FirstScanCompensation = 0;

            // 非第一次扫描补偿时间
            scanBdProp.OtherScanCompenscation = 0;

            // 去坏点
            scanBdProp.BadPointEn = 0x04;
            // The extension object is created fresh on every call, so settings from an earlier
            // object are not carried over.
            scanBdProp.ChipPropey = this.GetChipExtendProperty();

            // 这里必须放在GetChipExtendProperty之后，该对象由GetChipExtendProperty创建
            ChipMBI5268RGBVExtendProperty chipMBI5268RGBVExtendProperty = scanBdProp.ChipPropey as ChipMBI5268RGBVExtendProperty;
            // The cast succeeds for the object GetChipExtendProperty returns, but the null check
            // keeps the block from running if ChipPropey holds another extension type.
            if (chipMBI5268RGBVExtendProperty != null)
            {
                chipMBI5268RGBVExtendProperty.M = 78; // 默认消隐单元数
                chipMBI5268RGBVExtendProperty.N = 6; // 默认扫描单元数
                chipMBI5268RGBVExtendProperty.Div = 1; // Gclk的分频次数
                // ScanCount receives 128 here, from the 0x80 scan type set earlier. SubField
                // receives 2 and GrayDepth receives 13 from the values assigned above.
                chipMBI5268RGBVExtendProperty.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipMBI5268RGBVExtendProperty.SubField = (byte)scanBdProp.SubFields;
                chipMBI5268RGBVExtendProperty.GrayDepth = scanBdProp.GrayDepth;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 根据智能设置模式设置分布点模式下数据组的最高threshold
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">高度</param>
        /// <returns>是否成功</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // Both early values are overwritten on every path. Smart mode returns 128 at once;
            // otherwise the result is 128 for the Normal drive type and 8 for any other drive
            // type.
            showHigh = 16;

            // 智能设置时，如果是点分布模式，扫描高度固定为小行128
            if (runMode == SmartSetRunMode.SmartSetMode)
            {
                showHigh = 128;
                return true;
            }

            showHigh = 8;

            // 出血版是点分布模式，不与智能相关
            if (scrDriveType == ScreenDriveType.Normal)
            {
                showHigh = 128;
            }

            return true;
        }

        /// <summary>
        /// 智能设置模式下设置分布点模式下不规则模组数据组的最高threshold
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">高度</param>
        /// <returns>是否成功</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // Same outcome as the data-group variant. SmartSetMode gives 128; outside it, the
            // Normal drive type gives 128 and every other drive type gives 8.
            showHigh = 16;

            // 智能设置时，如果是点分布模式，扫描高度固定为小行128
            if (runMode == SmartSetRunMode.SmartSetMode)
            {
                showHigh = 128;
                return true;
            }

            showHigh = 8;

            // 出血版是点分布模式，不与智能相关
            if (scrDriveType == ScreenDriveType.Normal)
            {
                showHigh = 128;
            }

            return true;
        }

        /// <summary>
        /// 根据智能设置模式设置分布点模式下RGB步骤时的threshold
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">高度</param>
        /// <returns>是否成功</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // Same rule as the data-group step. SmartSetMode yields 128; otherwise 128 for the
            // Normal drive type and 8 for all others.
            showHigh = 16;

            // 智能设置时，如果是点分布模式，扫描高度固定为小行128
            if (runMode == SmartSetRunMode.SmartSetMode)
            {
                showHigh = 128;
                return true;
            }

            showHigh = 8;

            // 出血版是点分布模式，不与智能相关
            if (scrDriveType == ScreenDriveType.Normal)
            {
                showHigh = 128;
            }

            return true;
        }

        /// <summary>
        /// 根据智能设置模式设置分布点模式下扫描方式时的threshold
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">高度</param>
        /// <returns>是否成功</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // The scan-type step always reports a height of 1, whatever the run mode or drive
            // type.
            showHigh = 1;

            return true;
        }

        /// <summary>
        /// 是否支持该种扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The supported list is rebuilt on each call. Any scan type whose numeric value falls
            // in 1 through 128 and is defined in the enum is accepted.
            List<ScanType> lstScanType = this.GetSupportScanType();
            if (lstScanType.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 当扫描类型步骤自动设置之前，修正单板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormal = param.IsNornalModule;

            // ChipMBI5268Info is created only to read ChannelNumPerChip, the channel count of one
            // chip, which the non-normal branch multiplies by the driver count per colour.
            ChipMBI5268Info dev = new ChipMBI5268Info();
            int scanNum = Convert.ToInt32(param.ScanType);
            int ChipNumber = dev.ChannelNumPerChip;
            int tablePoint = param.DriverNumPerColor;

            // 重新计算宽度和高度
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // For column or default cascade, groups stack by module rows (for example DataGroup 8
            // times 2 rows gives 16); for any other cascade direction they stack by module
            // columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeDirectionColumn
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeDirectionDefault)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // 扫描方式为非标方式
            if (isNormal == true)
            {
                // Points per table equal the pixels in one module divided by DataGroup times the
                // scan number. Example: 64 by 32 pixels is 2048, divided by 8 groups times 16
                // scans (128), gives 16. If either factor is zero the divisor is zero and the
                // division throws DivideByZeroException; results above 65535 are truncated by the
                // UInt16 cast.
                int colsInMod = 0;
                int groupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanNum;

                colsInMod = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(colsInMod / (uint)groupNum);
            }
            else
            {
                // Example: 16 channels times 8 drivers per colour gives 128 points. For
                // Serial_595_16Bit with a non-zero SerialColorNum, that is divided by the colour
                // count, so 3 colours give 42 after integer division; a colour count of 0 keeps
                // 128.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(ChipNumber * tablePoint);

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial_595_16Bit
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(ChipNumber * tablePoint / scanBdProp.StandardLedModuleProp.SerialColorNum);
                }
            }
            
            // MBI5268，不管是串行，还是异步均支持定点扫描，串行表点修正完成后，接着修正实际表点
            // 为适应驱动IC，必须是Color的整数倍
            // 实际表点情况，影响到驱动IC的每行单元数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeDirectionColumn
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeDirectionDefault)
            {
                // The row of shift units is the table points times the modules along the cascade.
                // With column or default cascade and 2 module columns, 16 points become 32.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
           
            // 595芯片的显示排布
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial_595_16Bit)
            {
                // For the 595 drive type the per-driver and logical counts keep the single-colour
                // value, and only ShiftUnitNum is then multiplied by SerialColorNum. For example,
                // 32 units with 3 colours leave 32 logical and 96 physical units. The order of
                // these two lines matters.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // 在解释异步属性中，头文件中对属性做的定义，跟实际情形有差别
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 当扫描类型自动修正完成后，修正单板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only AddrExtend is copied onto the board; the smart-set mode read here has no effect
            // on the result.
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtand = param.AddrExtend;

            // 对模组扫描属性表字段赋值
            scanBdProp.AddrExtend = addrExtand;
            return true;
        }

        /// <summary>
        /// 根据扫描方式自动设置分布点时，设置单板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 刷新率
            float refreshRate = param.FieldRate;
            // These gray settings are written before the first UpdateParameters call, which
            // receives the board property and so computes with them in place.
            scanBdProp.GrayDepth = 13;
            scanBdProp.SubFields = 2;
            scanBdProp.GrayMode = GrayModeType.FilterMode; // gray_mode
            scanBdProp.GrayRealize = GrayRealizeType.PassTheGather;

            // 点段参数配置
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, refreshRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // 最小消隐实现不了时，降低刷新次数
            if (totalUnitNumPerSubField > shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 50);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // This keeps the extension object's scan count, gray depth and subfield count in step
            // with the board values set above.
            ChipMBI5268RGBVExtendProperty chipMBI5268RGBVExtendProperty = scanBdProp.ChipPropey as ChipMBI5268RGBVExtendProperty;
            if (chipMBI5268RGBVExtendProperty != null)
            {
                chipMBI5268RGBVExtendProperty.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipMBI5268RGBVExtendProperty.GrayDepth = scanBdProp.GrayDepth;
                chipMBI5268RGBVExtendProperty.SubField = (byte)scanBdProp.SubFields;
            }

            // 修正subFieldNumPerRef
            List<byte> subFieldNumPerRef;
            // The resulting subFieldNumPerRef list is not used in the rest of the method.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldNumPerRef);

            // 修正OE文件
            OEFileCreator.SaveAsOETableFile(
                ConstValue.TEMP_OE_FILE,
                scanBdProp.GrayRealize,
                scanBdProp.LowGrayQuery,
                scanBdProp.GrayDepth,
                scanBdProp.GrayMode,
                scanBdProp.SubFields);

            // The ushort cast truncates totals above 65535 without raising an error.
            scanBdProp.TotalUnitNum = (ushort)totalUnitNumPerSubField;
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // The subfield count of 2 and the first subfield part of 16 are written again at the
            // end, so they hold on return whatever the capacity calls did to the board property.
            scanBdProp.SubFields = 2;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 根据模组类型确定模组FPGA的总点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool normalMode = param.IsNornalModule;
            // The table point count is copied straight from param; the normal-module flag read
            // above does not change the result.
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary>
        /// 在点分布设置之后修正单板属性
        /// 防止修正出来的GrayDepth对其他步骤有影响
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //与SetAutoStepPointDistributeScanBoardDefaultParam方法保持灰阶度一致
            scanBdProp.GrayDepth = 13;
            // The value 13 must match the gray depth set in
            // SetAutoStepPointDistributeScanBoardDefaultParam. Changing one without the other
            // leaves the steps with different gray depths.
            return true;
        }
        #endregion 公共虚方法

        /// <summary>
        /// 获取特殊情况而不能通过上一版本格式的控制卡文件直接转换回来的
        /// 参数设置指令集，比如刷新率变了
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds one command: high address 0x0200, low address 0x0104, a 1000
            // ms delay and a one-byte payload, which a new byte array initialises to 0.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress resetCmd = new RegisterAddress()
            {
                HightAddress = 0x0200, 
                LowAddress = 0x0104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = resetCmd, 
                DelayTimeMilllSecond = 1000, 
                ScanParamDataBytes = new byte[1]
            });
            return true;
        }

        #region 私有方法

        /// <summary>
        /// 5268支持大部分，干脆全部支持吧，没必要把58种都屏蔽了
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            List<int> lstScanType = new List<int>();
            // Candidate values run from 1 to 0x80 (128) inclusive. Value 0 is never tested, so a
            // scan type with numeric value 0 is never reported as supported.
            for (int i = 1; i <= 0x80; i++)
            {
                lstScanType.Add(i);
            }

            List<ScanType> lstRet = new List<ScanType>();
            foreach (int i in lstScanType)
            {
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    // Parsing the decimal string of i gives the same member as casting i, since
                    // IsDefined has already confirmed the value exists.
                    lstRet.Add((ScanType)Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }

            return lstRet;
        }

        /// <summary>
        /// 获取默认的消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types keep 25. For serial decoding the computed time is raised to
            // at least 25: a computed 18 becomes 25, while 40 stays 40.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);

                // 异行显示扫描保证如下关系：总消隐数>=25
                blankTime = Math.Max(blankTime, 25);
            }

            return blankTime;
        }

        /// <summary>
        /// 获取芯片的扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // The four per-colour objects (red, green, blue, virtual red) are assigned before
            // SetChipRegisterDefaultValue is called, and IsAdvancedMode is set last, after the
            // register defaults.
            ChipMBI5268RGBVExtendProperty chipExtendPropert = new ChipMBI5268RGBVExtendProperty();
            chipExtendPropert.RedProperty = new ChipMBI5268ExtendProperty();
            chipExtendPropert.GreenProperty = new ChipMBI5268ExtendProperty();
            chipExtendPropert.BlueProperty = new ChipMBI5268ExtendProperty();
            chipExtendPropert.VRedProperty = new ChipMBI5268ExtendProperty();
            chipExtendPropert.SetChipRegisterDefaultValue();
            chipExtendPropert.IsAdvancedMode = true;
            return chipExtendPropert;
        }

        #endregion 私有方法
    }
}
