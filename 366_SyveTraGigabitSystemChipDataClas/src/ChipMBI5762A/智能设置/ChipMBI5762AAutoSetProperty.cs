/*
 * Builds the auto-setup ("智能设置") flow for the MBI5762A chip. It fixes the order of the setup steps
 * and loads a complete scan-board property set with chip defaults. It then recomputes the
 * geometry, point counts and shift units from the module and cascade parameters. Last, it fixes
 * the sub-field capacity and mirrors scan settings into the chip's extended register object. The
 * steps share one ScanBoardProperty passed by ref, so later steps read values that earlier steps
 * wrote, such as ModuleCols, DataGroup, ScreenDriveType and SerialColorNum.
 * FillScanBdPropDefaultContent also writes param.FieldRate, which the point-distribution step
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipMBI5762A.智能设置
{
    public class ChipMBI5762AAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// Per-instance calculator used only by FillScanBdPropDefaultContent to derive
        /// TotalUnitNum; the point-distribution step uses param.ChipInfo.ScanBdCap instead, so the
        /// two sub-field figures come from different objects.
        /// </summary>
        private ChipMBI5762APerformanceParamCalc _calculator { get; set; } = new ChipMBI5762APerformanceParamCalc();
        // The field rate the capacity is recomputed at when the shift is short; no value in the tree: 60 Hz, as the MBI5756 wizard (103) (placeholder).
        private const float CardFastestField = 60f;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5762AAutoSetProperty() { }
        #endregion 构造函数

        #region 智能设置参数以及变量
        public override bool IsUseNewModule => true;

        public override int GetScannerPropertyAccessorMinOE => 22;

        public override ChipType ChipType => new ChipType(346, false);
        #endregion 智能设置参数以及变量


        #region 智能设置流程

        /// <summary>
        /// Walks a fixed chain: defaults, scan type, data output, point distribution, latency,
        /// repeaters, packet send, end. Any step not in the switch, End included, maps to End. The
        /// method returns true in every case, so callers cannot detect an unknown step from the
        /// result.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.End;

            switch (curStep)
            {
                case AutoSetStepType.ScanBoardDefaultParam:
                    {
                        nextStep = AutoSetStepType.ScanType; // 扫描方式配置
                        break;
                    }
                case AutoSetStepType.ScanType:
                    {
                        nextStep = AutoSetStepType.DataOutput; // 数据配置
                        break;
                    }
                case AutoSetStepType.DataOutput:
                    {
                        nextStep = AutoSetStepType.PointDistribute; //点分布配置
                        break;
                    }
                case AutoSetStepType.PointDistribute:
                    {
                        nextStep = AutoSetStepType.LatencyDelayLightTimeRatio; // 延迟管数
                        break;
                    }
                case AutoSetStepType.LatencyDelayLightTimeRatio:
                    {
                        nextStep = AutoSetStepType.EnterRepeat; // 重发器数
                        break;
                    }
                case AutoSetStepType.EnterRepeat:
                    {
                        nextStep = AutoSetStepType.ChipPacketSend; // 数据下发
                        break;
                    }
                case AutoSetStepType.ChipPacketSend:
                    {
                        nextStep = AutoSetStepType.End; // 写入显示屏配置
                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// 设置扫描板基础默认参数
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 此处不能用ScannerProperty的参数,因为此时还未调用
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePointCols = param.PixColsInMod;
            byte modulePointRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int modulePerCardCols = param.ScannerLoadColumn; // 每块扫描板带载的箱体列数
            int modulePerCardRows = param.ScannerLoadRow; // 每块扫描板带载的箱体行数
            bool ghostSignalEn = param.IsGhostSignalNegation;
            int driverNumPerColor = param.DriverNumPerColor;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            ScanType scanType = param.ScanType; // 横扫描
            OEPolarityType oePolatityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType; // 级联方向
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType; // 数据组输出模式

            // 设置扫描板扩展属性
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // Gains are seeded only when the extended property implements ICurrentGainChip. Only
            // sumCode is used: outputCol and currentFactor are read and then dropped, and the same
            // code goes to all four colour channels.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip currentGainChip = scanBdProp.ChipPropey as ICurrentGainChip;
                int outputCol;
                int sumCode;
                float currentFactor;
                // 得到默认的增益
                currentGainChip.GetDefaultGain(out outputCol, out sumCode, out currentFactor); // 默认应该设置为OutputCol=3(QIC数为3), SumCode = 否, Current = 1.

                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = sumCode;
            }

            // 传入参数,永久保存
            param.FieldRate = 20;

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2; // DCLK相位
            scanBdProp.DclkHigh = 5;

            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType32; // 默认 1/32 扫描 

            scanBdProp.ShiftUnitNum = 960; // 点数 // 默认值为960
            // Passes the caller's scan type, not the ScanType32 written just above. Non-serial
            // decoding gives 25; serial decoding gives the helper's value, but never below 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlankTime(decodeType, scanType, enterRepeatTimes); // 小于25会有残影或滚动条 
            // Runs after ShiftUnitNum and the blank time are set, but before GclkNumPerScan,
            // RefNumPerVs, SubFields and GrayDepth are assigned below. Any of those the calculator
            // reads still hold their incoming values at this point.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);
            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield(); // 单场OE显示时间：TotalUnitNum / InClk

            scanBdProp.GclkNumPerScan = 513; // 每扫时钟数 // 默认为513
            scanBdProp.RefNumPerVs = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 1188;

            scanBdProp.SubFields = 8;
            scanBdProp.GrayDepth = 14;
            scanBdProp.MaxGammaValue = 65532; // 最大灰度 = 65535 - 3

            scanBdProp.DrivedDclkMode = 1; // Global Dclk
            scanBdProp.DrivedDclkModeContinuation = 1; // Continuation Global Dclk  
            scanBdProp.FirstGclkScanAdjust = 0; // 父场下的第一场调整关闭 

            scanBdProp.BadPointEn = 0x4; //本盒消除坏点         
            scanBdProp.RegCgfMode = 18; // 版本号表示使用的寄存器为5258的寄存器  本盒消除坏点(7:是否虚拟过扫  4:是否消除坏点： 3:IO电平 1～0：寄存器配置  

            scanBdProp.IsOpenClearBlankLine = false; // 强制关闭开启空行信号
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;

            scanBdProp.MBI515xDeltaT = 0x0c; // 等于12, 5258需要4, 5258D需要12
            scanBdProp.MBI515xDhT = 0x08; // 等于8

            scanBdProp.GammaValue = 28; // 保持跟5261一致

            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = scanBdProp.GreenBright = scanBdProp.BlueBright = scanBdProp.VRedBright = 255;

            scanBdProp.ModuleCols = modulePerCardCols;
            scanBdProp.ModuleRows = modulePerCardRows;

            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = ghostSignalEn; // 是否开启消隐信号

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType; // 驱动类型：直接驱动还是典驱动

            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.NormalOrder;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // Packs the group indices one per nibble, index 0 in the lowest nibble, which gives
            // 0x76543210. Groups therefore map to themselves in ascending order.
            uint tempDataGroupSeg = (uint)7 << 28 | (uint)6 << 24 | (uint)5 << 20 | (uint)4 << 16 | 3 << 12 | 2 << 8 | 1 << 4 | 0;
            CustomTransform.IntToDataGroupSequence(tempDataGroupSeg, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePointCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePointRows;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16; // 物理数据组输出数量

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEPositive;

            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = 0x01; //1选择DIV+4分频 

            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.IsIrRegular = false; // 是否红外规整
            scanBdProp.IsDExtendMode = false; // 是否D扩展模式       

            scanBdProp.GrayMode = GrayModeType.GrayMode1; // 灰度模式 0为Mode1   1为Mode2      
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.LatDelay = 0x00; // 点亮等待时间
            scanBdProp.ABCDRollOver = false; // ABCD打横滚动关闭

            scanBdProp.LightTimeRatio = 100;

            scanBdProp.IsEnableCalibration = false; // 使能亮度校正
            scanBdProp.CoefSourceType = CoefficientSourceType.TableRandomSmooth; // 亮度调整来源表随机或者表细腻

            // The default ABCD code holds ascending nibbles. SerialDecNE replaces it with the
            // alternate pattern, and the same decode check then picks the NewScanABCDCode fill
            // below.
            ulong tempABCDcode = 0xFEDCBA9876543210; // 扫描ABCD信号顺序
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialDecNE)
            {
                tempABCDcode = 0x7BDE7BDE7BDE7BDE;
            } // 解决 4/8扫动态缝隙  
            CustomTransform.IntToABCDCode(tempABCDcode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialDecNE)
            {
                // Writes ScanType/4 groups of four fixed entries. For a scan-type value of 32 that
                // is 8 groups, covering entries 0 to 31. A value that is not a multiple of 4
                // leaves the trailing entries as they were.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 0] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Non-serial decoding writes identity entries: entry i holds i for every scan
                // line.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)(i);
                }
            }

            byte tempRGBValue = 0xE4;
            CustomTransform.ByteToRGBCode(tempRGBValue, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // Every index divisible by 5 gets 0x7FF (all 11 low bits set), and every other index
            // gets 0. Earlier contents of the matrix are fully overwritten.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                scanBdProp.ColorMatrix[i] = (i % 5 == 0 ? 0x7FF : 0); // 111 1111 1111
            }

            ushort zeroBrightLineThreshold = 0x00;

            scanBdProp.RedNoCorrectionThreshold = zeroBrightLineThreshold;
            scanBdProp.GreenNoCorrectionThreshold = zeroBrightLineThreshold;
            scanBdProp.BlueNoCorrectionThreshold = zeroBrightLineThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = zeroBrightLineThreshold;

            ushort defaultAttenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultAttenuation;

            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LowGrayCompensation = 0x00;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Disable;
            scanBdProp.AddrExtend = 0x00;

            scanBdProp.TwentyDataGroupEnable = false; // 16数据组和20数据组转换
            scanBdProp.GroupSwapEnable = false;
            // Identity mapping (entry i holds i), matching GroupSwapEnable = false, so no group is
            // swapped.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode = false; // 串口对称输出
            scanBdProp.IsCloseGhostSignal = false; // 关闭串口消隐
            scanBdProp.IsReverseScanOutput = false; // 串口反扫输出

            scanBdProp.Is24DataGroup = scanBdProp.Is28DataGroup = false;

            scanBdProp.DriverFucntion = 0x03;
            scanBdProp.EnableDirectMode = false; // 直接消隐
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Disable; // 通用红外功能

            scanBdProp.BrightPriorityMode = PriorityMode.None; // 选择画质:无优先

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128; // 普通模式发送点数
            scanBdProp.PointNumberPerDriver = 128; // 普通模式每片芯片点数, 驱动每片要发送的点数

            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.LogicalShiftUnitNum = 320;

            // 默认一个扫描周期（或一场）内的单个灰阶的第1个Scan的LED点亮时间,芯片软件设置亮度有效范围 2000～30000 // 针对5261（0-65535） // OE有效时间 // 调整OE有效时间 // OE打开时间
            scanBdProp.LightTime = 25000;

            #region 遥控补灰属性
            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x40;
            #endregion 遥控补灰属性

            #region 子场分布
            // Clears the whole distribution so that only the first entry, 16, is non-zero. The
            // point-distribution step writes the same 16 again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            #endregion

            #region 设置RowsCtrlByDataGroup
            // Every entry ends at 16 whatever the array length; the clear before the loop does not
            // change the result.
            int rowsCtrlByDataGrouplen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCtrlByDataGrouplen);
            for (int i = 0; i < rowsCtrlByDataGrouplen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            // 设置旋转 方向
            scanBdProp.CabinetRotateAngle = RotateAngle.RotateAngle270;
            #endregion  设置RowsCtrlByDataGroup

            scanBdProp.IsOpen5958Exchange = false;

            // 灯珠模式
            scanBdProp.OperatingMode = ChipOperatingMode.SimplexMode;

            var chipCfgCurrentRisingTime = ChipCfgCurrentRisingTime.CurrentRisingTime;
            scanBdProp.CurrentRisingTime = chipCfgCurrentRisingTime;

            // 恒流配置
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentRange;

            // 恒流速度
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.SpeedType1;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.SpeedType1;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.SpeedType1;

            scanBdProp.EnableEnhanceFirstScan = false; // 不使能首行增暗

            scanBdProp.FirstScanCompensation = 0; // 默认不增暗

            scanBdProp.OtherScanCompenscation = 0; // 默认不增暗

            scanBdProp.IsOpenLowAshCompensation = false;//灰阶是否增强

            scanBdProp.LowAshCompensationTwo = 0;//初始化二次补灰参数为0，不使用

            return true;
        }

        /// <summary>
        /// Advanced mode is set after the register defaults are loaded, so it ends true whatever
        /// those defaults contain.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipMBI5762ARGBVExtendPropertyDao extendProp = new ChipMBI5762ARGBVExtendPropertyDao();
            extendProp.SetChipRegisterDefaultValue();
            // R2版本默认开启高级模式
            extendProp.IsAdvancedMode = true;
            return extendProp;
        }

        /// <summary>
        /// 设置DataGroup步骤智能设置控件的显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The irregular data-group step and the RGB step both delegate here, so all three
            // share this height of 32.
            showHigh = 32;

            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;

            return true;
        }

        /// <summary>
        /// 是否支持某扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Supported means the enum value lies in the list built from integers 1 to 32.
            ScanType scanType = param.ScanType;
            List<ScanType> list = GetSupportScanType();

            return list.Contains(scanType);
        }

        /// <summary>
        /// Tries each integer from 1 to 32 and keeps only those defined in ScanType, in ascending
        /// order. Undefined integers are skipped, and enum members above 32 are never included.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> list = new List<int>();
            // 此处限制在32扫及以下
            for (int i = 1; i <= 32; i++)
            {
                list.Add(i);
            }

            List<ScanType> supportList = new List<ScanType>();
            foreach (var item in list)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    // Parsing the integer's string yields the enum member with that numeric value;
                    // IsDefined has already ruled out unnamed values.
                    supportList.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }

            return supportList;
        }
        /// <summary>
        /// Rebuilds the geometry from the module counts that FillScanBdPropDefaultContent copied
        /// into scanBdProp. It must therefore run after that method; otherwise Width and Height use
        /// whatever ModuleCols and ModuleRows currently hold.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule; // 是否是普通模式
            ChipMBI5762AInherentProperties chipInfo = new ChipMBI5762AInherentProperties();
            int curScanType = Convert.ToInt32(param.ScanType);
            int driverChannelNum = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols; // 模组列数 * 点数
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows; // 模组行数 * 点数

            // Horizontal cascades multiply data groups by module rows, and other cascades multiply
            // by module columns. Example: DataGroup 4 with 3 module rows, cascading LeftToRight,
            // gives 12 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                // 数据组=数组组 * 模组行数
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup *
                    scanBdProp.ModuleRows;
            }
            else
            {
                // 数据组=数组组 * 模组列数
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup *
                    scanBdProp.ModuleCols;
            }

            // 数据组的数量 = 数据组数量 * 扫描类型
            if (isNornalModule)
            {
                // Normal mode divides a module's pixels over the data ports in use, with integer
                // division truncating. Example: 128 by 64 pixels, DataGroup 4, scan 16: 8192 / 64
                // = 128 points per table.
                int totalPoints2 = 0;
                int dataPortUsedNum2 = scanBdProp.StandardLedModuleProp.DataGroup * curScanType;

                totalPoints2 = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPoints2 / dataPortUsedNum2;
            }
            else
            {
                // Other modules use channels per chip times chips per colour. With 16 channels and
                // 3 chips, that is 48. A serial normal-wiring module also divides by
                // SerialColorNum, and the non-zero check keeps that division defined. With 3
                // colours the table gets 16.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = driverChannelNum * driverNumPerColor;

                // 串口模组
                if ((ScreenDriveType.SerialWiringNormal != ScreenDriveType.SerialWiringSyncData
                        && ScreenDriveType.SerialWiringNormal == scanBdProp.StandardLedModuleProp.ScreenDriveType)
                    && 0 != scanBdProp.StandardLedModuleProp.SerialColorNum)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        driverChannelNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // Shift units follow the cascade direction: table points times module columns for
            // horizontal cascades, times rows otherwise. Example: 128 points with 2 columns,
            // cascading LeftToRight, gives 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // For serial normal wiring, PointNumberPerDriver and LogicalShiftUnitNum keep the
            // per-colour count before ShiftUnitNum is scaled by the colour count. Example: 256
            // with 3 colours gives a per-driver count of 256 and a ShiftUnitNum of 768.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialWiringNormal)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Runs last so the conversion sees the PhysicalDataGroupNum and shift figures computed
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool smartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;

            byte addrExtend = param.AddrExtend;

            // Of the final scan-type values, only the address extension is copied across; the
            // smart-mode flag computed above is not applied.
            scanBdProp.AddrExtend = addrExtend;

            return true;
        }

        // MBI5043/MBI5051/M5063/M5204 芯片在扫描板数据发送完毕后需要给特定地址发送特定包
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds two register writes: a single zero byte to the first address with a 1000 ms
            // delay, then 0x01 to the second address with a 2000 ms delay. The method always
            // succeeds.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            ChipCommonData.RegisterAddress addrObj1 = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x0104 };
            ChipCommonData.RegisterAddress addrObj2 = new ChipCommonData.RegisterAddress() { HightAddress = 0x0100, LowAddress = 0x0090 };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = addrObj1,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = addrObj2,
                DelayTimeMilllSecond = 2000,
                ScanParamDataBytes = new byte[] { 0x01 }
            });

            return true;
        }

        /// <summary>
        /// Forces PWM gray mode 1, then sizes the sub-field capacity at the field rate stored in
        /// param. This is 20 if FillScanBdPropDefaultContent ran and nothing changed it since.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            scanBdProp.GrayMode = GrayModeType.GrayMode1;
            scanBdProp.GrayRealize = GrayRealizeType.PWMGrey;

            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int totalShiftUnitNum = scanBdProp.ShiftUnitNum;
            // When one scan's shift units are fewer than a sub-field's units, RefNumPerVs drops to
            // 1 and the capacity is recomputed at CardFastestField; TotalUnitNum below takes
            // the value read after this recompute.
            if (totalShiftUnitNum < totalUnitNumPerSubField)
            {
                scanBdProp.RefNumPerVs = 1;

                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, CardFastestField);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // Mirrors the scan type, sub-field count and gray depth into the chip's register
            // object; the byte casts keep only the low 8 bits. The mirroring is skipped when
            // ChipPropey is some other type.
            if (scanBdProp.ChipPropey is ChipMBI5762ARGBVExtendPropertyDao)
            {
                var chipPropey = scanBdProp.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
                chipPropey.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipPropey.SubField = (byte)scanBdProp.SubFields;
                chipPropey.GrayDepth = scanBdProp.GrayDepth;
            }

            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;

            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }


        /// <summary>
        /// Normal modules pass param.TotalPointInTable through unchanged. Others divide channels
        /// per chip times chips per colour by SerialColorNum, which has no zero check here, unlike
        /// the scan-type step.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule; // 是否是普通模式
            ChipMBI5762AInherentProperties chipInfo = new ChipMBI5762AInherentProperties();
            TotalPointInTable = isNornalModule ? param.TotalPointInTable : (chipInfo.ChannelNumPerChip * param.DriverNumPerColor / param.SerialColorNum);

            return true;
        }

        /// <summary>
        /// Returns 25 for non-serial decoding. For serial decoding it takes the helper's value for
        /// this scan type and repeat count and raises it to at least 25, so a computed 18 becomes
        /// 25.
        /// </summary>
        private int GetDefaultBlankTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {

            int defaultValue = 25;

            // 非串口解码方式不计算blank
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultValue = Math.Max(defaultValue, 25);
            }
            return defaultValue;

        }
        #endregion 智能设置流程
    }
}
