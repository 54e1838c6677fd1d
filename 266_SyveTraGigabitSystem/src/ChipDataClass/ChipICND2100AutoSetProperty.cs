/*
 * Fills a ScanBoardProperty with ICND2100 defaults and wizard-step results, and is exported
 * through MEF as one ChipAutoSetFactoryBase implementation. GetNextStep maps each wizard step to
 * the next one, and the SetAutoStep…ShowHigh methods and IsSupportScanType shape what each step
 * lets the user pick. FillScanBdPropDefaultContent writes a complete default set, and the other
 * step methods then overwrite parts of it. FileAutoStepScanTypeScanBoardPropContent recomputes
 * size, group and shift counts from the module layout.
 * SetAutoStepPointDistributeScanBoardDefaultParam rederives timing through ScanBdCap and writes
 * the temporary OE table, and FileEndAutoStepScanTypeScanBoardPropContent sets the address
 * extension and blank time. The class holds no fields, so all state flows through the
 * ScanBoardProperty passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.扩展属性;
using System.ComponentModel.Composition;
// using SyveTra.GigabitSystem.Properties; -- the part's Properties/Resources files are not in the tree and nothing here uses them
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// s驱动一体化芯片NationalChip属性
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipICND2100AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 继承父类属性值
        /// <summary>
        /// 新模组标志
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// MBI5024、MBI5025是1版本；其他都是0
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取芯片37扫速下的最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.ICND2100;
            }
        }

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipICND2100AutoSetProperty()
            : base()
        {

        }

        #endregion

        #region 继承父类方法

        /// <summary>
        /// 获取下一个自动设置的步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not named in the switch, including the last listed target
            // OtherOptionShowType, falls through to this DataGroupGammaArithmetic default. The
            // method returns true in every case, so the return value never signals the end of the
            // chain.
            nextStep = AutoSetStepType.DataGroupGammaArithmetic;
            // Chain: DetectScanType → DataGroupShowType → IrregularDataGroupShowType →
            // IrregularSerialRGBShowType → PixelDecodeShowType → GrayMethodShowType →
            // OtherOptionShowType.
            switch (curStep)
            {
                case AutoSetStepType.DetectScanType:
                    nextStep = AutoSetStepType.DataGroupShowType;
                    break;
                case AutoSetStepType.DataGroupShowType:
                    nextStep = AutoSetStepType.IrregularDataGroupShowType;
                    break;
                case AutoSetStepType.IrregularDataGroupShowType:
                    nextStep = AutoSetStepType.IrregularSerialRGBShowType;
                    break;
                case AutoSetStepType.IrregularSerialRGBShowType:
                    nextStep = AutoSetStepType.PixelDecodeShowType;
                    break;
                case AutoSetStepType.PixelDecodeShowType:
                    nextStep = AutoSetStepType.GrayMethodShowType;
                    break;
                case AutoSetStepType.GrayMethodShowType:
                    nextStep = AutoSetStepType.OtherOptionShowType;
                    break;
            }
            return true;
        }
        /// <summary>
        /// 设置是否启用智能设置（默认0无人用 智能设置 1启用智能设置 2播放U盘外接回放卡），国产芯片专用
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Only two run modes can come out of this chip's mapping: a checked box gives
            // UseSmartSet and an unchecked one gives NotUseSmartSet.
            if (isChecked)
            {
                return SmartSetRunMode.UseSmartSet;
            }
            else
            {
                return SmartSetRunMode.NotUseSmartSet;
            }
        }
        /// <summary>
        /// 屏参向导第四步确定后获取该款芯片默认值  屏参文件信号物理组数赋值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Each wizard input copied into these locals is written into scanBdProp below, mixed
            // with fixed ICND2100 starting values. Layout-dependent fields such as Width, Height,
            // PhysicalDataGroupNum, TotalPointInTable and ShiftUnitNum only get placeholders here.
            // FileAutoStepScanTypeScanBoardPropContent recomputes them from the module counts.
            byte SerialColorNum = param.SerialColorNum;
            byte SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte PixColsInMod = param.PixColsInMod;
            byte PixRowsInMod = param.PixRowsInMod;
            byte DataGroup = param.DataGroup;
            byte EnterRepeatTimes = param.EnterRepeatTimes;
            int ScannerLoadColumn = param.ScannerLoadColumn;
            int ScannerLoadRow = param.ScannerLoadRow;
            bool IsGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType SSI_ScrDrv = param.ScrDriveType;
            ScanType SSI_ScanType = param.ScanType;
            OEPolarityType SSI_OEPloarity = param.OEPolarityType;
            DecodeType SSI_DecType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode DataGroupOutPutType = param.DataGroupOutPutType;
            // The fields for other chip families below are switched off or zeroed, so values left
            // over from a previous chip do not carry into this one.
            scanBdProp.IsOpenClearBlankLine = false;

            /********************* MBI5042 *************************/
            scanBdProp.Mbi5042GrayEnhanced = false;

            /********************* MY9262 *************************/
            scanBdProp.My9262GrayEnhanced = false;

            /********************* MBI515x *************************/
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 30;

            /********************* 常规光学屏公用属性 *************************/
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            // The drive type is stored unchanged, and the local copy also selects the StaticA and
            // cnts821x6 branches further down.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = SSI_ScrDrv;
            //smartset 2011/08/09
            scanBdProp.StandardLedModuleProp.OEPolarity = 0;

            //专属
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Clockwise0;

            //模组像素宽
            scanBdProp.StandardLedModuleProp.ModulePixelCols = PixColsInMod;
            //模组像素高
            scanBdProp.StandardLedModuleProp.ModulePixelRows = PixRowsInMod;

            // The wizard's scan type is taken as given, except that a StaticA drive is forced to
            // OneScan.
            scanBdProp.StandardLedModuleProp.ScanType = SSI_ScanType;
            if (SSI_ScrDrv == ScreenDriveType.StaticA)     //静态
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.OneScan;
            }
            //smartset  2011/08/09
            scanBdProp.StandardLedModuleProp.OEPolarity = SSI_OEPloarity;
            scanBdProp.StandardLedModuleProp.DecType = SSI_DecType;
            // Only the Serial6 decoder gets its own line-blank voltage and start-scan rows. Other
            // decoders keep whatever these three fields already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Serial6)//6线刷
            {
                //专属 6线
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            // The same repeat count also feeds GetDefaultBlinkTime when the blank unit count is
            // set below.
            scanBdProp.SerialDecodeRepeatTimes = EnterRepeatTimes;

            //模组信号组数(根据实际选取的控制芯片时，进行组数过滤)
            scanBdProp.StandardLedModuleProp.DataGroup = DataGroup;
            // The sequence word is handed to CustomTransform.IntToDataGroupSequence, which fills
            // DataGroupSequence in place.
            uint seq = 0x76543210;
            //数组信号输入顺序 
            CustomTransform.IntToDataGroupSequence(seq, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            //整屏模组宽数===行扫
            scanBdProp.ModuleCols = ScannerLoadColumn;
            //整屏模组高数
            scanBdProp.ModuleRows = ScannerLoadRow;

            //屏体像素宽
            scanBdProp.Width = 128;
            //屏体像素高
            scanBdProp.Height = 256;

            //屏体信号组数
            scanBdProp.PhysicalDataGroupNum = 16;

            //模组属性 
            scanBdProp.ModCascadeType = ModCascadeType;

            //输出模式 
            scanBdProp.DataGroupOutPutType = DataGroupOutPutType;

            //鬼影处理(消除(0跟别的信号同时拉高)，不消除(0默认拉低))
            scanBdProp.IsGhostSignalNegation = IsGhostSignalNegation;

            //是否消除偏色相关选项  高级属性鬼影开灯消除
            scanBdProp.IsCloseGhostSignal = false;
            //高级属性镜像翻转
            scanBdProp.IsReverseScanOutput = false;
            //一个DCLK串进(1733芯片恒定为25--SCLK)-------误码表所占的点数全局变量
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            //颜色组合优先级   ----外层单元个数
            scanBdProp.PointNumberPerDriver = 128;
            //是否不规则=====测试掩码时啦针对16组信号决定第几组拉高
            scanBdProp.IsIrRegular = false;

            //18比特类型光屏18 bit模式使能
            scanBdProp.Enable18BitModel = false;
            //通过比较板曲面异形编码计算不同的箱体类型
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;

            //实际物理信号输入疏散根据不规则处理
            if (SSI_ScrDrv == ScreenDriveType.cnts821x6)//逻辑疏散
            {
                // A cnts821x6 drive gets 32 logical groups and every other drive gets 16.
                // FileAutoStepScanTypeScanBoardPropContent later replaces this with the result of
                // CustomTransform.RealDataGroupToLogical.
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                //算法默认每个点为8个Bit
                scanBdProp.LogicalDataGroupNum = 16;
            }

            /*芯片功能(此处比较牵涉  2011/08/13ZXIP  DriverFucntion = RGB + ZIP) */
            scanBdProp.DriverFucntion = 0x0f;
            //是否是双通道模式
            scanBdProp.IsDExtendMode = false;
            //是否是>=24组模式
            scanBdProp.Is24DataGroup = false;
            //是否是28组模式
            scanBdProp.Is28DataGroup = false;

            //灰度相关           //RGBV像素灰度级
            scanBdProp.GrayDepth = 16;
            //灰度方法类型(主要是解决低灰效果问题)
            scanBdProp.GrayMode = GrayModeType.GENERAL;
            //恒流换算
            scanBdProp.RefNumPerVs = 10;
            //horBlockingUnitNum top=11  down=20 
            //定义一行扫描时间中消隐时间的单元个数
            scanBdProp.BlankUnitNumPerScan = this.GetDefaultBlinkTime(SSI_DecType, SSI_ScanType, EnterRepeatTimes);
            //扫描行跳变位置 1733 (其他芯片默认为3)
            scanBdProp.RowChangePoint = 3;
            //ABCDE编码滚动(0不滚动，第3行为C  1滚动，第3行为B)
            scanBdProp.ABCDRollOver = false;
            //1bit_data有效 代表需要开灯的
            scanBdProp.GclkNumPerScan = 513;
            //亮度调节百分比[0-100]
            scanBdProp.LightTimeRatio = 100;
            //行移位单元个数(可调整亮度等级)  size74HC595+1 LoadDataUnitNum

            //=======VS周期内能输入的总的BIT(CLOCK)数
            int ShiftUnitNum = 2048;
            //静态
            if (SSI_ScrDrv == ScreenDriveType.StaticA)
            {
                ShiftUnitNum = 320;
            }

            // ShiftUnitNum (2048, or 320 for StaticA) must be set here, before LogicalShiftUnitNum
            // is derived from it near the end of this method.
            scanBdProp.ShiftUnitNum = ShiftUnitNum;

            //==============VS周期内能输出的总的BIT(CLOCK)数，而输出的比特有效最小单位有多少个
            //ShiftUnitNum + Dead_Extend_Unit_Num=324
            scanBdProp.TotalUnitNum = 324;

            //单个子场最大允许的曝光时间 ShiftUnitNum + Plus  ==  325us
            scanBdProp.LightTime = 25000;
            //一个点单元中的DCLK个数
            scanBdProp.DclkUnitCycle = 8;
            //DCLK起始点
            scanBdProp.DclkPhase = 2;
            //DCLK有效长度
            scanBdProp.DclkHigh = 5;
            //当前芯片1行需要灰度方法中需要多少个SCAN倍频 GammaValue + Extra_AOE_Number + Plus
            scanBdProp.GCLKRate = 10;
            //GCLK起始位置
            scanBdProp.GCLKPhase = 5;
            //输出GCLK到LD的比
            scanBdProp.GCLKDuty = 5;
            //子场个数
            scanBdProp.SubFields = 1;
            // Clearing first leaves one sub-field part of 16 and all the others zero, which
            // matches SubFields = 1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            //行高度
            int count = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            //每条扫描线所占行数据
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, count);
            // Every entry gets 16, whatever the array length.
            for (int i = 0; i < count; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 4096;
            // Calibration starts off, with coefficients taken from the developer source.
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.FromDeveloper;

            //切换成INT
            ulong ABCDSequence = 18364758544493064720;
            // Serial2 decoders use a different ABCD sequence word, and all other decoders share
            // the default one.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Serial2)
            {
                ABCDSequence = 8925707706986036190;
            }

            // The chosen word is unpacked into ScanABCDCode in place.
            CustomTransform.IntToABCDCode(ABCDSequence, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            //按16行去扫描：000 001 010 011 100 101 110 111 (0000 0001 0101 0011 1001 0101 0111 ) 
            byte RGBCodesequence = 0xE4;

            // The RGB order byte is unpacked into RGBCode in place.
            CustomTransform.ByteToRGBCode(RGBCodesequence, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array is allocated on every call, so earlier NewScanABCDCode contents are
            // dropped. It is then filled with the identity order 0, 1, 2 … MAX_SCAN_NEW − 1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            //新增属性 ScanABCDCode顺序赋值 手动设置
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            #region  恒流芯片设置
            // This check reads the extension object scanBdProp already carries, because the new
            // ICND2100 extension is assigned only at the end of the method. If that object is not
            // an ICurrentGainChip, all four gains keep their current values.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int red, common;
                float correctRatio;

                ICurrentGainChip driver = scanBdProp.ChipPropey as ICurrentGainChip;
                // GetDefaultGain reports a red value, a common value and a ratio through out
                // parameters.
                driver.GetDefaultGain(out red, out common, out  correctRatio);

                // Only the common value is applied, so red, green, blue and virtual red all start
                // with the same gain.
                scanBdProp.RedGain = common;
                scanBdProp.GreenGain = common;
                scanBdProp.BlueGain = common;
                scanBdProp.VRedGain = common;
            }
            #endregion

            #region IC芯片特有

            // -----------新增加属性 对称输出模式开关

            scanBdProp.IsSymmetricalOutputMode = false;

            #endregion


            //公用调色系数矩阵 20110409增加
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Every fifth element from index 0 gets 0x7ff and the rest get 0. For a
                // four-by-four matrix stored row by row, that is indices 0, 5, 10 and 15, which
                // form a diagonal matrix.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            //校正无调节时的阈值，取值范围：0～8191（0x1FFF）
            //校俸调筒时没有效果的校正电流取值
            //校正过调节时的衰减系数，取值范围：0～8191（0x1FFF）1966增加，需要根据光学测试计算出得到比较好的屏幕
            UInt16 thresholdValue = 0;
            // All four colour channels share one no-correction threshold of 0.
            scanBdProp.RedNoCorrectionThreshold = thresholdValue;
            scanBdProp.GreenNoCorrectionThreshold = thresholdValue;
            scanBdProp.BlueNoCorrectionThreshold = thresholdValue;
            scanBdProp.VirRedNoCorrectionThreshold = thresholdValue;


            UInt16 attValue = 1883;
            int[] ary = new int[4];
            // All four channels likewise share one attenuation value.
            scanBdProp.RedNoCorrectionAttenuation = attValue;
            scanBdProp.GreenNoCorrectionAttenuation = attValue;
            scanBdProp.BlueNoCorrectionAttenuation = attValue;
            scanBdProp.VirRedNoCorrectionAttenuation = attValue;

            //分组控制点数
            scanBdProp.CtrlEndPoint = 20;
            //低灰增补,针对USI515X 芯片问题增加 2011-01-14增补
            scanBdProp.LowGrayCompensation = 0;
            //低灰查找方式  2011-07-21增补
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LGQM_PADDINGOUT;
            //地址扩展 2011-09-08增补
            scanBdProp.AddrExtend = 0;
            // 扩展模式一次发送20个数据组  2011-09-10增补
            scanBdProp.TwentyDataGroupEnable = false;
            //数据顺序调整使能开关 2011-12-15 增补
            scanBdProp.GroupSwapEnable = false;
            //数据顺序调整使能数组 2011-12-15 增补
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                // Entry i is set to i, giving an identity mapping, and GroupSwapEnable stays false
                // just above.
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }


            //新版移位通道增加相关属性
            scanBdProp.StandardLedModuleProp.SerialColorNum = SerialColorNum;
            // The serial colour count and dots per colour come straight from the wizard. The
            // serial RGB code is then unpacked from a fixed byte into SerialRGBCode.
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = SerialDotsNumPerColor;
            //移位通道(RGB通道信号输入  此处备注:单色 6的话默认就是蓝灯 红外除外  增加括号功能)
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // A cnts821x6 drive gets a fixed logical shift count of 512. Other drives copy
            // ShiftUnitNum set above, so for example a StaticA drive gets 320.
            // FileAutoStepScanTypeScanBoardPropContent overwrites both cases later.
            if (SSI_ScrDrv == ScreenDriveType.cnts821x6)
            {
                //IC解码偏软 默认减少一个DCLK
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                //增益扩展芯片
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            //设置箱体旋转
            scanBdProp.CabinetRotateAngle = RotateAngle.RotateNone;

            //mbi5166光猪光治设置
            scanBdProp.Mbi5166GrayEnhanced = false;
            //mbi5958光猪 光治 0x05
            scanBdProp.IsOpen5958Exchange = false;

            //芯片属性 新增MBI5266 2012-1-6
            scanBdProp.OperatingMode = ChipOperatingMode.Digital;
            ////获取芯片配置寄存器中恒流单元缓慢上升时间	 int MBI5266_RES_NUM ChipConfigIEx5 2012-1-6
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Chip_RTime_1e;

            ////获取芯片内部共阳恒流输出电流范围 int Is_75mA_NUM  ChipConfigIEx9 2012-1-6
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Current_32mA;

            ////m_RedSpeedType 等公共属性中恒流芯片有一组（该组也适用于分色恒流芯片，分色时使用红绿蓝恒流切换的组）
            //新增加每组对应不同的恒流上升时间类型属性
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.LevelNar;
            // All three colour groups get the same current speed type.
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.LevelNar;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.LevelNar;

            // First-scan enhancement, scan compensations and low-ash compensation all start
            // disabled or at 0.
            scanBdProp.EnableEnhanceFirstScan = false;

            scanBdProp.FirstScanCompensation = 0;

            scanBdProp.OtherScanCompenscation = 0;


            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            // 设置扩展属性
            scanBdProp.ChipPropey = this.GetChipExtendProperty();
            // ChipPropey was replaced just above with a fresh extension from
            // GetChipExtendProperty, after the gain block had read the old object.
            return true;
        }

        /// <summary>
        /// 通过界面参数设置DataGroup盒子显示组数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The box height ends up as 8 when smart setting is off. With smart setting on it is
            // also 8, except that a StaticA drive gets 32.
            SmartSetRunMode IsUseSystemSetting = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            //16
            showHigh = 16;
            if (IsUseSystemSetting == SmartSetRunMode.NotUseSmartSet)
            {
                showHigh = 8;
                return true;
            }

            showHigh = 8;
            // For example, smart set on with StaticA gives 32, and smart set on with any other
            // drive type gives 8.
            if (scrDriveType == ScreenDriveType.StaticA)
            {
                showHigh = 32;
            }

            return true;
        }

        /// <summary>
        /// 设置不规则八只一体化的信号组数不规则个数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // This uses the same rule as SetAutoStepDataGroupShowHigh: 8 rows, or 32 for StaticA
            // when smart setting is on.
            SmartSetRunMode IsUseSystemSetting = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            //16
            showHigh = 16;
            if (IsUseSystemSetting == SmartSetRunMode.NotUseSmartSet)
            {
                showHigh = 8;
                return true;
            }

            showHigh = 8;
            if (scrDriveType == ScreenDriveType.StaticA)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// 通过界面参数设置RGB盒子显示条数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The RGB box follows the same rule again: 8 rows, or 32 for StaticA when smart
            // setting is on.
            SmartSetRunMode IsUseSystemSetting = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            //16
            showHigh = 16;
            if (IsUseSystemSetting == SmartSetRunMode.NotUseSmartSet)
            {
                showHigh = 8;
                return true;
            }

            showHigh = 8;
            if (scrDriveType == ScreenDriveType.StaticA)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// 设置不规则8只一体化的扫描方式显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode IsUseSystemSetting = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            // The scan-type box always shows one row, and neither value read above affects the
            // result.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 判断当前设置的扫描方式是否受当前芯片支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type is supported when its numeric value is a defined ScanType between 1 and
            // 32. Any value outside that range, 0 included, is rejected.
            ScanType scanType = param.ScanType;
            List<ScanType> supportScanTypeList = GetSupportScanType();
            if (supportScanTypeList.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 跟据文件窗口的设置来设置扫描方式相关的屏参
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This step recomputes every layout-dependent field from module counts and pixel
            // sizes. For example, 4 module columns of 64-pixel-wide modules give a Width of 256.
            bool IsNornalModule = param.IsNornalModule;
            ChipICND2100Info chipInfo = new ChipICND2100Info();
            // The scan type's numeric enum value is used below as a divisor for the point count.
            int scanType = System.Convert.ToInt32(param.ScanType);
            int ChannelNumPerChip = chipInfo.ChannelNumPerChip;
            int DriverNumPerColor = param.DriverNumPerColor;

            //图象的宽度
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            //图象的高度
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //物理组数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.TopN ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftN)
            {
                //级联方式为由上往下或者由左往右，组数与箱体行数有关
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                // Other cascade directions multiply by ModuleCols instead. For example, DataGroup
                // 2 with 6 module columns gives 12 physical groups.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (IsNornalModule)
            {
                int groupNum = 0;
                // Points per table = pixels per module / (DataGroup × scan value). For example, a
                // 32×16 module with DataGroup 2 and scan value 8 gives 512 / 16 = 32. A DataGroup
                // or scan value of 0 makes this integer division throw, and a remainder is
                // dropped.
                int groupUint = scanBdProp.StandardLedModuleProp.DataGroup * scanType;


                groupNum = (scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows);

                scanBdProp.StandardLedModuleProp.TotalPointInTable = groupNum / (groupUint);
            }
            else
            {
                // Irregular modules instead use channels per chip from ChipICND2100Info times the
                // wizard's drivers per colour.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * DriverNumPerColor;
            }


            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.TopN ||
               scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftN)
            {
                //级联方式为由上往下或者由左往右，组数与箱体行数有关
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                // The shift count runs along the opposite axis from the group count: TopN or LeftN
                // multiplies by ModuleCols, and other directions multiply by ModuleRows. For
                // example, 32 points with 4 module rows give 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            //点数//Smartset 2011/07/29
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.cnts821x6)//增益扩展 interferenceshade_singleClr4npin ShuangZhan
            {
                // For cnts821x6 both branches overwrite the cascade-based ShiftUnitNum just
                // computed. They also set the points per driver and the logical shift count to the
                // per-table point count.
                if (IsNornalModule)
                {
                    //Mbi5321 Frm
                    scanBdProp.PointNumberPerDriver = scanBdProp.StandardLedModuleProp.TotalPointInTable;
                    // Normal modules shift one table per serial colour, so 32 points with 3 serial
                    // colours give 96.
                    scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.StandardLedModuleProp.SerialColorNum;
                    scanBdProp.LogicalShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable;

                }
                else
                {
                    scanBdProp.PointNumberPerDriver = scanBdProp.StandardLedModuleProp.TotalPointInTable;
                    scanBdProp.LogicalShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable;
                    // Irregular modules shift channels per chip times drivers per colour, which is
                    // the same product already stored in TotalPointInTable for this case.
                    scanBdProp.ShiftUnitNum = ChannelNumPerChip * DriverNumPerColor;
                }
            }
            else
            {
                // Other drive types keep the cascade-based ShiftUnitNum and report it as the point
                // count per driver.
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
                scanBdProp.LogicalShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable;

            }
            //16*8/16 = 8组
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 向导的最后一步，设置一些默认的屏参
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetType = param.SmartSetMode;
            //地址扩展在这个地方设置
            byte addrExtend = param.AddrExtend;
            // The address extension is copied from the wizard for every decoder. Only the
            // blank-time step below depends on the decoder.
            scanBdProp.AddrExtend = addrExtend;
            //消影时间放到这个地方设置
            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // The blank time is recalculated only for serial decoders, using the final scan type
            // and repeat count. Like GetDefaultBlinkTime, this result is raised to at least 25.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = Math.Max(CustomTransform.GetSerialDecodeDefalutBlankTime(scanType,
                                                                                              scanBdProp.SerialDecodeRepeatTimes), 25);
            }
            return true;
        }

        /// <summary>
        /// 设置设置八只芯片点分布的时候需要设置的默认扫描板的参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Sets 12-bit gray depth with 2 references per VS, then lets ScanBdCap recompute the
            // timing figures for the wizard's field rate.
            float fieldRate = param.FieldRate;
            //解写入灰度
            scanBdProp.GrayDepth = 12;
            //解灰度方法
            scanBdProp.GrayMode = GrayModeType.GENERAL;
            //折算系数
            scanBdProp.RefNumPerVs = 2;
            //低灰处理方式
            scanBdProp.GrayRealize = GrayRealizeType.REFNUMPERVS;
            //设置属性
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int unitNumPerScan = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If a sub-field's unit count does not exceed the shift units, the reference count
            // drops to 1 and ScanBdCap is rerun at a field rate of 60. The unit count is then
            // reread from that second pass. For example, 1800 units against 2048 shift units
            // triggers the retry.
            if (unitNumPerScan <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                //计算公式 UnitNumPerRefMax << 2 OR UnitMaxNum
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                unitNumPerScan = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            //获取每个子场的曝光分割表
            List<byte> ExtraLevel;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
                                                scanBdProp.GrayRealize,
                                                    scanBdProp.GrayDepth,
                                                    scanBdProp.GrayMode,
                                                    scanBdProp.SubFields,
                                                    out ExtraLevel);

            // The light time is read after ScanBdCap's last update, so it matches the unit count
            // kept above.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            //扫描OE表
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
                                            scanBdProp.GrayRealize,
                                            scanBdProp.LowGrayQuery,
                                            scanBdProp.GrayDepth,
                                            scanBdProp.GrayMode,
                                            scanBdProp.SubFields);

            //填进去
            scanBdProp.TotalUnitNum = unitNumPerScan;
            // TotalUnitNum and LightTime come from ScanBdCap. SubFields and the first part are
            // reset to 1 and 16 only after the OE table above was written from the earlier
            // SubFields value.
            scanBdProp.LightTime = lightTimePerSubField;
            scanBdProp.SubFields = 1;//画子场工具为1
            scanBdProp.SubFieldPart[0] = 16;//画子场工具为16

            return true;
        }

        /// <summary>
        /// 设置点分布八只一体化表的默认点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="totalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Normal modules keep the wizard's point count. Irregular ones use channels per chip
            // times drivers per colour, the same product FileAutoStepScanTypeScanBoardPropContent
            // uses.
            bool IsNornalModule = param.IsNornalModule;
            ChipICND2100Info chipInfo = new ChipICND2100Info();
            if (IsNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }


        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取芯片支持的扫描方式
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Probes every integer from 1 to 32 and keeps those defined in ScanType. The list is
            // rebuilt on each call.
            List<int> valueList = new List<int>();
            for (int i = 1; i <= 32; i++)
            {
                valueList.Add(i);
            }
            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (int value in valueList)
            {
                if (Enum.IsDefined(typeof(ScanType), value))
                {
                    // Parsing the number's string form yields the ScanType member that has that
                    // value.
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }
            return scanTypeList;
        }

        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoders always get 25. Serial decoders take the CustomTransform default
            // for the scan type and repeat count, floored at 25, so a computed 18 becomes 25 while
            // 40 stays 40.
            int defaultBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlinkTime = Math.Max(defaultBlinkTime, 25);// SCLK的个数不能小于25
            }
            return defaultBlinkTime;
        }
        //增益扩展芯片
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call builds a new RGBV extension with its own default ICND2100 property for
            // red, green, blue and virtual red, so no instance is shared between channels or
            // between calls.
            ChipICND2100RGBVExtendProperty extendProperty = new ChipICND2100RGBVExtendProperty();

            extendProperty.RedProperty = new ChipICND2100ExtendProperty();
            extendProperty.GreenProperty = new ChipICND2100ExtendProperty();
            extendProperty.BlueProperty = new ChipICND2100ExtendProperty();
            extendProperty.VRedProperty = new ChipICND2100ExtendProperty();
            return extendProperty;
        }

        #endregion

    }
}
