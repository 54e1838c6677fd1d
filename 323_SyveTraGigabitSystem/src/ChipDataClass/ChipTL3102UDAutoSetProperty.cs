/*
 * Builds the chip-specific pieces of an automatic scan-board setup for one chip type by overriding
 * hooks of ChipCommonData.ChipAutoSetFactoryBase. GetNextStep fixes the order of the setup steps.
 * FillScanBdPropDefaultContent first seeds a ScanBoardProperty with fixed defaults plus values
 * copied from AutoSetParam. FileAutoStepScanTypeScanBoardPropContent and
 * SetAutoStepPointDistributeScanBoardDefaultParam then derive sizes, data-group counts, shift
 * units, IC counts and timing from fields written by earlier steps. The ScanBoardProperty passed
 * by ref is the shared state, so each derivation depends on what earlier calls already wrote into
 * it, for example ModuleCols, ModCascadeType, ICNumber and PointNumberPerDriver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Holds no fields of its own; every method works only on the AutoSetParam and
    /// ScanBoardProperty it is given, or on fixed values, so one instance can serve repeated runs.
    /// </summary>
    public class ChipTL3102UDAutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        #region -- 属性 --

        #region - IsUseNewModule -

        /// <summary>
        /// 是否采用新模组添加业务逻辑
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        #endregion

        #region - GetScannerPropertyAccessorMinOE -

        /// <summary>
        /// 获取寄存器OE最小值
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // A fixed value that does not depend on any parameter or board state, so every
                // instance reports the same minimum.
                return 22;
            }
        }

        #endregion

        #region - ChipType -

        /// <summary>
        /// 获取芯片类型(TL3102UD)
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built from a fixed numeric code on every read; nothing is
                // cached between reads.
                return new ChipType(263);
            }
        }

        #endregion

        #endregion

        #region - 构造函数 -

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTL3102UDAutoSetProperty() : base()
        { }

        #endregion

        #region - 方法 -

        #region - GetNextStep -

        /// <summary>
        /// 根据当前智能设置步骤得到下一个智能设置步骤
        /// </summary>
        /// <param name="curStep">当前智能设置步骤</param>
        /// <param name="nextStep">传出参数,下一个智能设置步骤</param>
        /// <returns>找到下一个设置步骤返回true,反之false</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // This default is the answer for any step the switch does not list, including
            // PointDistribute, which ends the chain, and ReadChipInformation's predecessors.
            nextStep = AutoSetStepType.GetSoftVersion;

            // Chain traced through the cases: ReadChipInformation, SetSerialFormat, SetDecodeType,
            // RecordDclkLinkMode, SetDclkHighRatio, SpecialPackagesEnterDistributePoint,
            // PointDistribute.
            switch (curStep)
            {
                case AutoSetStepType.ReadChipInformation:
                    nextStep = AutoSetStepType.SetSerialFormat;
                    break;
                case AutoSetStepType.SetSerialFormat:
                    nextStep = AutoSetStepType.SetDecodeType;
                    break;
                case AutoSetStepType.SetDecodeType:
                    nextStep = AutoSetStepType.RecordDclkLinkMode;
                    break;
                case AutoSetStepType.RecordDclkLinkMode:
                    nextStep = AutoSetStepType.SetDclkHighRatio;
                    break;
                case AutoSetStepType.SetDclkHighRatio:
                    nextStep = AutoSetStepType.SpecialPackagesEnterDistributePoint;
                    break;
                case AutoSetStepType.SpecialPackagesEnterDistributePoint:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
            }

            // True is returned on every path, so the return value alone does not tell whether
            // curStep was one of the listed steps.
            return true;
        }

        #endregion

        #region - SetSmartSettingMode -

        /// <summary>
        /// 设置智能设置模式(置时间/快速设置,接收CheckBox相关依赖属性值)
        /// </summary>
        /// <param name="isChecked">CheckBox是否被勾选</param>
        /// <returns>智能设置模式</returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Only two modes can come out of this method: a checked box gives TimeSetting and an
            // unchecked box gives OnlyRead.
            if (isChecked)
            {
                return SmartSetRunMode.TimeSetting;
            }

            return SmartSetRunMode.OnlyRead;
        }

        #endregion

        #region - FillScanBdPropDefaultContent -

        /// <summary>
        /// 填充扫描板属性默认参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>设置成功返回true,反之false</returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the parameter values into locals first. The assignments below then mix these
            // copies with fixed chip defaults.
            byte serialColorNum = param.SerialColorNum;                                                    // 同行串行解码
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;                                      // 每组串行解码点数
            byte modPixCols = param.PixColsInMod;                                                          // 单元板或模组像素列数
            byte modPixRows = param.PixRowsInMod;                                                          // 单元板或模组像素行数
            byte dataGroups = param.DataGroup;                                                             // 数据组数(每块单元板或模组包含的数据组数)
            byte repeatTimes = param.EnterRepeatTimes;                                                     // 串行解码信号输出次数
            int modCols = param.ScannerLoadColumn;                                                         // 扫描板带载列数
            int modRows = param.ScannerLoadRow;                                                            // 扫描板带载行数
            bool isGhostSignalNegation = param.IsGhostSignalNegation;                                      // 是否开启鬼影取反
            byte driverNumPerColor = (byte)(param.DriverNumPerColor);                                      // 每驱动芯片传输点数
            ScreenDriveType screenDriveType = param.ScrDriveType;                                          // 驱动类型
            ScanType scanType = param.ScanType;                                                            // 扫描信号产生类型
            OEPolarityType openPolarityType = param.OEPolarityType;                                        // OE极性模式
            DecodeType decType = param.DecodeType;                                                         // 解码类型
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;                                   // 模组级联方式
            DataGroupOutPutMode dataGroupOutputType = param.DataGroupOutPutType;                           // 数据组输出模式
            
            // From here most fields get fixed defaults that do not depend on param. Later steps
            // overwrite several of them, such as Width, Height, ShiftUnitNum and TotalUnitNum.
            scanBdProp.IsOpenClearBlankLine = false;                                                       // 是否开启消隐区清0
            scanBdProp.Mbi5042GrayEnhanced = false;                                                        // 是否开启MBI5042增强灰度
            scanBdProp.My9262GrayEnhanced = false;                                                         // 是否开启MY9262增强灰度
            scanBdProp.MBI515xDeltaT = 0;                                                                  // MBI515x亮度控制
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;                                                                    // Gamma
            scanBdProp.Brightness = 255;                                                                   // 亮度
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;                                                                  // 绿色亮度
            scanBdProp.BlueBright = 255;                                                                   // 蓝色亮度
            scanBdProp.VRedBright = 255;                                                                   // 虚拟红亮度
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;                            // 驱动类型
            scanBdProp.DclkHighRatio = 50;                                                                 // DCLK占空比
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Lefttoright;               // 数据方向   
            // Pixel columns must be written before ICNumber is computed from them further down.
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixRows;
            // The module scan type is fixed at Scan32 here instead of being taken from param.
            // Later code that reads StandardLedModuleProp.ScanType, such as the ABCD code loops
            // and the extended property, therefore sees Scan32 until another step changes it.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan32;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Negative;                         // OE极性
            scanBdProp.StandardLedModuleProp.DecType = decType;                                            // 解码类型
            // The board's repeat count is set to 1, while the blanking time computed below uses
            // param.EnterRepeatTimes. FileEndAutoStepScanTypeScanBoardPropContent later recomputes
            // the blanking time from this board value of 1.
            scanBdProp.SerialDecodeRepeatTimes = 1;                                                        // 解码重复次数
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroups;                                       // 数据组数
            // A packed constant that CustomTransform unpacks into the DataGroupSequence array.
            uint temp = 0x07D71110;
            CustomTransform.IntToDataGroupSequence(temp, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = modCols;                                                               // 模组列数
            scanBdProp.ModuleRows = modRows;                                                               // 模组行数
            // Placeholder size. FileAutoStepScanTypeScanBoardPropContent recomputes Width and
            // Height from module counts and pixel sizes.
            scanBdProp.Width = 128;                                                                        // 屏宽
            scanBdProp.Height = 256;                                                                       // 屏高
            scanBdProp.PhysicalDataGroupNum = 1;                                                           // 物理数据组数
            scanBdProp.ModCascadeType = modCascadeType;                                                    // 模组级联方式
            scanBdProp.DataGroupOutPutType = dataGroupOutputType;                                          // 数据组输出模式
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;                                      // 鬼影取反
            scanBdProp.IsCloseGhostSignal = false;                                                          // 鬼影消除
            scanBdProp.IsReverseScanOutput = false;                                                        // 扫描倒置
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            // Integer division, so the remainder is dropped. For example, 64 pixel columns give 3,
            // and fewer than 20 columns give 0.
            scanBdProp.ICNumber = (byte)(scanBdProp.StandardLedModuleProp.ModulePixelCols / 20);           // 寄存器组数
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;                                                                // 是否开启红外规则级联
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Common16Scan;
            scanBdProp.BrightPriorityMode = PriorityMode.High;                                             // 清屏属性--亮度优先
            scanBdProp.LogicalDataGroupNum = 16;                                                           // 逻辑数据组数
            scanBdProp.DriverFucntion = 15;
            scanBdProp.EnableDirectMode = false;                                                           // 直通模式 使能
            scanBdProp.IsDExtendMode = false;                                                              // D扩模式
            scanBdProp.Is24DataGroup = false;                                                              // 24级
            scanBdProp.Is28DataGroup = false;                                                              // 28级
            scanBdProp.GrayDepth = 14;                                                                     // 灰度级数
            scanBdProp.GrayMode = GrayModeType.NonLinear;                                                  // 灰度模式
            scanBdProp.RefNumPerVs = 10;                                                                   // 场同步周期参考换行数
            // Uses the scan type from param rather than the Scan32 set on the module above. Serial
            // decoders get a computed time with a floor of 0x19; all other decoders get 0x19.
            scanBdProp.BlankUnitNumPerScan = this.GetDefaultBlinkTime(decType, scanType, repeatTimes);     // 小消隐时间 读FPGA寄存器
            scanBdProp.RowChangePoint = 3;                                                                 // 换行点
            scanBdProp.ABCDRollOver = false;                                                               // ABCD外翻
            scanBdProp.LatDelay = 0;                                                                       // Lat延时
            scanBdProp.IsLightFrom1stGray = true;                                                          // 灰度从1级点亮
            // SM drive gets larger shift counts, with the logical count equal to the physical one.
            // Other drive types get 128 GCLK, 384 physical and 512 logical shift units.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM)
            {
                scanBdProp.GclkNumPerScan = DefaultPropertyValue.GCLK_NUM_PER_SCAN_SHOW_ASCII;             // GCLK脉冲?, 读FPGA寄存器(DCLK脉冲数量)
                scanBdProp.ShiftUnitNum = 1536;                                                            // 显示ASCII,    
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            else
            {
                scanBdProp.GclkNumPerScan = 128;                                                           // GCLK脉冲?    读FPGA寄存器
                scanBdProp.ShiftUnitNum = 384;
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            scanBdProp.LightTimeRatio = 100;                                                               // 点亮时间比例
            // Only LightTime differs between the two drive types here (25000 versus 2500);
            // TotalUnitNum is 160 in both branches.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM)
            {
                scanBdProp.LightTime = 25000;
                scanBdProp.TotalUnitNum = 160;
            }
            else   //固定模式
            {
                scanBdProp.LightTime = 2500;                                                               // 总的一场写的是时间
                scanBdProp.TotalUnitNum = 160;                                                             // 总消隐
            }
            scanBdProp.DclkUnitCycle = 5;                                                                  // DCLK单元周期
            scanBdProp.DclkPhase = 2;                                                                      // DCLK相位
            scanBdProp.DclkHigh = 3;                                                                       // DCLK脉冲宽度
            scanBdProp.GCLKRate = 5;                                                                       // GCLK分频系数
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 1;                                                                      // 灰度场
            // The whole SubFieldPart array is zeroed so that stale entries from earlier runs do
            // not remain; only the first entry is then given 0x10, matching SubFields = 1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);                       // 第一场分号
            scanBdProp.SubFieldPart[0] = 0x10;
            // Whatever its length, every entry of RowsCtrlByDataGroup ends up as 0x10 after the
            // loop.
            int lenRows = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, lenRows);                 // 驱动行数控制
            for (int i = 0; i < lenRows; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }
            // Total GCLK units per scan: 130 for SM drive, 238 otherwise.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM)
            {
                scanBdProp.TotalGclkUnitNumPerScan = 130;                                                  // 每扫描周期总GCLK数
            }
            else   //固定模式
            {
                scanBdProp.TotalGclkUnitNumPerScan = 238;                                                  // 每扫描周期总GCLK数
            }
            scanBdProp.IsEnableCalibration = false;                                                        // 校正设置
            scanBdProp.CoefSourceType = CoefficientSourceType.Analysis;                                    // 系数来源设置

            #region ---ABCD跳变方式---

            // Default ABCD transition code. Eleven terms, each shifted a further 4 bits, are OR-ed
            // into one 64-bit value, which CustomTransform.IntToABCDCode unpacks into
            // ScanABCDCode.
            UInt64 scodetemp = 1024 | ((UInt64)512 << 4) | ((UInt64)256 << (4 * 2)) | ((UInt64)128 << (4 * 3)) | ((UInt64)64 << (4 * 4)) |
                    ((UInt64)32 << (4 * 5)) | ((UInt64)16 << (4 * 6)) | ((UInt64)8 << (4 * 7)) | ((UInt64)4 << (4 * 8)) | ((UInt64)2 << (4 * 9)) |
                    ((UInt64)1 << (4 * 10));
            // The Fm6124 decoder gets its own packed code in place of the default.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Fm6124)
            {
                scodetemp = 542 | ((UInt64)388 << 4) | ((UInt64)258 << (4 * 2)) | ((UInt64)130 << (4 * 3)) | ((UInt64)69 << (4 * 4)) |
                            ((UInt64)37 << (4 * 5)) | ((UInt64)25 << (4 * 6)) | ((UInt64)14 << (4 * 7)) | ((UInt64)7 << (4 * 8)) | ((UInt64)3 << (4 * 9)) |
                            ((UInt64)1 << (4 * 10));
            }
            // This conversion runs after the decoder choice, so ScanABCDCode always reflects the
            // selected packed value.
            CustomTransform.IntToABCDCode(scodetemp, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // 新串解新增abcde新跳变方式等
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Fm6124)
            {
                // For Fm6124 the loop runs once per group of four scan lines and writes a
                // repeating four-byte pattern. If the scan-type value is 32, it runs 8 times and
                // fills entries 0 to 31.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(i * 4)] = 14;     //00001110 
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(i * 4 + 1)] = 13; //00001101
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(i * 4 + 2)] = 11; //00001011
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[(i * 4 + 3)] = 07; //00000111                
                }
            }
            else
            {
                // Other decoders get an identity order: entry i holds i for each scan line.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            #endregion

            // RGB组合方式 (GRB)
            byte tempbyte = 0xE4;
            // A fixed byte that CustomTransform turns into the module's RGB mapping table.
            CustomTransform.ByteToRGBCode(tempbyte, ref scanBdProp.StandardLedModuleProp.RGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;                                                    // D扩是否开启镜像模式 
            // Sets every fifth element to 0x7ff and the rest to 0. For a flattened 4×4 matrix,
            // indices 0, 5, 10 and 15 are its diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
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
            // All four channels share one threshold of 0. The same variable is then reused for the
            // shared attenuation value 0x75B.
            ushort shortvalue = 0;
            scanBdProp.RedNoCorrectionThreshold = shortvalue;                                              // 无校正时各色通道门限值
            scanBdProp.GreenNoCorrectionThreshold = shortvalue;                                            // 无校正时各色通道门限值
            scanBdProp.BlueNoCorrectionThreshold = shortvalue;                                             // 无校正时各色通道门限值
            scanBdProp.VirRedNoCorrectionThreshold = shortvalue;                                           // 无校正时虚拟红通道门限值
            shortvalue = 0x75B;
            int[] coefArray = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = shortvalue;                                            // 无校正时各色通道衰减系数
            scanBdProp.GreenNoCorrectionAttenuation = shortvalue;                                          // 无校正时各色通道衰减系数
            scanBdProp.BlueNoCorrectionAttenuation = shortvalue;                                           // 无校正时各色通道衰减系数
            scanBdProp.VirRedNoCorrectionAttenuation = shortvalue;                                         // 无校正时虚拟红通道衰减系数
            scanBdProp.CtrlEndPoint = 0x14;                                                                // 控制结束信号周期
            scanBdProp.LowGrayCompensation = 0;                                                            // 低灰插点补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.GRAY_ONE_AS_STANDARD;                               // 低灰查询信号
            scanBdProp.AddrExtend = 0;                                                                     // ADDR扩展模式 
            scanBdProp.TwentyDataGroupEnable = false;                                                      // 二十镜像
            scanBdProp.GroupSwapEnable = false;                                                            // 换组
            // Identity mapping: group i swaps with itself, consistent with GroupSwapEnable being
            // false. The byte cast wraps if the array ever has more than 256 entries.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;                              // 同行串行解码
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;                // 每组串行解码点数
            // A fixed code that CustomTransform turns into the colour mapping used inside a
            // serial-decode group.
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);        // 串行解码组内横向空间颜色映射表
            scanBdProp.CabinetRotateAngle = RotateAngle.NOT_ROTATE;                                        // 像素点旋转
            scanBdProp.IsOpen5958Exchange = false;                                                         // 74HC595上升沿锁存
            scanBdProp.OperatingMode = ChipOperatingMode.MBI5037RGBEx;                                        // Driver芯片工作模式
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.SAMLL;                                    // 恒流输出延时
            scanBdProp.CurrentRange = ChipCfgCurrentRange.LOW_CURRENT;                              // 电流范围设置(低电流模式)
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Fast;                                        // 电流上升速度(快速)
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Fast;                                      // 绿色电流上升速度
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Fast;                                       // 蓝色电流上升速度
            scanBdProp.EnableEnhanceFirstScan = false;                                                      // 小间距低灰 首行增强
            scanBdProp.FirstScanCompensation = 0;                                                          // 小间距低灰 首行补偿
            scanBdProp.OtherScanCompenscation = 0;                                                         // 小间距低灰 非首行补偿
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.DataHighLow = true;                                                                 // 数据高低位交换
            scanBdProp.RegGroupCnt = 15;                                                                   // 芯片组数

            #region // 芯片独有属性            

            // Each call attaches a fresh extended property whose register defaults are already
            // set, so nothing is shared between boards.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // GetChipExtendProperty always returns a ChipTL3102UDRGBVExtendProperty, so the cast
            // here gets that type. Its ScanType copies the module scan type, which is Scan32 at
            // this point.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipTL3102UDRGBVExtendProperty).ScanType = (byte)(scanBdProp.StandardLedModuleProp.ScanType);
            }

            // Gains are set only when the extended property implements ICurrentGainChip. All four
            // channel gains are set from the green default returned by GetDefaultGain.
            if (scanBdProp.ChipPropey is ICurrentGainChip)                                                // 恒流设置
            {
                ICurrentGainChip currentGainChip = scanBdProp.ChipPropey as ICurrentGainChip;
                int redGain, greenGain;
                float minCurrent;
                currentGainChip.GetDefaultGain(out redGain, out greenGain, out minCurrent);
                scanBdProp.RedGain = greenGain;
                scanBdProp.GreenGain = greenGain;
                scanBdProp.BlueGain = greenGain;
                scanBdProp.VRedGain = greenGain;
            }
            #endregion

            // The method does no validation of param and returns true on every path.
            return true;
        }
        #region -- 芯片自定义属性 --
        /// <summary>
        /// 获取芯片自定义属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are applied before the object is returned, so callers never
            // receive an instance without them.
            ChipTL3102UDRGBVExtendProperty t = new ChipTL3102UDRGBVExtendProperty();
            t.SetChipRegisterDefaultValue();
            return t;
        }
        #endregion

        #endregion

        #region - SetAutoStepDataGroupShowHigh -

        /// <summary>
        /// 设置扫描板属性帧数据组概要显示数据组显示高度参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">传出参数,数据组高度</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // TL3102UD
            showHigh = 0x50;
            // A fixed height (0x50, that is 80) that does not depend on param; the same value is
            // used for the irregular and RGB displays below.
            return true;
        }

        #endregion

        #region - SetIrregularDataGroupShowHigh -

        /// <summary>
        /// 设置不规则数据组概要显示数据组显示高度参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">传出参数,数据组显示高度</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // TL3102UD
            showHigh = 0x50;
            // Same fixed 0x50 as the regular data-group display.
            return true;
        }

        #endregion

        #region - SetAutoStepRGBShowHigh -

        /// <summary>
        /// 设置RGB组合映射高度(智能设置使用)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">传出参数,RGB高度</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // TL3102UD
            showHigh = 0x50;
            // Same fixed 0x50 as the data-group displays.
            return true;
        }

        #endregion

        #region - SetAutoStepScanTypeShowHigh -

        /// <summary>
        /// 设置扫描方式高度参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">传出参数,扫描方式高度</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // TL3102UD
            showHigh = 0x01;
            // The scan-type display gets height 1, unlike the 0x50 used by the other display
            // heights.
            return true;
        }

        #endregion

        #region - IsSupportScanType -

        /// <summary>
        /// 是否支持扫描方式
        /// </summary>
        /// <param name="param">智能参数设置</param>
        /// <returns>支持该扫描方式返回true,反之false</returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            // The supported list is rebuilt on every call and the check is a linear search through
            // it.
            ScanType scanType = param.ScanType;
            List<ScanType> types = GetSupportScanType();
            // Any scan type whose numeric value is outside 1 to 80, or not defined in the enum,
            // yields false.
            if (types.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取芯片所支持扫描方式
        /// </summary>
        /// <returns>芯片所支持扫描方式列表</returns>
        private List<ScanType> GetSupportScanType()
        {
            // 支持扫描方式范围为 1~80
            List<int> types = new List<int>();
            // Candidate numeric values 1 to 80 inclusive; 0 is never a candidate.
            for (int i = 1; i <= 80; i++)
            {
                types.Add(i);
            }

            List<ScanType> supportTypes = new List<ScanType>();
            foreach (int id in types)
            {
                // Keeps only the values that name an enum member. Parsing the number as text gives
                // the same member as a direct cast would.
                if (Enum.IsDefined(typeof(ScanType), id))
                {
                    supportTypes.Add((ScanType)Enum.Parse(typeof(ScanType), id.ToString()));
                }
            }

            // The result holds enum members in ascending numeric order, with no duplicates.
            return supportTypes;
        }

        #endregion

        #region - FileAutoStepScanTypeScanBoardPropContent -

        /// <summary>
        /// 文件设置每行扫描板载扫描方式属性内容
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">传出参数,每行扫描板载扫描属性</param>
        /// <returns>设置成功返回true,反之false</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Relies on FillScanBdPropDefaultContent having already written module counts, pixel
            // sizes, cascade type, DataGroup and ICNumber into scanBdProp.
            bool isNormalModule = param.IsNornalModule;

            // A new info object is created only to read the chip's channel count.
            ChipTL3102UDInfo info = new ChipTL3102UDInfo();
            int scanTypeInt = Convert.ToInt32(param.ScanType);

            int chipChannelNum = info.ChannelNumPerChip;
            int driverNumPerColors = param.DriverNumPerColor;

            // Example: 4 module columns of 64 pixels give a width of 256; height is worked out the
            // same way from rows.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;   // 屏宽
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;  // 屏高
            // With Left or Right cascading, data groups stack per module row; otherwise they stack
            // per module column.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right))
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;  // 物理数据组数
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)                                                                                        // 统一模组
            {
                int totalPointsInTable = 0;
                // Integer arithmetic. Example: 64×32 = 2048 pixels, DataGroup 2 and scan value 16
                // give 32 data-group rows, so TotalPointInTable = 64. A DataGroup or scan value of
                // 0 makes this division throw DivideByZeroException.
                int dataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeInt;                           // 数据组行
                totalPointsInTable = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                                     scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointsInTable / dataGroupNum;            // 数据组内总点数

            }
            else   // 异形模组
            {
                // Irregular modules take the point count from the hardware instead: channels per
                // chip times drivers per colour. Under SM drive with a non-zero serial colour
                // count it is divided by that count, for example 48×2/3 = 32.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNum * driverNumPerColors;
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM) &&
                   (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (chipChannelNum * driverNumPerColors) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            #region ---每行扫描板载显示驱动组数---

            // The shift count multiplies the per-table points by the module count along the
            // cascade direction. This is the opposite axis from the one used for
            // PhysicalDataGroupNum above.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.Left) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right))
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;    // 每行扫描板载显示驱动组数
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;    // 每行扫描板载显示驱动组数
            }

            #endregion

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM)
            {
                // Order matters here: PointNumberPerDriver and LogicalShiftUnitNum capture the
                // computed count before ShiftUnitNum is replaced by 48 per IC. For example,
                // ICNumber 3 gives 144.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = 48 * scanBdProp.ICNumber;                                                     // 消影驱动下Shift移位脉冲的个数
            }
            else
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }

            // Runs last because the conversion reads the board after all of the counts above have
            // been written.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);                       // 逻辑数据组数
            return true;
        }

        #endregion

        #region - FileEndAutoStepScanTypeScanBoardPropContent -

        /// <summary>
        /// 智能设置结束时设置扫描板属性内容
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">传出参数,每行扫描板载扫描属性</param>
        /// <returns>设置成功返回true,反之false</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Runs at the end of the setup and only touches address extension and, for serial
            // decoders, the blanking time.
            SmartSetMode setMode = param.SmartSetMode;   // 智能设置模式

            byte addExtend = param.AddrExtend;                             // 地址扩展
            scanBdProp.AddrExtend = addExtend;

            // 设置小消隐读FPGA时间
            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decoders get a recomputed blanking time, based on the board's
            // SerialDecodeRepeatTimes. Unlike GetDefaultBlinkTime, no 0x19 floor is applied here,
            // and other decoders keep their current value.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                // 获取串行解码数据信号默认消隐时间
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        #endregion

        #region - SetAutoStepPointDistributeScanBoardDefaultParam -

        /// <summary>
        /// 设置刷新率更新的默认扫描板属性参数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>设置成功返回true,反之false</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The field rate drives the first capacity calculation below.
            float fieldRate = param.FieldRate;

            #region ---设置不同驱动类型扫描板属性---

            scanBdProp.GrayMode = GrayModeType.NonLinear;
            scanBdProp.GrayRealize = GrayRealizeType.GrayInsertPointBlank;
            // Integer division truncated to a byte, using a different points-per-IC constant for
            // SM drive. PointNumberPerDriver must already have been set by
            // FileAutoStepScanTypeScanBoardPropContent.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SM)
            {
                scanBdProp.ICNumber = (byte)(scanBdProp.PointNumberPerDriver / DefaultPropertyValue.POINTS_PER_DIC_SHOW_ASCII);
            }
            else
            {
                scanBdProp.ICNumber = (byte)(scanBdProp.PointNumberPerDriver / DefaultPropertyValue.POINTS_PER_DIC);
            }

            // ScanBdCap is recalculated from the current board state, so ICNumber and gray
            // settings have to be in place before this call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);                                      // 更新缓冲区容量 --TxdVS
            int totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // Overwrites the ShiftUnitNum derived in FileAutoStepScanTypeScanBoardPropContent with
            // a fixed number of units per IC.
            scanBdProp.ShiftUnitNum = DefaultPropertyValue.SHIFT_UNIT_NUM_PER_IC * scanBdProp.ICNumber; // 单板行移位数(每行从FPGA送往扫描板的GCLK脉冲数)
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // When the total units do not exceed the shift units, the reference count drops to 1.
            // Capacity is then recalculated with MinIntervalMsTime in place of the field rate, and
            // the total is read again.
            if (totalUnitNum <= shiftUnitNum)  // 总消隐点数不足时,参考换行数设置成1
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, param.ChipInfo.MinIntervalMsTime); // 更新缓冲区容量 --TxdVS
                totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // Keeps the extended property's scan type in step with the module scan type, which may
            // have changed since the defaults were filled.
            if (scanBdProp.ChipPropey is ChipTL3102UDRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipTL3102UDRGBVExtendProperty).ScanType = (byte)(scanBdProp.StandardLedModuleProp.ScanType);
            }

            List<byte> subfieldNumOfPreScanLine;
            // Splits the gray subfields across reference periods using the same gray parameters
            // that the OE table below is built from.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,                                // 分配每个输入同步信号周期内含有的灰度子场个数
                                                  scanBdProp.GrayRealize,
                                                  scanBdProp.GrayDepth,
                                                  scanBdProp.GrayMode,
                                                  scanBdProp.SubFields,
                                                  out subfieldNumOfPreScanLine);

            // Read after the last UpdateParameters call, so it reflects the retry when that branch
            // ran.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;                     // 计算每个灰度子场的点亮时间

            // Writes the OE table to the fixed temporary path, replacing whatever an earlier run
            // left there under that name.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize,                  // 生成oe file
                                            scanBdProp.LowGrayQuery, scanBdProp.GrayDepth,
                                            scanBdProp.GrayMode, scanBdProp.SubFields);
            scanBdProp.TotalUnitNum = totalUnitNum;                                                         // 总消隐点数
            scanBdProp.LightTime = lightTimePerSubField;                                                    // 每场点亮时间
            // Subfield settings are reset to the same single-subfield values written in
            // FillScanBdPropDefaultContent.
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = 0x10;                                                             // 根据灰度插点方式可计算出
            #endregion

            return true;
        }
        #endregion

        #region - SetAutoStepPointDistributeTablePoint -

        /// <summary>
        /// 设置点数分配列表点数
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="TotalPointInTable">传出参数,表中总点数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            // For a uniform module, the point count is taken unchanged from param.
            bool isNormalModule = param.IsNornalModule;     // 是否是统一模组
            ChipTL3102UDInfo info = new ChipTL3102UDInfo();

            if (isNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                // Integer division: for example, 48 channels give 16 per colour, and with 2
                // drivers per colour that is 32 points. A channel count below 3 gives 0.
                TotalPointInTable = (info.ChannelNumPerChip / 3) * param.DriverNumPerColor;
            }

            return true;
        }

        #endregion

        #region - GetSpecialPackagesEnterDistributePoint -
        /// <summary>
        /// 由点数分配进入灯板配置的时候需要特殊的命令，没有则返回null
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list is never null and always holds exactly one command.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            // The register address is split into a high part and a low part.
            RegisterAddress startAdd = new RegisterAddress
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104,
            };

            // The payload is one byte, which C# initialises to zero, followed by a 1000 ms delay
            // before the next command.
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = startAdd, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });

            return true;
        }
        #endregion
        #region ====  私有成员 ====
        /// <summary>
        /// 获取扫描板属性默认参数--小消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 0x19 (25) is both the default and the floor.
            int blinkTime = 0x19;
            // Worked example for serial decoders: a computed 12 becomes 25 and a computed 40 stays
            // 40. Non-serial decoders always get 25.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                // 获取串行解码数据信号默认消隐时间
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 0x19);
            }
            return blinkTime;
        }
        #endregion

        #endregion
    }
}
