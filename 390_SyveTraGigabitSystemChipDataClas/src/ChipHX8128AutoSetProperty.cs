/*
 * Supplies the HX8128 receiving-card chip's auto-set behaviour by overriding a factory base class.
 * It gives a fixed chip identity and limits, the step order of the auto-set wizard, and the
 * scan-board property values each step writes. FillScanBdPropDefaultContent seeds a
 * ScanBoardProperty with constant defaults plus a few values copied from AutoSetParam, and
 * attaches a newly built chip extend property. The scan-type steps then derive load size,
 * data-group counts, point-table size and shift units from what the earlier steps stored. The
 * point-distribute step refreshes the capacity held in param.ChipInfo.ScanBdCap and copies scan
 * type, subfields and gray depth into the extend property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Declares no fields. Every value comes from constants, AutoSetParam, the ScanBoardProperty
    /// passed by ref, or a ChipHX8128Info created inside a method, so calls do not depend on one
    /// another through the instance.
    /// </summary>
    public class ChipHX8128AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region public

        /// <summary>
        /// 是否（用）新模组
        /// </summary>
        /// <remarks>HX8128使用新模组</remarks>
        public override bool IsUseNewModule
        {
            get
            {
                // Always true for this chip, whatever the parameters.
                return true;
            }
        }

        /// <summary>
        /// 获得自动设置允许Scanner最小OE数
        /// </summary>
        /// <remarks>HX8128:22</remarks>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // A constant lower bound on the OE count the auto-set allows for the scanner; no
                // parameter changes it.
                return 22;
            }
        }

        /// <summary>
        /// 获得接收卡的芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType object is constructed from the same constant code on each get.
                return new ChipType(305);
            }
        }

        /// <summary>
        /// Adds nothing to the base constructor, since the class keeps no state of its own.
        /// </summary>
        public ChipHX8128AutoSetProperty()
            : base()
        {

        }

        /// <summary>
        /// 获得下一步自动设置步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步步骤</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // The out parameter must be assigned on every path, and Max is the value left when
            // curStep has no successor.
            nextStep = AutoSetStepType.Max;

            // The wizard path is Nominal or LoadParam, then RepeatTimes, RGB, DataGroup, ScanType
            // and PointDistribute; both entry steps join at RepeatTimes.
            switch (curStep)
            {
                case AutoSetStepType.EnterNominalStep:
                    nextStep = AutoSetStepType.EnterRepeatTimesStep;
                    break;
                case AutoSetStepType.EnterLoadParamStep:
                    nextStep = AutoSetStepType.EnterRepeatTimesStep;
                    break;
                case AutoSetStepType.EnterRepeatTimesStep:
                    nextStep = AutoSetStepType.EnterRGBStep;
                    break;
                case AutoSetStepType.EnterRGBStep:
                    nextStep = AutoSetStepType.EnterDataGroupStep;
                    break;
                case AutoSetStepType.EnterDataGroupStep:
                    nextStep = AutoSetStepType.EnterScanTypeStep;
                    break;
                case AutoSetStepType.EnterScanTypeStep:
                    nextStep = AutoSetStepType.EnterPointDistributeStep;
                    break;
                // PointDistribute and any other step not listed map to Max, which ends the chain
                // as far as this method is concerned.
                default:
                    nextStep = AutoSetStepType.Max;
                    break;
            }

            // Returns true even when nextStep is Max, so the result does not tell whether a
            // successor exists; read nextStep for that.
            return true;
        }

        /// <summary>
        /// 使用默认值填充扫描板属性（相关界面输入项） 
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 参数准备
            // Values are read from param once here. Only some of these locals are written into
            // scanBdProp below; the remaining defaults are constants.
            byte serialColorNum = param.SerialColorNum;          // 串行色组个数
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor; // 串行每个色组点数
            byte colPixelsPerModule = param.PixColsInMod;         // 模组列像素点数
            byte rowPixelsPerModule = param.PixRowsInMod;         // 模组行像素点数
            byte dataGroup = param.DataGroup;                    // 逻辑数据组数
            int repeatTimes = param.EnterRepeatTimes;          // 进入重复次数
            int scannerLoadColumn = param.ScannerLoadColumn;    // 驱动芯片列数
            int scannerLoadRow = param.ScannerLoadRow;          // 驱动芯片每列最大行数
            bool isGhostSignalNegation = param.IsGhostSignalNegation; // 鬼影点否定
            SyveTra.GigabitSystem.Common.ScreenDriveType screenDriveType = param.ScrDriveType;     // 屏驱动类型
            SyveTra.GigabitSystem.Common.ScanType scanType = param.ScanType;                       // 扫描类型
            SyveTra.GigabitSystem.Common.DecodeType decodeType = param.DecodeType;                 // 译码方式
            SyveTra.GigabitSystem.Common.ModuleCascadeDiretion moduleCascadeType = param.ModCascadeType;   // 连接方式
            SyveTra.GigabitSystem.Common.DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType; // 逻辑数据组连接方式
            #endregion
            // 特别处理部分
            scanBdProp.IsOpenClearBlankLine = false;            // 消空,默认为:False
            scanBdProp.Mbi5042GrayEnhanced = false;             // 灰度增强,默认为:False
            scanBdProp.My9262GrayEnhanced = false;              // 灰度增强,默认为:False
            scanBdProp.MBI515xDeltaT = 0;                       // ΔT值,默认为:0
            scanBdProp.MBI515xDhT = 30;                          // d值,默认为:30
            scanBdProp.GammaValue = 28;                          // Gamma值,默认为:2.8
            // Global and per-color brightness all start at 255, the top of the byte range.
            scanBdProp.Brightness = 255;                         // 亮度,默认为:255
            scanBdProp.RedBright = 255;                         // 红色亮度,默认为:255
            scanBdProp.GreenBright = 255;                         // 绿色亮度,默认为:255
            scanBdProp.BlueBright = 255;                         // 蓝色亮度,默认为:255
            scanBdProp.VRedBright = 255;                     // 虚拟红亮度,默认为:255

            #region 默认值;模组列数、模组行数、数据组连接方式、带载能力
            // The module grid comes from the scanner load column and row counts in param.
            // FileAutoStepScanTypeScanBoardPropContent later multiplies these by the module pixel
            // sizes to get Width and Height.
            scanBdProp.ModuleCols = scannerLoadColumn;              // 模组列数
            scanBdProp.ModuleRows = scannerLoadRow;                 // 模组行数
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;   // 逻辑数据组数
            #endregion

            #region 特性参数
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;   // 鬼影点否定
            #endregion

            #region 标准灯（点阵）模组属性
            // Drive type is stored before the point-distribution branch further down, which reads
            // it back from the module property.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType; // 屏驱动类型

            #region 模组通道
            scanBdProp.DclkHighRatio = 50;  //自发自收移位脉冲开消隐比例
            scanBdProp.StandardLedModuleProp.DataDirectType = SyveTra.GigabitSystem.Common.DataDirectionType.DataDirectionLeftToRight;  // 模组数据传输方向,默认为:左到右
            // The later scan-type step multiplies this data-group count by module rows or columns
            // to get PhysicalDataGroupNum.
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;   // 数据组数,默认为:1
            #endregion

            #region 数据组顺序索引
            // 数据组顺序索引默认值
            uint SeqIndex = 0x76543210;
            // Unpacks the constant into the DataGroupSequence array in place through the ref
            // argument.
            SyveTra.GigabitSystem.Common.CustomTransform.IntToDataGroupSequence(SeqIndex, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            #endregion

            #region 模组分辨率
            scanBdProp.StandardLedModuleProp.ModulePixelCols = colPixelsPerModule;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = rowPixelsPerModule;
            #endregion
            #endregion

            #region 带载能力
            // Initial load size only; the scan-type step overwrites Width and Height with module
            // count times module pixels.
            scanBdProp.Width = 128;                                         // 带载宽度,默认为:128
            scanBdProp.Height = 256;                                        // 带载高度,默认为:256
            // Overwritten in the scan-type step by data group times module rows or columns.
            scanBdProp.PhysicalDataGroupNum = 16;                           // 总数据组数
            #endregion

            #region 驱动芯片
            // Scan type starts as a constant rather than param.ScanType. It also bounds the
            // NewScanABCDCode loops below, so it must be set before them.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_128;             // 扫描类型,默认为:1/128
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEHighLight;         // OE极性,默认为:OE高电平有效
            // DecType must be set before the serial-decode checks below, because they read it back
            // from the property rather than from the local.
            scanBdProp.StandardLedModuleProp.DecType = decodeType;                            // 译码方式,默认为:普通译码
            scanBdProp.SerialDecodeRepeatTimes = 1;                         // 串行译码重复次数
            #endregion

            #region 其他信息
            scanBdProp.ModCascadeType = moduleCascadeType;                  // 模组级联方式,默认为:单路左上行左上菊花
            scanBdProp.IsIrRegular = false;                                 // 是否自定义不规则,默认为:False
            scanBdProp.IsDExtendMode = false;                               // 是否D地址自动扩展,默认为:False
            scanBdProp.GrayMode = GrayModeType.First;                             // 灰度模式,默认为:优先灰度
            scanBdProp.IsLightFrom1stGray = true;                           // 亮度补偿,默认为:True
            scanBdProp.LatDelay = 0;                                        // 延时宽度
            scanBdProp.ABCDRollOver = false;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DrivedDclkMode = 0;
            scanBdProp.LightTimeRatio = 100;
            #endregion
            // 隐藏参数
            scanBdProp.IsEnableCalibration = false;                             // 校正关闭
            scanBdProp.CoefSourceType = CoefficientSourceType.SetCode;                           // 校正系数来源，默认为：设置代码
            // The ABCD default depends on the decode type just stored: one packed constant for
            // other decode types, another when DecType is Serial.
            ulong defaultAbcdValue = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Serial)
            {
                defaultAbcdValue = 0x7BDE7BDE7BDE7BDE;
            }

            #region DrivedDataNoLight 换成 ABCD码 顺序
            
            // Unpacks the chosen 64-bit constant into ScanABCDCode in place.
            SyveTra.GigabitSystem.Common.CustomTransform.IntToABCDCode(defaultAbcdValue, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            
            // 扫描ABCD码
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Serial)
            {
                // Serial decoding writes a repeating four-byte pattern, one block per four scan
                // lines. If ScanType's numeric value is 128, the loop runs 32 times and fills
                // indices 0 to 127; a value not divisible by four leaves the remainder untouched.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0x0e;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0d;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0b;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                }
            }
            else
            {
                // Other decode types store each entry's own index, for as many entries as the scan
                // type's numeric value.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            #endregion
            // Writes the RGB code from a packed byte into RGBCode in place.
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            #region 校正数据
            // 亮度色彩系数
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // RGBV全为满百分先
                if (i % 5 == 0)
                {
                    // Indices that are multiples of five get the full scale 2047 and all others
                    // get 0. For a four-by-four matrix this sets indices 0, 5, 10 and 15, the
                    // diagonal, with every off-diagonal term zero.
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // 无校正起灭系数
            ushort thresold = 0x0000; // 响应范围(0~2048)
            // The same zero threshold goes to all four color channels; the attenuation below is
            // likewise shared.
            scanBdProp.RedNoCorrectionThreshold = thresold;
            scanBdProp.GreenNoCorrectionThreshold = thresold;
            scanBdProp.BlueNoCorrectionThreshold = thresold;
            scanBdProp.VirRedNoCorrectionThreshold = thresold;

            ushort attenuation = 0x075B; // 在此阈值内，响应系数(0~4095)
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;
            #endregion
            // 游程消隐
            scanBdProp.CtrlEndPoint = 9;
            // 空白单元数
            scanBdProp.BlankUnitNumPerScan = 10;
            // 列换行起点
            scanBdProp.RowChangePoint = 3;
            // 低灰补偿（已经废弃，为0）
            scanBdProp.LowGrayCompensation = 0;
            // 低灰补偿Config
            scanBdProp.LowGrayQuery = LowGrayQueryMode.NoQuery;
            // 地址扩展
            scanBdProp.AddrExtend = 0;
            // 是否20通道
            scanBdProp.TwentyDataGroupEnable = false;
            // 数据组交换
            scanBdProp.GroupSwapEnable = false;
            // 数据组交换信息
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                // Each swap slot holds its own index, so no group is remapped; GroupSwapEnable is
                // also false.
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            // 自动设置串行色组个数
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;

            // 自动设置串行每色组点数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;

            // 串行RGB码默认值
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // 对称输出方式
            scanBdProp.IsSymmetricalOutputMode = false;     // 默认关闭
            // 关闭鬼影
            scanBdProp.IsCloseGhostSignal = false;          // 默认关闭

            // 反向输出
            scanBdProp.IsReverseScanOutput = false;         // 默认关闭

            // 24数据组
            scanBdProp.Is24DataGroup = false;         // 默认关闭

            // 支持28组
            scanBdProp.Is28DataGroup = false;         // 默认关闭
            //5958驱动类型
            scanBdProp.DriverFucntion = 3;            //默认是3 级联模式

            scanBdProp.EnableDirectMode = false;              // 使能直显模式，默认关闭
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NormalMode;      // 普通不规则箱体模式 
            scanBdProp.BrightPriorityMode = PriorityMode.PriorityGray; // 优先模式, 默认为灰度优先


            #region 点分布
            // The point table and the per-driver point count both start at 128. The scan-type step
            // recomputes them from the module and chip.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            scanBdProp.PointNumberPerDriver = 128;  // 扫描长度赋值

            // The point-distribute step writes the same gray depth of 13 again.
            scanBdProp.GrayDepth = 13;                              // 灰度等级


            // 根据驱动类型给参数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.GeneralDriveType)
            {
                scanBdProp.ShiftUnitNum = 128;                              // 移位单元数   

                scanBdProp.LogicalShiftUnitNum = 512;                       // 逻辑移位单元数 

                scanBdProp.LogicalDataGroupNum = 16;                        // 逻辑数据组数

                scanBdProp.RefNumPerVs = 32;                                // 消隐休止周期

                scanBdProp.GclkNumPerScan = 128;                            // 反转周期

                scanBdProp.TotalUnitNum = 324;                              // 总单元数

                scanBdProp.TotalGclkUnitNumPerScan = 65;                    // 灰度休止周期
            }
            else
            {
                scanBdProp.ShiftUnitNum = 1536;                              // 移位单元数   

                scanBdProp.LogicalShiftUnitNum = 320;                       // 逻辑移位单元数 

                scanBdProp.LogicalDataGroupNum = 32;                        // 逻辑数据组数

                scanBdProp.RefNumPerVs = 10;                                // 消隐休止周期

                scanBdProp.GclkNumPerScan = 513;                            // 反转周期

                scanBdProp.TotalUnitNum = 1560;                              // 总单元数

                scanBdProp.TotalGclkUnitNumPerScan = 516;                    // 灰度休止周期

            }
            #endregion

            #region 帧参数
            // Frame timing values are constants for this chip and do not depend on param.
            scanBdProp.LightTime = 2500;                            // 行消隐 
            scanBdProp.M2TranCntNum = 3;                            // 行切换 
            scanBdProp.M1TranCntNum = 10;                           // 同步锁存
            scanBdProp.DclkUnitCycle = 10;                          // 移位周期
            scanBdProp.DclkPhase = 2;                               // 移位起始 
            scanBdProp.DclkHigh = 5;                                // 移位高电平
            scanBdProp.GCLKRate = 10;                               // GCLK一个时钟占用单元数
            scanBdProp.GCLKPhase = 5;                      // GCLK起始边沿
            scanBdProp.GCLKDuty = 5;               // GCLK高电平边沿
            #endregion

            #region 子场参数
            scanBdProp.SubFields = 1;                               // 分段
            // Clears every subfield entry before setting only index 0, so with SubFields at 1 the
            // remaining entries read 0.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);// 分段消隐          

            scanBdProp.SubFieldPart[0] = 16; //移位消隐
            #endregion
            #region 选行参数
            // Every entry of RowsCtrlByDataGroup ends at 16, whatever the array length.
            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
                       
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16; //扫描行消隐
            }
            #endregion
            scanBdProp.CabinetRotateAngle = RotateAngle.R270; // 箱体旋转角度, 默认270

            scanBdProp.IsOpen5958Exchange = false; // 是否使能5958交换, 默认false 

            scanBdProp.OperatingMode = ChipOperatingMode.Trigger3Wire_GCLK_R; // 工作模式, 默认GCLK_R带分升灰

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.DriverTypeRisingTime; // 升压时间, 默认驱动类型

            scanBdProp.CurrentRange = ChipCfgCurrentRange.Small; // 电流范围, 默认小电流

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Fast; // 电流上升速度, 默认fast

            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Fast; // 电流上升速度, 默认fast

            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Fast; // 电流上升速度, 默认fast

            scanBdProp.EnableEnhanceFirstScan = false;              // 使能增强行消隐信号, 默认false

            scanBdProp.FirstScanCompensation = 0;                   // 增强复制行消隐点数, 默认0

            scanBdProp.OtherScanCompenscation = 0;                  // 其余扫描行消隐点数, 默认0

            scanBdProp.IsOpenLowAshCompensation = false;            // OE低灰补偿使能

            scanBdProp.LowAshCompensationOne = 0;                   // 低灰补偿延迟1, 默认0

            scanBdProp.LowAshCompensationTwo = 0;                   // 低灰补偿延迟2, 默认0

            scanBdProp.RegCgfMode = 1;                             // 驱动芯片游程消隐模式, 默认时钟消隐

            scanBdProp.RegGroupCnt = 11;                           // 扫描组计数

            scanBdProp.BadPointEn = 4;                              // 坏点标志位
            
            // A new extend property object is built on each run and replaces whatever ChipPropey
            // held before.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // Gains are copied only when the extend object implements ICurrentGainChip; otherwise
            // the four gain fields keep their previous values.
            if (scanBdProp.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip)
            {
                int curTag;
                int testCurrent;
                float ratioCur;
                (scanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip).GetDefaultGain(out curTag, out testCurrent, out ratioCur);
                // Only testCurrent is used, giving red, green, blue and virtual red the same gain;
                // curTag and ratioCur are not stored.
                scanBdProp.RedGain = testCurrent;
                scanBdProp.GreenGain = testCurrent;
                scanBdProp.BlueGain = testCurrent;
                scanBdProp.VRedGain = testCurrent;
            }

            // Always returns true; no input is validated here.
            return true;
        }

        /// <summary>
        /// 获得芯片特性（芯片内部）参数
        /// </summary>
        /// <returns>芯片特性（芯片内部）参数成功、失败</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // IsAdvancedMode is assigned after SetChipRegisterDefaultValue, so this assignment is
            // the last write to it in this method.
            ChipHX8128RGBVExtendProperty chipExtendProperty = new ChipHX8128RGBVExtendProperty();
            chipExtendProperty.SetChipRegisterDefaultValue();
            chipExtendProperty.IsAdvancedMode = true;
            return chipExtendProperty;
        }

        /// <summary>
        /// 自动设置步骤-设置-数据组-显示高度(设置正常模组的数据组)
        /// </summary>
        /// <returns>设置成功与否</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The normal-module data-group display height is fixed at 64 and ignores param.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置步骤-设置-数据组-显示高度(设置特殊模组数据组) 
        /// </summary>
        /// <returns>设置成功与否</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Irregular modules use the same fixed height as normal ones.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置步骤-设置-数据组-RGB显示高度(设置RGB)
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="showHigh">设置RGB显示高度</param>
        /// <returns>设置成功与否</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The RGB step uses a fixed display height of 128.
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// 自动设置步骤-设置-扫描类型-显示高度
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="showHigh">设置扫描类型显示高度</param>
        /// <returns>设置成功与否</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step display height is fixed at 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 设置是否支持该扫描类型
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <returns>true：支持该扫描类型；false：不支持该扫描类型</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support means membership in a list that is rebuilt on every call.
            ScanType st = param.ScanType;
            if (GetSupportScanType().Contains(st))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取接收卡支持的扫描类型
        /// </summary>
        /// <returns>接收卡支持的扫描类型列表 </returns>
        private List<ScanType> GetSupportScanType()
        {
            // The candidates are the integers 1 to 128, and only those with a defined ScanType
            // member are kept. Any member whose value lies outside that range is therefore
            // reported as unsupported.
            List<int> temp = new List<int>();
            for (int index = 1; index <= 128; index++)
            {
                temp.Add(index);
            }
            List<ScanType> resultList = new List<ScanType>();
            foreach (int item in temp)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    // Parsing the decimal string yields the same member as casting item directly,
                    // since IsDefined has already confirmed the value.
                    resultList.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return resultList;
        }

        /// <summary>
        /// 根据文件参数携带自动设置步骤-设置-扫描类型-扫描板属性保存设置，某些扫描板属性需根据加载的文件更改。
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>设置成功、失败</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Depends on ModuleCols, ModuleRows, the module pixel sizes, DataGroup, SerialColorNum
            // and the drive type already stored in scanBdProp by earlier steps.
            bool isNornalModule = param.IsNornalModule; //是否为正常接口收发器
            ChipHX8128Info chipInfo = new ChipHX8128Info();
            // The numeric scan type is used below as a divisor of the module's pixel count.
            int numScanType = Convert.ToInt32(param.ScanType);   // 进入扫描类型
            //带载宽度、带载高度
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;   // 带载宽度
            // Example: 2 module rows of 64 pixel rows give a Height of 128; Width is computed the
            // same way from columns.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;  // 带载高度
            int channelNumPerChip = chipInfo.ChannelNumPerChip;

            //设定: 数据组数 = 芯片物理数据组数 * 模组行数   行数     单排最好
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MLURUD
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.MLULRD)
            {
                // For the two cascade types checked, the physical group count scales with module
                // rows; for every other cascade type it scales with module columns. For example,
                // DataGroup 16 and 2 modules give 32.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;                // 数据组数
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;                // 数据组数
            }
            // 适合普通模组的点分布表计算参数
            if (isNornalModule)
            {
                int pixelNumPerModule = 0;
                // Example: a 128 by 128 module has 16384 pixels. With DataGroup 16 and a numeric
                // scan type of 32, each group covers 512 pixels, so TotalPointInTable becomes 32.
                // Integer division drops any remainder.
                int pixelNumPerDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * numScanType;//串行募组点数*选择第几扫
                pixelNumPerModule = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixelNumPerModule / pixelNumPerDataGroup;
            }
            else //如果是箱体模组 TotalPointInTable
            {
                // For cabinet modules the table size is channels per chip times drivers per color
                // from param.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * param.DriverNumPerColor;                // 默认点分布
                // 串行驱动
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.GeneralPWMDriveType)
                {
                    // For serial PWM driving the count is divided by SerialColorNum. The division
                    // is skipped when SerialColorNum is 0, so the plain product stands.
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * param.DriverNumPerColor /
                                                                                scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            //移位单元数   
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MLURUD
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.MLULRD)
            {
                // Shift units use the opposite dimension from the data groups: columns for the two
                // listed cascade types and rows otherwise, times the points per table.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;                 // 移位单元数
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;                 // 移位单元数
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.GeneralPWMDriveType)
            {
                // In PWM mode, LogicalShiftUnitNum keeps the count from before the multiplication
                // by SerialColorNum. The PointNumberPerDriver assigned here is replaced a few
                // lines down by the multiplied value.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // HX8128与HX5958串行输出逻辑相同、移位点数相同
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Must come last, because the conversion reads scanBdProp after the group and shift
            // counts above have been written.
            scanBdProp.LogicalDataGroupNum = SyveTra.GigabitSystem.Common.CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 根据文件参数携带自动设置步骤-设置-扫描类型-扫描板属性保存设置，某些扫描板属性需根据加载的文件更改。
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>设置成功、失败</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool smartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;                 // 智能方式
            byte addrExtend = param.AddrExtend;                     // 地址扩展
            SyveTra.GigabitSystem.Common.DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;  // 译码方式
            // Of the values read here, only the address extension is written back; the rest of
            // scanBdProp is left as it was.
            scanBdProp.AddrExtend = addrExtend;
            return true;
        }

        /// <summary>
        /// 自动设置步骤-设置-点分布-扫描板属性默认值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>设置成功、失败</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The field rate from param drives the first capacity update below.
            float fieldRate = param.FieldRate;                                  // 刷新率

            scanBdProp.GrayMode = GrayModeType.First;                                     // 灰度模式
            // Gray mode and gray realization are written before the first UpdateParameters call,
            // which receives scanBdProp.
            scanBdProp.GrayRealize = GrayRealizeType.Source;                               // 灰度实现//芯片模式设置为虚拟红，源灰度等级

            // 更新扫描板参数
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            // GrayDepth is written after the first capacity update, so that update sees whatever
            // value scanBdProp already held.
            scanBdProp.GrayDepth = 13;//13级灰度等级
            // 总单元数
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // 移位单元数
            int shiftUnitNum = scanBdProp.ShiftUnitNum;


            // When a subfield has no more units than the shift length needs, the rest period drops
            // to 1 and the capacity is recomputed at a fixed 60 instead of fieldRate. The total
            // is then read again from the recomputed capacity.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                // 消隐休止周期
                scanBdProp.RefNumPerVs = 0x01;

                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            }
            // The type check guards the three copies into the HX8128 extend property; other extend
            // types are left untouched. The stored scan type is one less than the enum's numeric
            // value, so 128 becomes 127.
            if (scanBdProp.ChipPropey is ChipHX8128RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty).ScanType = (byte)((int)(scanBdProp.StandardLedModuleProp.ScanType) - 1);
                (scanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            // 总单元数
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;

            // Sets index 0 of SubFieldPart to 16, the same value the defaults step writes.
            scanBdProp.SubFieldPart[0] = 0x10;
            return true;
        }


        /// <summary>
        /// 自动设置步骤-设置-点分布-点分布表点数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="TotalPointInTable">点分布表点数</param>
        /// <returns>设置成功与否</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Chooses the point-table count by module kind: normal modules take it from param, and
            // cabinet modules compute channels per chip times drivers per color.
            bool isNornalModule = param.IsNornalModule;             // 通用模组收发器对应的模组无需自动设置第一步，属于正常情况
            ChipHX8128Info chipInfo = new ChipHX8128Info();
            if (isNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;   
            }
            return true;
        }
#region 局部函数
        /// <summary>
        /// 获取默认消空值
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">串行译码重复次数</param>
        /// <returns>默认消空值</returns>
        private int GetDefaultBlinkTime(Common.DecodeType decodeType, Common.ScanType scanType, byte repeatTimes)
        {
            // 0x0A is both the result for non-serial decoding and the floor for serial decoding: a
            // serial default of 6 becomes 10, while 20 stays 20.
            int blinkTime = 0x0A;
            //串行译码
            if (Common.CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 0x0A);
            }

            return blinkTime;
        }
        #endregion
#endregion
    }

}
