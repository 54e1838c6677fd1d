/*
 * Supplies the DP3368 chip's answers to a step-by-step smart-setup process for LED scan boards,
 * exported through MEF as a ChipAutoSetFactoryBase. GetNextStep fixes the step order.
 * FillScanBdPropDefaultContent writes a full set of defaults into a ScanBoardProperty passed by
 * ref. Later step methods recompute the geometry-dependent fields (width, height, data groups,
 * table points, shift units, total units) on that same object, so the default fill must run first.
 * One special case has its own point count, repeated in two steps: Cs700 drive, three serial
 * colors, one dot per color and a matching ChannelEnableData[1] high nibble. Chip register
 * settings travel in a ChipDP3368RGBVExtendProperty held in the board's ChipPropey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
// (unused using of SyveTra.GigabitSystem.ChipDataClass.ChipAutoSetParamLimit dropped: no part holds that namespace)
// (unused using of SyveTra.GigabitSystem.ChipDataClass.ChipCommonDefinition dropped: no part holds that namespace)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3368
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipDP3368AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 虚函数
        /// <summary>
        /// 是否支持智能设置模块模组新规则（新规则：模块级联时屏驱动芯片为扫描板参数）
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 获取不处于OE极性表格索引
        /// </summary>
        /// <returns></returns>
        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        /// <returns></returns>
        public override ChipType ChipType => ChipType.CHIP_TYPE_DP3368;

        /// <summary>
        /// 默认构造函数初始化
        /// </summary>
        public ChipDP3368AutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// 智能设置参数：获取下一个步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not named in the switch, including Step_PointDistribute and Step_AutoEnd
            // itself, falls through to this value and ends the sequence.
            nextStep = AutoSetStepType.Step_AutoEnd;

            // Resulting chain: BaseInfo or PixelCodeInfo → ColorOrder → PointEx → Scan →
            // RowCtrlByDataGroup → PointDistribute → AutoEnd. Both entry steps join at ColorOrder.
            switch (curStep)
            {
                case AutoSetStepType.Step_BaseInfo:
                    nextStep = AutoSetStepType.Step_ColorOrder;
                    break;
                case AutoSetStepType.Step_PixelCodeInfo:
                    nextStep = AutoSetStepType.Step_ColorOrder;
                    break;
                case AutoSetStepType.Step_ColorOrder:
                    nextStep = AutoSetStepType.Step_PointEx;
                    break;
                case AutoSetStepType.Step_PointEx:
                    nextStep = AutoSetStepType.Step_Scan;
                    break;
                case AutoSetStepType.Step_Scan:
                    nextStep = AutoSetStepType.Step_RowCtrlByDataGroup;
                    break;
                case AutoSetStepType.Step_RowCtrlByDataGroup:
                    nextStep = AutoSetStepType.Step_PointDistribute;
                    break;
            }

            // The result is true for every input, so callers can only tell the sequence has ended
            // by nextStep being Step_AutoEnd.
            return true;
        }

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The mode is fixed and does not depend on isChecked.
            return SmartSetRunMode.Mode_Two;
        }

        /// <summary>
        /// 设置默认扫描板基本参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Everything below reads properties of param, so param must be non-null. The board is
            // filled in place through ref, and fields not assigned here keep whatever the caller's
            // object already held.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int cols = param.ScannerLoadColumn;
            int rows = param.ScannerLoadRow;
            bool isNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType chipScanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            // The cast to byte keeps only the low 8 bits, so a DriverNumPerColor above 255 wraps.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;
            // The gamma and brightness values here are starting points; no later step in this
            // class changes them.
            scanBdProp.GammaValue = 28;
            scanBdProp.MaxGammaValue = 4095;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.DclkHighRatio = 50;                        // 默认50%
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;                  // 模组内点版列
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;                   // 模组内点版行
            scanBdProp.StandardLedModuleProp.ScanType = chipScanType;                       // 扫描线性
            // This second assignment replaces the chip scan type, so the field ends as Scan1_64
            // whatever param.ScanType is. That stored value is what gets copied into the chip
            // extension property at the end of this method.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan1_64;                       // 扫描线性
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.EnableHigh;                       // OE极性
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Only WallWork decoding sets the blank voltage and the two start-scan lines. For
            // other decode types those fields keep their previous values.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.WallWork)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;            // 进入第一个串解码芯片重复次数
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;           // 数据组
            uint sequenceInt = 0x76543210;
            // The fixed packed sequence value and the DataGroupSequence array are handed by ref to
            // CustomTransform for conversion.
            CustomTransform.IntToDataGroupSequence(sequenceInt, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;                   // 屏上的模组列数
            scanBdProp.ModuleRows = param.ScannerLoadRow;                      // 屏上的模组行数
            // Width, Height and PhysicalDataGroupNum are placeholders.
            // FileAutoStepScanTypeScanBoardPropContent recomputes them from the module counts and
            // pixel sizes.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;                               // 物理数据组个数 = 128宽 * 1高 / 8
            scanBdProp.ModCascadeType = modCascadeType;                      // 模组级联类型
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;             // 数据组输出类型
            scanBdProp.IsGhostSignalNegation = isNegation;
            scanBdProp.IsCloseGhostSignal = false;                             // 鬼影
            scanBdProp.IsReverseScanOutput = false;                             // 扫描口映射
            scanBdProp.EnableDirectMode = false;                             // 直通模式
            // Both table-point fields are placeholders that the scan-type step replaces.
            // TotalPointInTable is derived from geometry there, and PointNumberPerDriver from the
            // shift unit count.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;                          // 表格点数 128
            scanBdProp.PointNumberPerDriver = 128;                          // 表格点数 128

            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.ClosedComIrMode;

            // This Cs700-based choice of 32 or 16 is only an initial value. The scan-type step
            // overwrites LogicalDataGroupNum through CustomTransform.RealDataGroupToLogical.
            if (scrDriveType == ScreenDriveType.Cs700)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.IsDExtendMode = false;	                            // D通道扩展模式 (串行计数)
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            //扫描参数
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Mode_1;

            // SetAutoStepPointDistributeScanBoardDefaultParam sets the same 32 refresh count again
            // before computing total units.
            scanBdProp.RefNumPerVs = 32;                                                      // 刷新率
            // The blank time uses param.ScanType (chipScanType), not the Scan1_64 stored on the
            // board above. A serial decode type therefore gets its blank time from the requested
            // scan type.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, chipScanType, enterRepeatTimes);             // 消隐uint
            scanBdProp.RowChangePoint = 3;                                                  // 切行
            scanBdProp.LineScanTime = 15;                                                 // 点显示时间
            scanBdProp.ABCDRollOver = false;                                              // ABCD 滚动

            // GclkNumPerScan is reasserted as 138 in the point-distribute step. There,
            // TotalUnitNum is replaced by the value from ScanBdCap.
            scanBdProp.GclkNumPerScan = 138;                                     // 单扫描GCLK
            scanBdProp.LightTimeRatio = 100;                                      // 时消隐比 = 点道时间 / 总时间 * 100 或 低电平时间 / GCLK * 100
            // ShiftUnitNum 512 is also what the non-Cs700 branch of LogicalShiftUnitNum copies
            // further down. The scan-type step recomputes it from table points and module count.
            scanBdProp.ShiftUnitNum = 512;                                      // 可见单元
            scanBdProp.TotalUnitNum = 520;                                   // GCLK
            scanBdProp.LightTime = 25000;                                      // 一行时间
            scanBdProp.DclkUnitCycle = 10;                                         // DCLK移位周期
            scanBdProp.DclkPhase = 2;                                         // DCLK移位相位
            scanBdProp.DclkHigh = 5;                                           // DCLK高电平宽度
            scanBdProp.GCLKRate = 10;                                         // GCLK移位周期
            scanBdProp.GCLKPhase = 5;                                         // GCLK移位相位
            scanBdProp.GCLKDuty = 5;                                         // GCLK占空控制

            scanBdProp.SubFields = 8;                      // 子场数
            scanBdProp.DriverFucntion = 35;
            // Array.Clear needs a non-null SubFieldPart, and the next line needs at least one
            // element. Only entry 0 ends non-zero.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // After clearing, the loop sets every entry to 16, so the final content does not
            // depend on the array's previous values.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);

            for (int i = 0; i < length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;	 // 数据组上下隔行
            }
            // This value is not recomputed by any step in this class.
            scanBdProp.TotalGclkUnitNumPerScan = 147;

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.SourceLocal;

            UInt64 scanDefaultCode = 0xFEDCBA9876543210;

            // DecBin decoding gets its own packed default code; every other decode type uses the
            // first value. Either value is then converted by CustomTransform into ScanABCDCode.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecBin)
            {
                scanDefaultCode = 0x7BDE7BDE7BDE7BDE;
            }

            CustomTransform.IntToABCDCode(scanDefaultCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte rgbCode = 0xE4; // 模组颜色顺序
            // The fixed color-order byte is converted by CustomTransform into the module's RGBCode
            // array.
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A fresh array replaces any existing one. Entry i holds i, an identity order; the
            // byte cast would wrap if MAX_SCAN_NEW exceeded 256.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            scanBdProp.RedGain = 255;
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;
            scanBdProp.IsSymmetricalOutputMode = false;

            // Every fifth index gets 2047 and the rest 0. For a row-major 4-by-4 matrix, those
            // indexes (0, 5, 10, 15) are the diagonal.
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

            // The same threshold and attenuation values are copied to all four color channels
            // below.
            ushort thresholdRGBValue = 0x00;
            ushort attenuationRGBValue = 0x75B;

            scanBdProp.RedNoCorrectionThreshold = thresholdRGBValue;              /// 红 无矫正阈值
            scanBdProp.GreenNoCorrectionThreshold = thresholdRGBValue;            /// 绿 无矫正阈值
            scanBdProp.BlueNoCorrectionThreshold = thresholdRGBValue;              /// 蓝 无矫正阈值
            scanBdProp.VirRedNoCorrectionThreshold = thresholdRGBValue;              /// 虚红 无矫正阈值

            scanBdProp.RedNoCorrectionAttenuation = attenuationRGBValue;           /// 红 无矫正衰减值
            scanBdProp.GreenNoCorrectionAttenuation = attenuationRGBValue;         /// 绿 无矫正衰减值
            scanBdProp.BlueNoCorrectionAttenuation = attenuationRGBValue;          /// 蓝 无矫正衰减值
            scanBdProp.VirRedNoCorrectionAttenuation = attenuationRGBValue;           /// 虚红 无矫正衰减值

            scanBdProp.CtrlEndPoint = 20;                  //// 计算控制终点值  
            scanBdProp.LowGrayCompensation = 0;                //// 低灰补偿
            scanBdProp.LowGrayQuery = 0;                //// 低灰补偿查询条件

            scanBdProp.AddrExtend = 0;                                            //扩展地址

            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Each GroupSwapInfo slot maps to its own index, and GroupSwapEnable is false just
            // above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; ++i)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;           // 串行解码颜色数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;        // 单个颜色的点数
            // The serial decode color order uses a separate fixed byte, converted into
            // SerialRGBCode.
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);    // 串行解码颜色顺序

            // At this point both branches give 512, since ShiftUnitNum was set to 512 above. For
            // non-Cs700 boards the value tracks ShiftUnitNum; for Cs700 the scan-type step later
            // sets it from the recomputed shift count.
            if (scrDriveType == ScreenDriveType.Cs700)                              // 带有扫描输出口映射功能
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = 8;                                                // MBI515x Dh宽度
            scanBdProp.MBI515xDeltaT = 12;                                               // MBI515x 消隐时间
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_270;            // 箱体旋转角度
            scanBdProp.Mbi5166GrayEnhanced = false;            // 5166灰度增强

            /////////串行解码芯片，芯片参数
            scanBdProp.IsOpen5958Exchange = false;             //是否开启5958数据交换
            // The enum is given the raw value 255 by cast. C# allows this whether or not
            // ChipOperatingMode names that value.
            scanBdProp.OperatingMode = (ChipOperatingMode)255;             // 芯片工作模式
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Mode_250;              //上升沿模式
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Mode_100;             //电流幅值
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Mode_2;                 //红通道速度类型
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Mode_2;                 //绿通道速度类型
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Mode_2;                 //蓝通道速度类型

            // 5958专属配置
            scanBdProp.EnableEnhanceFirstScan = false;                                            // 第一场是否增强补偿
            scanBdProp.FirstScanCompensation = 0;                                            // 第一场增强补偿
            scanBdProp.OtherScanCompenscation = 0;                                            // 其余场增强补偿
            scanBdProp.IsOpenLowAshCompensation = false;                                            // 是否开启超低灰补偿
            scanBdProp.LowAshCompensationOne = 0;                                            // MBI5958超低灰补偿值一
            scanBdProp.LowAshCompensationTwo = 0;                                             // MBI5958超低灰补偿值二

            //// 自校准DCLK被驱持续性默认为1
            scanBdProp.DrivedDclkModeContinuation = 1;

            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 14;
            scanBdProp.BadPointEn = 4;

            // 获取芯片拓展参数
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // GetChipExtendProperty always returns a ChipDP3368RGBVExtendProperty, so this cast
            // succeeds here; the null check only guards the pattern.
            ChipDP3368RGBVExtendProperty chipExtendProp = scanBdProp.ChipPropey as ChipDP3368RGBVExtendProperty;
            if (chipExtendProp != null)
            {
                // ScanType is taken from the board, which holds Scan1_64 at this point, and is
                // stored as the enum's integer value cut to a byte. RefNumPerVs is 32, so
                // DisplayRefreshRate becomes 32.
                chipExtendProp.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipExtendProp.DisplayRefreshRate = (byte)scanBdProp.RefNumPerVs;
            }

            return true;
        }

        #region [智能设置-构建消影描述字]
        /// <summary>
        /// 设置DataGroup编码内容
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // param must be non-null because its properties are read, but showHigh is fixed at 64
            // regardless of mode or drive type.
            SmartSetRunMode smartsetMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置DataGroup编码内容
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // As with the regular data-group step, showHigh is always 64 for this chip.
            SmartSetRunMode smartsetMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置色序内容
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Color order content also gets a fixed showHigh of 64.
            SmartSetRunMode smartsetMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置扫描内容
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartsetMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            // The scan-type step uses 1, unlike the 64 of the data-group and color-order steps.
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 判断是否支持该扫描类型
        /// </summary>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The scan type is checked against the list GetSupportScanType rebuilds on each call.
            // Any defined ScanType whose integer value lies from 1 up to Scan1_64's value passes;
            // 0 or larger values fail.
            ScanType chipScanType = param.ScanType;

            List<ScanType> supportScanTypeList = GetSupportScanType();
            if (supportScanTypeList.Contains(chipScanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 填写扫描类型内容
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // ChannelNumPerChip comes from a fresh ChipDP3368Info on each call. The scan number is
            // the integer value of param.ScanType, which the normal-module branch divides by.
            bool isNormalModule = param.IsNornalModule;
            ChipDP3368Info chipInfo = new ChipDP3368Info();
            int scanNum = Convert.ToInt32(param.ScanType);
            int chipChannelNumPerChip = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            #region [刷新数据确认]
            // ModuleCols, ModuleRows and ModulePixelCols/Rows come from
            // FillScanBdPropDefaultContent, so that must have run. For example, 4 module columns
            // of 128 pixels give a width of 512. The physical data group count then multiplies
            // DataGroup by ModuleRows for HorTop/HorDown cascades and by ModuleCols for any other
            // direction: DataGroup 16 with 3 rows gives 48.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;	// 屏宽---模组列数 * 模组内点版列
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;	// 屏高---模组行数 * 模组内点版行

            // 模组级联下屏物理数据组和模组内部数据组的关系不同
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.HorTop) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.HorDown))
            {
                // 横向
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                // 纵向
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            #endregion

            #region 点数设置确认(根据扫描类型计算芯片中一个子场的表格总点数)
            // Normal modules divide the module's pixels among data groups and scan lines. Example:
            // 128 × 64 = 8192 pixels, DataGroup 16, scan value 32 → 8192 / 512 = 16 points. A
            // DataGroup or scan value of zero makes the division throw.
            if (isNormalModule)
            {	// 常规模组
                int dotNum = 0;
                int dataGroupScan = scanBdProp.StandardLedModuleProp.DataGroup * scanNum;

                // 计算子场的表格总点数
                dotNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                scanBdProp.StandardLedModuleProp.TotalPointInTable = dotNum / dataGroupScan;
            }
            else
            {
                // 串行解码只需要设置两组值
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNumPerChip * driverNumPerColor;//上面是Light
                // Serial decoding starts from channels per chip times drivers per color. For Cs700
                // with a non-zero color count, that total is split across serial colors with
                // integer division. For example, 96 channels over 3 colors gives 32, and 100 over
                // 3 gives 33.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Cs700
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum; //for light
                    
                    int perScanPointNumber = 0;
                    // The special case needs three serial colors, one dot per color, and
                    // ChannelEnableData[1] with high nibble 0101 (low nibble ignored). Only then
                    // is the count replaced by a per-scan figure.
                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Cs700
                        && scanBdProp.StandardLedModuleProp.SerialColorNum == 3 // RGB 串行解码
                        && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1  // 解码点数为3
                        && (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50) // 0001 0101 均为有效通路
                    {
                        // FillScanBdPropDefaultContent sets LeftToRight, so pixel columns are used
                        // unless another step changed the direction.
                        if (scanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.LeftToRight)
                        {
                            perScanPointNumber = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                        }
                        else
                        {
                            perScanPointNumber = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                        }

                        // Example: 64 columns with OneScanLightNum 2 gives 128 table points.
                        perScanPointNumber *= param.OneScanLightNum;

                        scanBdProp.StandardLedModuleProp.TotalPointInTable = perScanPointNumber; 
                    }
                }
            }
            #endregion

            #region 计算子场的点数
            // Shift units are table points times the modules chained in the cascade direction.
            // Horizontal cascades use ModuleCols, all others ModuleRows; 16 points across 4
            // columns give 64.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.HorTop) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.HorDown))
            {
                // 横向
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                // 纵向
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // PointNumberPerDriver takes the shift count before any Cs700 adjustment.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // DP3368特殊处理
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Cs700)
            {
                // The chained assignment saves the per-color count in both PointNumberPerDriver
                // and LogicalShiftUnitNum before ShiftUnitNum is scaled. Reversing these lines
                // would store the multiplied value. Example: 64 with 3 serial colors leaves 64
                // logical and 192 shifted units.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;

                // This is the same special case as the table-point block, minus the drive check
                // already made by the enclosing if. It discards the scaled value in favor of
                // channels per chip times drivers per color.
                if (scanBdProp.StandardLedModuleProp.SerialColorNum == 3
                    && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1
                    && (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50) // 0001 0101 均为有效通路
                {
                    scanBdProp.ShiftUnitNum = chipChannelNumPerChip * driverNumPerColor;
                }
            }
            #endregion

            // 逻辑数据组与物理数据组的换算
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            // LogicalDataGroupNum was just recomputed by CustomTransform from the updated board,
            // replacing the 16/32 default. The method always reports true.
            return true;
        }

        /// <summary>
        /// 填写扫描类型内容：解码参数
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode setMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            // AddrExtend is stored before the base call, so SetDecodeParams receives the board
            // with the requested address extension already set.
            scanBdProp.AddrExtend = addrExtend;

            base.SetDecodeParams(ref scanBdProp);

            return true;
        }
        #endregion

        #region [智能设置-构建枚举内容]
        /// <summary>
        /// 根据走点类型设置枚举内容
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The gray, refresh, GCLK and subfield values match the defaults and are reasserted so
            // ScanBdCap works from known inputs.
            float fieldRate = param.FieldRate;

            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Mode_1;
            scanBdProp.RefNumPerVs = 32;
            scanBdProp.GrayRealize = GrayRealizeType.NewMethod;
            scanBdProp.GclkNumPerScan = 138;        ////// 单场GCLK
            scanBdProp.SubFields = 8;

            // UpdateParameters computes into param.ChipInfo.ScanBdCap, shared state that is read
            // back right after. The board's ShiftUnitNum from the scan-type step must already be
            // final.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);   // 单场GCLK * 子场数
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int realShiftUnitNumPerScan = scanBdProp.ShiftUnitNum;	///DCLK

            // 判断刷新率是否合理
            if (totalUnitNumPerSubField <= realShiftUnitNumPerScan)
            {
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);  // 不合理时按60场频重新计算
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // 获取芯片拓展参数
            ChipDP3368RGBVExtendProperty chipExtendProp = scanBdProp.ChipPropey as ChipDP3368RGBVExtendProperty;
            // ChipPropey is set by FillScanBdPropDefaultContent. If it was replaced by another
            // type or cleared, the extension update is skipped.
            if (chipExtendProp != null)
            {
                chipExtendProp.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipExtendProp.DisplayRefreshRate = (byte)((scanBdProp.RefNumPerVs > 256) ? 256 : scanBdProp.RefNumPerVs);
            }

            // TotalUnitNum replaces the default 520 with the ScanBdCap result. SubFieldPart[0] is
            // reset to 16, so SubFieldPart must still have an element.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 填写走点类型内容
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The special-case test repeats the scan-type step's condition. It recomputes
            // ShiftUnitNum from the chip's channel count; boards outside the case are left
            // unchanged.
            ChipDP3368Info chipInfo = new ChipDP3368Info();
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Cs700
                && scanBdProp.StandardLedModuleProp.SerialColorNum == 3
                && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1
                && (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50) // 0001 0101 均为有效通路
            {
                scanBdProp.ShiftUnitNum = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

        /// <summary>
        /// 设置走点类型中表格总点数
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;
            // The table point total is taken straight from param; the chip adds no adjustment.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        /// <summary>
        /// 获取特殊的封装指令——进走点表
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The returned list always holds one command: a write to the given high/low register
            // address with a 1000 ms delay. Its one-byte payload is zero, since new byte arrays
            // start zeroed.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress addr = new Common.RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = addr,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });

            return true;
        }

        #endregion [智能设置-构建枚举内容]

        #region [私有函数]
        /// <summary>
        /// 获取支持的扫描值
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // 所有类型定义的
            List<int> allScanTypeList = new List<int>();
            // The candidates run from 1 to the integer value of Scan1_64 inclusive. Values that
            // are not defined members are filtered out next.
            for (int i = 1; i <= (int)ScanType.Scan1_64; i++)
            {
                allScanTypeList.Add(i);
            }

            // 获取当前有的
            List<ScanType> retList = new List<ScanType>();
            foreach (int num in allScanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), num))
                {
                    // Enum.Parse accepts the numeric string and yields the same member as a direct
                    // cast of num.
                    retList.Add((ScanType)Enum.Parse(typeof(ScanType), num.ToString()));
                }
            }

            return retList;
        }

        /// <summary>
        /// 获取串行芯片消隐值
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types use 25. Serial decode types take CustomTransform's value for
            // the scan type and repeat count, floored at 25. For example, 18 becomes 25 and 40
            // stays 40.
            int decodeTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                decodeTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                decodeTime = Math.Max(decodeTime, 25);
            }

            return decodeTime;
        }

        /// <summary>
        /// 获取芯片拓展参数
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipDP3368RGBVExtendProperty chipExtendProp = new ChipDP3368RGBVExtendProperty();
            // Register defaults are set before the red-to-virtual-red CopyTo, so that call acts on
            // the defaulted red values. Each call builds a new object;
            // FillScanBdPropDefaultContent stores it on the board.
            chipExtendProp.SetChipRegisterDefaultValue();
            chipExtendProp.RedProperty.CopyTo(chipExtendProp.VRedProperty);
            chipExtendProp.IsAdvancedMode = true;
            chipExtendProp.IsGammaDllMode = true;

            return chipExtendProp;
        }

        #endregion [私有函数]

        #endregion
    }
}
