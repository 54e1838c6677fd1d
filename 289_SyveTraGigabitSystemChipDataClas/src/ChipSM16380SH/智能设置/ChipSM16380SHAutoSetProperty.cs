/*
 * Builds the auto-set wizard's behaviour for the chip type with id 326: the order of wizard steps,
 * a full set of default scan-board properties, recalculation of sizes and point counts once the
 * scan type is known, point-distribution defaults and one extra register command.
 * FillScanBdPropDefaultContent must run first, because it reads the chip name from the group
 * strategy and sets the two instance fields that bound the allowed scan types.
 * SetAutoStepDataGroupShowHigh, its delegating variants and IsSupportScanType then read those
 * fields. The later Fill/File methods work on the same ScanBoardProperty and rely on the module
 * counts and sizes stored by the default fill. The chip id taken from the module driver type is
 * kept in a static on ChipSM16380SHCore, so every instance sees the value from the most recent
 * fill.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipSM16380SH.智能设置
{
    /// <summary>
    /// Auto-set factory and chip-group member for this chip. It carries per-instance scan-type
    /// bounds set during the default fill, so a single instance should go through the wizard steps
    /// in order.
    /// </summary>
    public class ChipSM16380SHAutoSetProperty : ChipAutoSetFactoryBase, IChipGroupMember
    {
        /// <summary>
        /// 参数计算器
        /// </summary>
        private readonly ChipSM16380SHCaculator _calculator = new ChipSM16380SHCaculator();

        /// <summary>
        /// Lowest scan-type integer accepted by GetSupportScanType. It is 17 only for one matched
        /// chip name and 1 otherwise, and stays 0 until FillScanBdPropDefaultContent runs.
        /// </summary>
        private int ScanTypeBeginSeventeen;
        /// <summary>
        /// Highest scan type allowed for the detected chip name. It also sets the data-group,
        /// irregular and RGB show-high limits, and until the default fill runs it holds the enum's
        /// zero value.
        /// </summary>
        private ScanType sacnMax;
        public override bool IsUseNewModule => true;

        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// The id 326 matches the id passed to GetChipGroupStrategy in the default fill.
        /// </summary>
        public override ChipType ChipType => new ChipType(326, false);
        
        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步</param>
        /// <returns>是否成功</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step outside the chain below, including AutoStepIrregular itself, ends at
            // AutoStepInfo. The method returns true in every case.
            nextStep = AutoSetStepType.AutoStepInfo;

            // Steps run as a fixed linear chain: ScanType → DataGroup → DecodeType → RGB →
            // ScrDriveType → Cut → Irregular.
            switch (curStep)
            {

                case AutoSetStepType.AutoStepScanType:
                    nextStep = AutoSetStepType.AutoStepDataGroup;
                    break;

                case AutoSetStepType.AutoStepDataGroup:
                    nextStep = AutoSetStepType.AutoStepDecodeType;
                    break;

                case AutoSetStepType.AutoStepDecodeType:
                    nextStep = AutoSetStepType.AutoStepRGB;
                    break;

                case AutoSetStepType.AutoStepRGB:
                    nextStep = AutoSetStepType.AutoStepScrDriveType;
                    break;

                case AutoSetStepType.AutoStepScrDriveType:
                    nextStep = AutoSetStepType.AutoStepCut;
                    break;

                case AutoSetStepType.AutoStepCut:
                    nextStep = AutoSetStepType.AutoStepIrregular;
                    break;

            }
            return true;
        }

        /// <summary>
        /// 对扫描板属性里的芯片扩展属性,进行填充
        /// </summary>
        /// <param name="scanBdProp">整屏的扫描板属性</param>
        /// <param name="param">智能设置参数</param>
        /// <returns>填充成功或失败</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // GetChipExtendProperty makes a new instance on each call, so any earlier extend
            // property on scanBdProp, with its register values, is replaced here.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int rgbDefalutGain;
                int ledDefalutGain;
                float curDefalutGain;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out rgbDefalutGain, out ledDefalutGain, out curDefalutGain);

                // Only the LED default gain is used. The same value goes into the red, green, blue
                // and virtual-red gains.
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = ledDefalutGain;
            }
            // Static shared state: ChipMemberIndex on every instance returns this value until the
            // next fill overwrites it.
            ChipSM16380SHCore.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;

            ChipSM16380SHRGBVExtendProperty CurRGBProp = new ChipSM16380SHRGBVExtendProperty();

            var TempCurRGBProp = scanBdProp.ChipPropey as ChipSM16380SHRGBVExtendProperty;

            if (TempCurRGBProp != null)
            {
                CurRGBProp = TempCurRGBProp;
            }

            // Looks up the group strategy for chip id 326, orders its members for the Init
            // behaviour and takes the value of the entry keyed "名称识别". That value picks the
            // scan-type branch below.
            var RFIC_NAME = ChipSM16380SHCore.GetChipGroupStrategy(326).Order<IChipGroupMember, string>(this, EnumBehaviourType.Init).FirstOrDefault(x => x.Key == "名称识别").Value;
            // Each branch writes the same value to param.ScanType and sacnMax, so the user's scan
            // type is replaced by the chip's maximum. A name that matches none of the listed
            // strings gets the 64-scan maximum with a lower bound of 1.
            if (RFIC_NAME == "SM16169SW")
            {
                sacnMax = param.ScanType = ScanType.ScanType_16S;
                ScanTypeBeginSeventeen = 1;
            }
            else if (RFIC_NAME == "SM16380SW")
            {
                sacnMax = param.ScanType = ScanType.ScanType_64S;
                ScanTypeBeginSeventeen = 17;
            }
            else if (RFIC_NAME == "SM16269SW" || RFIC_NAME == "SM16189SC")
            {
                sacnMax = param.ScanType = ScanType.ScanType_32S;
                ScanTypeBeginSeventeen = 1;
            }
            else
            {
                sacnMax = param.ScanType = ScanType.ScanType_64S;
                ScanTypeBeginSeventeen = 1;
            }

            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            
            /////////////////////////////////////////////////////////////////////////////
            byte modulePixelCols = param.PixColsInMod; //扫描板上单个模组像素列数
            byte modulePixelRows = param.PixRowsInMod; //扫描板上单个模组像素行数
            byte dataGroup = param.DataGroup; //扫描板数据组
            byte repeatTimes = param.EnterRepeatTimes; //串行译码进入重复级数
            Int32 ModuleCols = param.ScannerLoadColumn; //载入模组列数
            Int32 ModuleRows = param.ScannerLoadRow; //载入模组行数

            bool isNegation = param.IsGhostSignalNegation; //扫描板是否为幽灵关闭
            ScreenDriveType screenDriveType = param.ScrDriveType; // 扫描板驱动类型
            // Read after the branch above, so this is the chip-derived maximum, not the value the
            // user passed in. GetDefaultBlinkTime receives this value.
            ScanType scanType = param.ScanType; //扫描板扫描方式
            DecodeType decodeType = param.DecodeType; //扫描板译码方式
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType; //扫描板模组级联方式
            DataGroupOutPutMode dataGroupOutType = param.DataGroupOutPutType; //数据组输出方式设置



            //扫描板配置参数
            param.FieldRate = 20; // 扫描板帧率
            scanBdProp.DclkUnitCycle = 10; // DCLK时钟相位偏移，恒定为10
            scanBdProp.GCLKRate = 10; // GCLK信号偏移，恒定为10
            // The module's scan type is fixed at 64 here whatever param.ScanType holds. The
            // NewScanABCDCode loops below size themselves from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType_64S;
            scanBdProp.ShiftUnitNum = 320;//数据移位总单元数，根据换算
            // Needs decodeType and the scan type chosen above, and must be set before
            // UpdateCalParameters so the calculator sees it.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);//数据消隐单元数和译码方式相关

            // The calculator is refreshed with a field rate of 20 and 320 shift units. The Get
            // calls that follow depend on this refresh, so they must stay after it.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);//根据参数，实时更新

            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
            scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan(CurRGBProp);
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(CurRGBProp);
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan(CurRGBProp, scanBdProp);
            //单场扫描总GCLK单元数
            scanBdProp.SubFields = 14;//显示子场数，根据灰度深度变化更改
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(CurRGBProp, scanBdProp);
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
        

     

            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 32;
            scanBdProp.DriverFucntion = 3;
            scanBdProp.DrivedDclkModeContinuation = 1; //新增：Dclk连续方式


            //扫描板挑选参数
            scanBdProp.LogicalShiftUnitNum = 320; // 一个逻辑数据组移动点数
            scanBdProp.IsOpenClearBlankLine = false; // 是否开启消隐行删除功能
            scanBdProp.Mbi5042GrayEnhanced = false; //MBI5042 灰度增强
            scanBdProp.My9262GrayEnhanced = false; //MY9262 灰度增强
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255; // 整屏亮度设置,高亮度
            scanBdProp.RedBright = 255; // 整屏红色亮度设置
            scanBdProp.GreenBright = 255; // 整屏绿色亮度
            scanBdProp.BlueBright = 255; // 整屏蓝色亮度
            scanBdProp.VRedBright = 255; // 整屏虚拟红亮度

            scanBdProp.ModuleCols = ModuleCols; // 模组列数
            scanBdProp.ModuleRows = ModuleRows; // 模组行数
            scanBdProp.DataGroupOutPutType = dataGroupOutType; // 数据组输出方式
            scanBdProp.IsGhostSignalNegation = isNegation; // 扫描板是否为幽灵消除功能

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType; //扫描板的驱动类型

            scanBdProp.DclkHighRatio = 50; //时钟占空比设置

            //模组参数的设置
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DataDirectType_Zheng; // 模组中数据组的方向
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup; // 模组上的数据组数
            // Fills the data-group sequence array by unpacking the packed constant through
            // CustomTransform.
            CustomTransform.IntToDataGroupSequence(0x76543210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixelCols; // 模组像素列
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixelRows; // 模组像素行

            scanBdProp.Width = 128; //扫描板宽度
            scanBdProp.Height = 256; //扫描板高度

            scanBdProp.PhysicalDataGroupNum = 16; //扫描板物理数据组数
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEPolarityTypeZuiGaoLiang;
            //OE极性设置
            scanBdProp.StandardLedModuleProp.DecType = decodeType; // 数据组的译码方式
  
            scanBdProp.SerialDecodeRepeatTimes = 1; //串行译码的复制次数
            scanBdProp.ModCascadeType = modCascadeType; //模组级联方式
            scanBdProp.IsIrRegular = false;
            scanBdProp.IsDExtendMode = false;
            //错位
            scanBdProp.GrayMode = GrayModeType.GrayTypeNormal;
            //灰度实现方式
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false; // abcd滚掉方式
            scanBdProp.LightTimeRatio = 100; // 亮度时间比
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.UseHardwareCoefficient;
            //模组译码ABCD扫描对应码表
            ulong tempScanABCD = 0xFEDCBA9876543210uL;
            // A decode type with numeric value 2 switches to a different packed ABCD table here
            // and to the four-entry pattern below. Every other decode type uses the default table
            // and the identity mapping.
            if (scanBdProp.StandardLedModuleProp.DecType == (DecodeType)2)
            {
                tempScanABCD = 0x7BDE7BDE7BDE7BDEuL;
            }

            CustomTransform.IntToABCDCode(tempScanABCD, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);


            if (scanBdProp.StandardLedModuleProp.DecType == (DecodeType)2)
            {
                // Writes (int)ScanType / 4 groups of four entries each. For an enum value of 32
                // that is 8 passes filling indices 0–31 with the repeating 14, 13, 11, 7 pattern.
                // NewScanABCDCode must hold at least that many entries.
                for (int j = 0; j < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; j++)
                {

                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 3] = 7;


                }
            }
            else
            {
                // Identity mapping: entry j is j for each j below the scan type's integer value.
                // For an enum value of 16, indices 0–15 get 0–15.
                for (int j = 0; j < (int)scanBdProp.StandardLedModuleProp.ScanType; j++)
                {

                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j] = (byte)j;


                }
            }

            //模组RGB对应码表
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            //颜色矫正系数
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Sets every fifth entry to 2047 and zeroes the rest. On a 16-element array these
                // are indices 0, 5, 10 and 15, the main diagonal when the array is read as rows of
                // four.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                   scanBdProp.ColorMatrix[i] = 0;
                }
            }
            //不矫正阈值
            var temp2 = 0x0;//R
            // All four colour channels share one no-correction threshold of zero.
            scanBdProp.RedNoCorrectionThreshold = (ushort)temp2;

            scanBdProp.GreenNoCorrectionThreshold = (ushort)temp2;

            scanBdProp.BlueNoCorrectionThreshold = (ushort)temp2;

            scanBdProp.VirRedNoCorrectionThreshold = (ushort)temp2; //v


            //不矫正衰减量
            var temp = 0x75B;//R
         
            // All four channels, including virtual red, share the same attenuation constant.
            scanBdProp.RedNoCorrectionAttenuation = (ushort)temp;
            

            scanBdProp.GreenNoCorrectionAttenuation = (ushort)temp;


            scanBdProp.BlueNoCorrectionAttenuation = (ushort)temp;


            scanBdProp.VirRedNoCorrectionAttenuation = (ushort)temp; //v

            //变行点
            scanBdProp.RowChangePoint = 3;
            //控制行移位结束点
            scanBdProp.CtrlEndPoint = 24;
            //低灰显示补偿（老驱动芯片参数）
            scanBdProp.LowGrayCompensation = 0;
            //低灰查找方式（老驱动芯片参数）
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayQuery_HughGWay;
            //地址拓展（老驱动芯片参数）
            scanBdProp.AddrExtend = 0;
            //20数据组（老驱动芯片参数）
            scanBdProp.TwentyDataGroupEnable = false;
            //数据组交换使能（老驱动芯片交换)
            scanBdProp.GroupSwapEnable = false;
            // Identity swap table: entry k maps to k, so no data group is swapped. This matches
            // GroupSwapEnable being false.
            for (int k = 0; k < scanBdProp.GroupSwapInfo.Length; k++)
            {
                scanBdProp.GroupSwapInfo[k] = (byte)k;
            }



            //////////////////////////////////////////////////////////////////////
            //模组译码串行颜色数量
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            //模组译码串行颜色点数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            //模组译码串行RGB码表
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);






            scanBdProp.IsSymmetricalOutputMode = false; //对称输出方式功能
            scanBdProp.IsCloseGhostSignal = false; // 幽灵是否隐藏
            scanBdProp.IsReverseScanOutput = false; //反向扫描输出设置
            scanBdProp.Is24DataGroup = false; //24数据组输出设置
            scanBdProp.Is28DataGroup = false; //28数据组输出设置
            scanBdProp.EnableDirectMode = false; //直显方式选择

            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Common; // 普通|96行模式
            scanBdProp.BrightPriorityMode = PriorityMode.DefaultGamma; // 产品亮度模式


            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128; // 查找方式,点数总表设置
            scanBdProp.PointNumberPerDriver = 128; // 查找表中, 一个驱动上的点总数
            scanBdProp.LogicalDataGroupNum = 16; // 扫描板逻辑数据组数设置


            scanBdProp.LightTime = 25000; // 20*1250 亮度时间 = 功率消耗 当为非标模组时可以对亮度时间恢复默认

            scanBdProp.LowAshCompensationOne5253 = 64; // 低灰度补偿
            scanBdProp.LowAshCompensationTwo5253 = 64; // 低灰度补偿

            scanBdProp.LowAshCompensationOne = 0x40;

            // Only the first sub-field part is non-zero after this.
            // SetAutoStepPointDistributeScanBoardDefaultParam sets that entry to 0x10 again later.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);


            scanBdProp.SubFieldPart[0] = 0x10; // 声明每场显示次数

            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // After the clear, the loop sets every entry to 0x10, so the array ends with no zero
            // entries.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10; // 模组译码控制行，用几个数组，就是几行， 要对应
            }


            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0; //箱体翻转角度

            scanBdProp.IsOpen5958Exchange = false;



            scanBdProp.OperatingMode = ChipOperatingMode.Default; //工作模式参数设置
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Time140ns; //电流与时间参数设置
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Default; //红绿蓝电流拉升参数设置
            //驱动电流速度配置，2021/08/26
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.ZhongSu;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.ZhongSu;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.ZhongSu;
            #region 23/4/14新增13状态下芯片参数
            scanBdProp.EnableEnhanceFirstScan = false;   //增强第一场
            scanBdProp.FirstScanCompensation = 0;        //第一场时间补偿       
            scanBdProp.OtherScanCompenscation = 0;       //非第一场时间补偿
            #endregion
            #region 23/4/18新增13状态下芯片参数
            scanBdProp.IsOpenLowAshCompensation = false; //是否开启双低灰补偿
            scanBdProp.LowAshCompensationTwo = 0;        //双低灰补偿2 
            #endregion

            // The method returns true on every path. Property errors would surface as exceptions,
            // not as a false result.
            return true;
        }

        /// <summary>
        /// 芯片成员索引
        /// </summary>
        [XmlIgnore]
        public int ChipMemberIndex => ChipSM16380SHCore.CurrentChipIdPro;

        /// <summary>
        /// 本芯片解码方式
        /// </summary>
        [XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode { get; }

        public void InjectChipType(ChipType chipType)
        {
        }

        /// <summary>
        /// 获取芯片扩展属性(为联合数据组时的特殊字段)
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // A new instance each call. Register defaults are loaded first, and then advanced mode
            // is switched on over them.
            ChipSM16380SHRGBVExtendProperty extendProperty = new ChipSM16380SHRGBVExtendProperty();

            extendProperty.SetChipRegisterDefaultValue();
            extendProperty.IsAdvancedMode = true; // 选择模式：高级模式！ 16380H 芯片为新驱动，取值为1

            return extendProperty;
        }
        /// <summary>
        /// 获取自动步骤中数据组的上限
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">输出参数,数据组的界限</param>
        /// <returns>设置成功或失败</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The limit is the integer value of the scan-type maximum chosen by the chip name in
            // the default fill. Before that fill it is the enum's zero value.
            showHigh = (int)sacnMax;
            return true;
        }
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Irregular and RGB steps reuse the data-group limit, so all three are capped at the
            // same scan-type value.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step is limited to 1, whatever the chip.
            showHigh = 1;
            return true;
        }

        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // param.ScanType is checked against the range built from the two fields the default
            // fill set.
            return GetSupportScanType().Contains(scanType);
        }

        private List<ScanType> GetSupportScanType()
        {
            var tempArry = new List<int>();
            // The range runs inclusively from ScanTypeBeginSeventeen to sacnMax's integer value.
            // With a lower bound of 17, every value below 17 is excluded even if the enum defines
            // it.
            for (int i = ScanTypeBeginSeventeen; i <= (int)sacnMax; i++)
            {
                tempArry.Add(i);
            }
            // Only integers that ScanType actually defines are kept, and each is turned back into
            // the enum. Gaps in the range drop out of the result.
            return tempArry.Cast<int>().Where(val => Enum.IsDefined(typeof(ScanType), val))
                             .Select(val => (ScanType)Enum.Parse(typeof(ScanType), val.ToString())).ToList();
        }

        /// <summary>
        /// 对扫描板属性里的与扫描方式相关的属性进行填充
        /// </summary>
        /// <param name="scanBdProp">整屏的扫描板属性</param>
        /// <param name="param">智能设置参数</param>
        /// <returns>填充成功或失败</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipSM16380SHInfo ChipInfo = new ChipSM16380SHInfo();
            // Convert.ToInt32 on the enum gives its underlying integer, which then serves as a
            // divisor for the point count.
            int scanTypeValue = Convert.ToInt32(param.ScanType);
            int singleChipChannelNum = ChipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            //模组宽高计算
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // For row cascading, the physical group count is groups per module × module rows,
            // otherwise × module columns. For example, 2 groups × 4 rows = 8.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Diretion_RowAlone ||
               scanBdProp.ModCascadeType == ModuleCascadeDiretion.Diretion_RowMix)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
         
            if (isNormalModule)  //需要判断，要不然会出现除0的除零异常
            {
                int value = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                int val = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Integer division of pixels per module by (data groups × scan value). For
                // example, 64×32 pixels with 2 groups and a scan value of 16 gives 2048 / 32 = 64.
                // A zero DataGroup or scan value would throw DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = val / value;
            }
            else
            {
                // For non-normal modules the count comes from chip channels × drivers per colour.
                // It is divided by SerialColorNum only for one-chip-multi-colour drive, and only
                // when that count is non-zero.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = singleChipChannelNum * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.OneChipMoreColor &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        singleChipChannelNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            //计算数据移位总单元数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Diretion_RowAlone ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Diretion_RowMix)
            {
                // Row cascading multiplies the per-module point count by module columns; the other
                // directions multiply by module rows. That is the opposite axis from the physical
                // group count above.
                scanBdProp.ShiftUnitNum = (scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols);
            }
            else
            {
                scanBdProp.ShiftUnitNum = (scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows);
            }
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.OneChipMoreColor)
            {
                // LogicalShiftUnitNum keeps the per-colour count before the multiply. For example,
                // 64 points × 4 modules = 256 stays logical, and with 3 serial colours
                // ShiftUnitNum becomes 768.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = (scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum);
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;//20240527合并工程调整
            // Runs last so the conversion sees the physical group count and shift values computed
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend; //地址拓展
            // Replaces the 0 set by the default fill. It is stored before SetDecodeParams is
            // called, so that call sees the user's value.
            scanBdProp.AddrExtend = addrExtend;
            SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.GrayTypeNormal;
            scanBdProp.GrayRealize = GrayRealizeType.GrayRealizeNormal;
            // The capacity helper is refreshed with the user's field rate before
            // TotalUnitNumPerSubField is read.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When a sub-field has no more units than the data shift needs, for example 300
            // against 320, the refresh count is forced to 1. The capacity is then recomputed at a
            // fixed 60 and that total is used instead.
            if (totalUnitNum <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            if (scanBdProp.ChipPropey is ChipSM16380SHRGBVExtendProperty)
            {
                ChipSM16380SHRGBVExtendProperty extendProperty = scanBdProp.ChipPropey as ChipSM16380SHRGBVExtendProperty;
                // Both values are cast to byte, so only their low 8 bits reach the extend
                // property. This copy is skipped when ChipPropey is another type.
                extendProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                extendProperty.RefNumPerVs = (byte)scanBdProp.RefNumPerVs;
            }
            scanBdProp.TotalUnitNum = totalUnitNum;
            // Sets the first sub-field part back to 0x10, the same value the default fill gave it.
            scanBdProp.SubFieldPart[0] = 0x10;
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the table point count from param through unchanged. Nothing is recomputed
            // here.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 获取默认消隐时间
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // A decode type that is not serial keeps the base value of 25 units.
            int blinkTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // The serial-decode table value never goes below 25. For example, a table result
                // of 12 becomes 25, and 40 stays 40.
                blinkTime = Math.Max(blinkTime, 25);
            }

            return blinkTime;
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            // The single special package is one zero byte written to the register at high address
            // 0x200, low address 0x104, with a 1000 ms delay attached. The method returns true
            // with this one-entry list.
            var address = new SyveTra.GigabitSystem.Common.RegisterAddress { HightAddress = 0x200, LowAddress = 0x104 };
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 }
            });

            return true;
        }
    }
}
