/*
 * Implements the wizard-driven auto-setup for one LED driver chip. It is exported through MEF as a
 * ChipAutoSetFactoryBase and identified by its ChipType. GetNextStep fixes the order of the wizard
 * steps. FillScanBdPropDefaultContent seeds a ScanBoardProperty from the wizard inputs plus fixed
 * chip defaults. The scan-type step then rebuilds the geometry and shift-clock counts, and the end
 * step applies the address extension and decode parameters. The point-distribute step recomputes
 * GCLK timing through param.ChipInfo.ScanBdCap and writes a temporary OE table. The same
 * ScanBoardProperty is passed by ref through these calls, and later steps read fields that earlier
 * ones wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export under the base type lets a composition container collect this class alongside
    /// the other chip factories; the ChipType override is what tells them apart.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSM16017DSAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// Fixed to true for this chip, whatever the wizard input.
        /// </summary>
        public override Boolean IsUseNewModule
        {
            get { return true; }
           
        }

        /// <summary>
        /// Constant floor reported for this chip's OE setting; no input changes it.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.ChipSM16017DS; }
        }

        public ChipSM16017DSAutoSetProperty()
        {
           
        }

        /// <summary>
        /// Walks the wizard forward one step: DECODE, DATAGROUP, DRIVERTYPE, IRREGULAR, RGB, SCAN,
        /// POINTDISTRIBUTE. Any other current step, including POINTDISTRIBUTE itself, keeps the
        /// STEP_SET_END preset, which ends the sequence. Always returns true, so callers cannot use
        /// the result to detect an unknown step.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.STEP_SET_END;

            switch (curStep)
            {
                case AutoSetStepType.STEP_SET_DECODE:
                    nextStep = AutoSetStepType.STEP_SET_DATAGROUP;
                    break;
                case AutoSetStepType.STEP_SET_DATAGROUP:
                    nextStep = AutoSetStepType.STEP_SET_DRIVERTYPE;
                    break;
                case AutoSetStepType.STEP_SET_DRIVERTYPE:
                    nextStep = AutoSetStepType.STEP_SET_IRREGULAR;
                    break;
                case AutoSetStepType.STEP_SET_IRREGULAR:
                    nextStep = AutoSetStepType.STEP_SET_RGB;
                    break;
                case AutoSetStepType.STEP_SET_RGB:
                    nextStep = AutoSetStepType.STEP_SET_SCAN;
                    break;
                case AutoSetStepType.STEP_SET_SCAN:
                    nextStep = AutoSetStepType.STEP_SET_POINTDISTRIBUTE;
                    break;

            }
            return true;
        }

        /// <summary>
        /// 根据自动向导界面的数据参数改变屏的硬件参数
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The wizard's scan type is read here but only used for the blanking clock below. The
            // board's own ScanType is forced to TYPE_32_SCAN further down.
            byte repeatTime = param.EnterRepeatTimes;
            byte driverNum = (byte)param.DriverNumPerColor;
            ScanType scanType = param.ScanType;
            OEPolarityType polarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
         
            #region 赋硬件值
            //通用参数
            scanBdProp.StandardLedModuleProp.SerialColorNum = param.SerialColorNum;
            // Wizard values are copied into the board first, because the scan-type step later
            // computes Width, Height and group counts from these fields rather than from param.
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param.SerialDotsNumPerColor;


            //级联模组长宽
            scanBdProp.StandardLedModuleProp.ModulePixelCols = param.PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param.PixRowsInMod;

            //数据组
            scanBdProp.StandardLedModuleProp.DataGroup = param.DataGroup;
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;

            //输出类型  
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;
            //鬼影信号电平处理
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;

            //异形屏类型
            scanBdProp.StandardLedModuleProp.ScreenDriveType = param.ScrDriveType;
            scanBdProp.ModCascadeType = param.ModCascadeType;
            //消隐行
            scanBdProp.IsOpenClearBlankLine = false;//可变消隐行

            //灰度增强
            scanBdProp.Mbi5042GrayEnhanced = false;                           //MBI5042模式的下灰度增强
            scanBdProp.My9262GrayEnhanced = false;                         //M9262灰度增强

            scanBdProp.MBI515xDeltaT = 0;                                  //MBI515x的deltaT补偿
            scanBdProp.MBI515xDhT = 3;

            //gamma
            scanBdProp.GammaValue = 28;                                    //gamma补偿值
            scanBdProp.Brightness = 0xff;                                   //配置字灰度亮度加强

            //RGBV 亮度加强
            scanBdProp.RedBright = 0xff;
            scanBdProp.GreenBright = 0xff;
            scanBdProp.BlueBright = 0xff;
            scanBdProp.VRedBright = 0xff;

            //RGB比例设置  
            scanBdProp.DclkHighRatio = 50;//点高电平比例(默认5:5)

            //扫描
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Type_DOWNUP;//数据方向(MBI5024模式)

            //数据组顺序
            uint dataGrpSeq = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGrpSeq,
                                    ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            //异形屏布点
            scanBdProp.Width = 128;                          //屏宽
            scanBdProp.Height = 256;                           //屏高
            scanBdProp.PhysicalDataGroupNum = 16;          //物理数据组个数
            scanBdProp.RealPhysicalGroupNum = 16;          //物理数据组个数 

            //静态常量
            //扫描类型
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.TYPE_32_SCAN;

            //驱动参数

            //驱动方式--固定值
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.TYPE_ACTIVE_HI; //OE极性


            //解码方式
            scanBdProp.StandardLedModuleProp.DecType = decodeType;        //解码类型


            //解码方式通用到高级参数中
            scanBdProp.SerialDecodeRepeatTimes = repeatTime;

            // Both 128s are later replaced by the scan-type step, which derives TotalPointInTable
            // and PointNumberPerDriver from the module layout.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;     //列断高灰的一屏中总点数
            scanBdProp.PointNumberPerDriver = 128;   //时钟总数
            //数据
            scanBdProp.LogicalDataGroupNum = 16;    //逻辑数据组个数

            //驱动IC状态机功能控制
            scanBdProp.DriverFucntion = 0;
            scanBdProp.IsIrRegular = false;       //异形真双行扫描红外
            scanBdProp.IsDExtendMode = false;

            //灰度相关
            scanBdProp.GrayMode = GrayModeType.TYPE_512_NORMALMODE;            //灰度方式类型(WY10230)
            scanBdProp.IsLightFrom1stGray = true;

            //LAT
            scanBdProp.LatDelay = 8; 
            scanBdProp.ABCDRollOver = false;


            //GCLK
            scanBdProp.LightTimeRatio = 100;

            //alpha修正
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.AUTOMATION_GENERATE;

            //ABCD码
            UInt64 abcdVlaue = 0xFEDCBA9876543210;
            // DecType was set from the wizard a few lines above, so the 9125 decode type selects
            // the alternate ABCD pattern and every other decode type keeps the default.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_9125)
            {
                abcdVlaue = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(abcdVlaue,
                                    ref scanBdProp.StandardLedModuleProp.ScanABCDCode); //正常扫描ABCD码 

            //2.5 新ABCD码转换，用于16017芯片数据噪点处理
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_9125)
            {
                // The count comes from the ScanType fixed to TYPE_32_SCAN above, not from the
                // wizard's scan type. Each pass writes four bytes at i*4 through i*4+3, so the
                // loop fills (ScanType value / 4) * 4 entries with the same four-byte pattern.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    //新的7行新方式 
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0x0E;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0D;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0B;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                }
            }
            else
            {
                //9线模式要求扫描高阶为0、4、8等
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    // Outside the 9125 decode type, each entry simply holds its own index, for as
                    // many entries as the ScanType's integer value.
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (Byte)i;
                }
            }

            //2.5 用于16017区分行码值
            byte rgbCode = 228;
            CustomTransform.ByteToRGBCode(rgbCode,
                                      ref scanBdProp.StandardLedModuleProp.RGBCode);


            //RGB灰度校正系统默认参数
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Every fifth index gets 0x07ff and the rest get zero. With a four-by-four matrix
                // stored row by row, indexes 0, 5, 10 and 15 are the diagonal.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x07ff;
                    continue;
                }
                scanBdProp.ColorMatrix[i] = 0x0000;
            }

            //tmp值为0
            UInt16 thresholdTmp;
            thresholdTmp = 0x000;
            scanBdProp.RedNoCorrectionThreshold = thresholdTmp;                 //红色通道无需修正阈值
            scanBdProp.GreenNoCorrectionThreshold = thresholdTmp;               //绿色通道无需修正阈值
            scanBdProp.BlueNoCorrectionThreshold = thresholdTmp;                //蓝色通道无需修正阈值
            scanBdProp.VirRedNoCorrectionThreshold = thresholdTmp;              //虚红色通道无需修正阈值

            UInt16 attTmp;
            int[] RGBMatrix = new int[4];
            attTmp = 0x75b;
            scanBdProp.RedNoCorrectionAttenuation = attTmp;                     //红色通道无需修正衰减值
            scanBdProp.GreenNoCorrectionAttenuation = attTmp;                   //绿色通道无需修正衰减值
            scanBdProp.BlueNoCorrectionAttenuation = attTmp;                    //蓝色通道无需修正衰减值
            scanBdProp.VirRedNoCorrectionAttenuation = attTmp;                  //虚红色通道无需修正衰减值

              
             #region 时
            scanBdProp.CtrlEndPoint = 24;          //CTRL信号状态结束时的点

            //行域信号控制状态机
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTime); //最小1扫期间的消隐时钟值

            //移位时钟
            scanBdProp.RowChangePoint = 3;         //行切换的点值

            //行补偿
            scanBdProp.LowGrayCompensation = 3;    //低灰行补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.TYPE_LOWGRAYQUERY_NEW; //低灰剔除方式

            //地址扩展
            scanBdProp.AddrExtend = 0;

            //20数据组功能
            scanBdProp.TwentyDataGroupEnable = false;            //20数据组功能
            scanBdProp.GroupSwapEnable = false;//数据组交换
            // Identity order, with entry i holding i, so the swap table maps each group to itself
            // while GroupSwapEnable is false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            //2.5 解码方式 RGB设置
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            //对称性模组
            scanBdProp.IsSymmetricalOutputMode = false;
            //关闭鬼影消除
            scanBdProp.IsCloseGhostSignal = false;
            //扫描输出是否反序输出
            scanBdProp.IsReverseScanOutput = false;
            //检查24数据组开启
            scanBdProp.Is24DataGroup = false;
            //检查28数据组开启
            scanBdProp.Is28DataGroup = false;
            scanBdProp.EnableDirectMode = false;

            //红外屏类型
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;
            //优先级
            scanBdProp.BrightPriorityMode = PriorityMode.BrightAndRefreshPriority;

            //灰度相关
            scanBdProp.GrayDepth = 12;

            //2.5行驱动时序优化-消影设置，默认为1，和16008a/30相同
            scanBdProp.RefNumPerVs = 1;

            //2.5新参数 行驱动时序优化-消影设置
            scanBdProp.GclkNumPerScan = 4096;
            
            #endregion

            #region GCLK时间

            // ScreenDriveType was copied from the wizard earlier in this method. A standard module
            // shifts 128 clocks, and any other drive type shifts three times that (384) while
            // keeping 128 logical clocks.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.STANDARD_MODULE)
            {
                scanBdProp.ShiftUnitNum = 128;       //时钟总数
                scanBdProp.LogicalShiftUnitNum = 128;    //逻辑时钟总数
            }
            else
            {
                scanBdProp.ShiftUnitNum = 128 * 3;    //时钟总数
                scanBdProp.LogicalShiftUnitNum = 128; //逻辑时钟总数
            }

            scanBdProp.TotalUnitNum = 329;    //单元数

            //中间使用的可变化参数
            scanBdProp.LightTime = 25000;           //单场的发光时间

            //2.5GCLK时间刷新率优化新增参数
            scanBdProp.DclkUnitCycle = 10;                  //时间定制化4bit
            scanBdProp.DclkPhase = 2;                           //使用扩展亮线模式时，Dclk_Phase建议为2'b10（此时为12个gclk_unit的时序）
            scanBdProp.DclkHigh = 5;                             //16017默认为5


           
            //GCLK消隐后延迟时间配置,GCLK_RATE＝0，亮度降为50%；GCLK_RATE＝1，亮度不变；GCLK_RATE＝2，亮度升为50%；GCLK_RATE＝3，亮度升为1倍
            scanBdProp.GCLKRate = 1;

            //6.5使用扩展模式时，GclkPhase建议设置为3'b100，也就是相位移动12个unit
            scanBdProp.GCLKPhase = 5;                            //预增量

            //Third GCLK放在单元的尾部
            scanBdProp.GCLKDuty = 5;                              //GCLK脉冲占空比

            //ABCD切换时候的sublfield
            scanBdProp.SubFields = 28;//默认亮线时间不变，扩展模式为16（即为不调整亮线时间）

            //亮线配置
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // The loop below then sets every entry, including index 0, to 2, so SubFieldPart ends
            // up uniformly 2.
            scanBdProp.SubFieldPart[0] = 0x02;

            //2.5行驱动时序优化-消影设置,扩展模式固定配置为2
            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }

            #region 新增显示cfg
            scanBdProp.TotalGclkUnitNumPerScan = 4096;
            #endregion
            #region 新增显示cfg_3
            // RowsCtrlByDataGroup ends with every entry set to 16, whatever its length.
            int dataGroupCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataGroupCount);
            for (int i = 0; i < dataGroupCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            #endregion

            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate_90;// 机箱旋转角度  屏整体的旋转
            scanBdProp.IsOpen5958Exchange = false;//5958通道交换
            

            //补偿值开启
            scanBdProp.OperatingMode = ChipOperatingMode.Normal;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.T1_Us;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Normal;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.FAST;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.FAST;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.FAST;

            //2.5新增参数 显示优化配置
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            #endregion
            #endregion


            // Builds a new extended-property object with register defaults on every call,
            // replacing any previous one on the board.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            
            return true;
        }

        /// <summary>
        /// Returns a fresh ChipSM16017DSRGBVExtendProperty whose register defaults are filled
        /// before it is handed back.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            var chipPropey = new ChipSM16017DSRGBVExtendProperty();
            chipPropey.SetChipRegisterDefaultValue();
            return chipPropey;
        }

        #region 自动设置界面取值设置函数

        /// <summary>
        /// Returns a fixed height of 32 and ignores param, like the other show-height setters below
        /// except the scan-type one, which returns 1.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Rebuilds the supported list on every call and checks the wizard's scan type against it.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType curScanType = param.ScanType;
            var scanTypes = GetSupportScanType();
            if (scanTypes.Contains(curScanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries every integer from TYPE_1_SCAN's value to TYPE_32_SCAN's value inclusive.
        /// Enum.IsDefined drops gaps in the enum, so only named ScanType values are returned, in
        /// ascending numeric order.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> scanTypeValues = new List<int>();

            int min = Convert.ToInt32(ScanType.TYPE_1_SCAN);
            int max = Convert.ToInt32(ScanType.TYPE_32_SCAN);

            for (int i = min; i <= max; )
            {
                scanTypeValues.Add(i);

                i++;
            }

            var listScanType = new List<ScanType>();
            var values = scanTypeValues;
            foreach (var value in values)
            {
                if (Enum.IsDefined(typeof(ScanType), value))
                {
                    listScanType.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }
            return listScanType;
        }
        #endregion

        /// <summary>
        /// Reads ModuleCols, ModuleRows and pixel sizes from scanBdProp itself.
        /// FillScanBdPropDefaultContent copies these from the wizard, so they must be filled before
        /// this runs.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            Boolean isNormalModule = param.IsNornalModule;
            ChipSM16017DSInfo info = new ChipSM16017DSInfo();
            // Convert.ToInt32 gives the enum's integer value, which is used as the scan count in
            // the division below.
            int scanCountPerLine = Convert.ToInt32(param.ScanType);
            int channelCountPerChip = info.ChannelNumPerChip;
            int driverNumsPerColor = param.DriverNumPerColor;

            #region 新增显示cfg
            //新增显示cfg的操作值进行赋值
            //2.5中模块个数等于带载
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // In left or right cascades, data groups stack per module row; otherwise they stack
            // per module column. For example, DataGroup 2 with 3 module rows in a right cascade
            // gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MODULE_RIGHT_CASCADE ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.MODULE_LEFT_CASCADE)
            {
                //左右级联
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            #endregion

            if (isNormalModule == true)
            {
                int totalLineGroup = 0;
                // Integer division, so any remainder is dropped. If DataGroup or the scan count is
                // zero, the division below throws.
                int totalLine = scanBdProp.StandardLedModuleProp.DataGroup * scanCountPerLine;
                totalLineGroup = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                // Example: a 64 by 32 pixel module, DataGroup 2 and a scan value of 16 give 2048 /
                // 32 = 64 points.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalLineGroup / totalLine; //列断高灰的一屏中总点数
                
            }
            else
            {

                // For non-normal modules the point count comes from chip channels times drivers
                // per color. For example, 16 channels times 12 drivers gives 192.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelCountPerChip * driverNumsPerColor; //列断高灰的一屏中总点数
              

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CIRCLE_MODULE &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // Circle modules split that count across serial colors. With 3 colors, 192
                    // becomes 64. A zero color count is skipped by the guard and keeps the
                    // undivided value.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelCountPerChip * driverNumsPerColor /
                                                                         scanBdProp.StandardLedModuleProp.
                                                                                    SerialColorNum;
                }
            }
            // The shift clocks multiply the per-module points by the modules along the cascade.
            // Here left or right cascades use ModuleCols, the opposite axis from the data-group
            // count above. Example: 64 points and 2 columns give 128.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.MODULE_RIGHT_CASCADE ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.MODULE_LEFT_CASCADE)
            {
                //左右级联
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols; 
            }
            else
            {
                //上下级联
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // Copied before the circle-module scaling below, so PointNumberPerDriver keeps the
            // per-color count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum; 

            // For circle modules the unscaled count becomes the logical count, and the physical
            // count is multiplied by the serial colors. Example: 128 with 3 colors gives logical
            // 128 and physical 384.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CIRCLE_MODULE)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
                                                

            //其他参数与类型无关就不处理了
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);         //逻辑数据组个数

            // Always returns true; the division cases above throw rather than return false.
            return true;
        }

        /// <summary>
        /// Final step of the scan-type stage. It stores the wizard's address extension, then lets
        /// the base class adjust the decode-dependent fields.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param
            , ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartMode = param.SmartSetMode;
            byte addrExtendValue = param.AddrExtend;

            scanBdProp.AddrExtend = addrExtendValue;

            #region 需根据解码类型设置需调整的参数

            base.SetDecodeParams(ref scanBdProp);

            #endregion

            return true;

        }

        /// <summary>
        /// Resets gray and GCLK settings to this chip's fixed values. It then asks ScanBdCap to
        /// recompute timing from the board and the wizard field rate, so these assignments must
        /// come before UpdateParameters.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param
            , ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.TYPE_512_NORMALMODE;
            scanBdProp.GrayRealize = GrayRealizeType.TYPE_ShiftReal;
            scanBdProp.GCLKRate = 1;
            scanBdProp.SubFields = 28;
            scanBdProp.GrayDepth = 12;

            //根据应用模式更新GCLK时间等参数
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            // This is read after the first update, so the comparison uses the figure computed at
            // the wizard field rate; it is read again after the 60 Hz recompute below.
            int totalNeedUnitNumPerSubfield = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int totalUnitNumInShift = scanBdProp.ShiftUnitNum;

            // If the units needed per subfield fit within the shift clocks, the board is set to
            // one refresh per VS and timing is recomputed at 60 Hz. TotalUnitNumPerSubField is
            // re-read so TotalUnitNum below uses that figure.
            if (totalNeedUnitNumPerSubfield <= totalUnitNumInShift)
            {
                //没有丢伽玛,默认增加1亮线进行计算
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalNeedUnitNumPerSubfield = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            #region 生成灰度列表

            List<byte> grayList;
            // Produces the gray list from the board's current low-gray mode, gray realization,
            // depth, mode and subfield count. Its length later decides how many SubFieldPart
            // entries are written.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize
                , scanBdProp.GrayDepth, scanBdProp.GrayMode
                , scanBdProp.SubFields, out grayList);

            // The OE table is written from a clone with its driver chip type set to ChipSM16017,
            // so the caller's board keeps its own chip type.
            ScanBoardProperty scanBoardProperty = (ScanBoardProperty)scanBdProp.Clone();
            scanBoardProperty.StandardLedModuleProp.DriverChipType = ChipType.ChipSM16017;
            OEFileCreator.SaveAs5124NewOETableFile(ConstValue.TEMP_OE_FILE, ref scanBoardProperty);

            #endregion

            // These come from ScanBdCap as left by the most recent UpdateParameters call, which is
            // the 60 Hz one when the branch above ran.
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;//此处的结果是最后一列点
            scanBdProp.TotalUnitNum = totalNeedUnitNumPerSubfield;

            #region 生成亮线列表
            // Capped by MAX_SUBFIELDPART_COUNT, so a longer gray list never drives the loop past
            // that count. Entries past the gray list length are left as they were.
            int sumTmp = Math.Min(grayList.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < sumTmp; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Hands the wizard's TotalPointInTable straight back through the ref parameter and always
        /// succeeds.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, 
            ref int TotalPointInTable)
        {
            Boolean isNormalModule = param.IsNornalModule;


            TotalPointInTable = param.TotalPointInTable;
            
            return true;
        }

        #region private method

        /// <summary>
        /// Non-serial decode types always get 25. Serial decode types get the helper's value raised
        /// to at least 25: a helper result of 18 becomes 25, and 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int blinkTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }

            return blinkTime;
        }

        #endregion
    }
}
