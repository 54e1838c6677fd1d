/*
 * Supplies ICND1068-specific answers to a base auto-setup factory: the order of setup steps, fixed
 * display heights, the set of supported scan types, a reset command, and default values for a
 * ScanBoardProperty. FillScanBdPropDefaultContent writes the bulk of the defaults and attaches an
 * extended chip property built by GetChipExtendProperty. The later step methods (scan type, end of
 * scan type, point distribution) then adjust that same ScanBoardProperty and copy scan type and
 * RefNumPerVs into the extended property. That copy happens only while ChipPropey holds a
 * ChipICND1068RGBVExtendProperty, so the fill step has to run first. The static
 * ChipCoreICND1068.AutoSetSelectedDrivedDclkMode is shared state and must be set before the fill
 * step runs.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Every bool override here returns true unconditionally except IsSupportScanType. Callers
    /// therefore cannot detect a failure from the other methods' return values.
    /// </summary>
    public class ChipICND1068AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND1068AutoSetProperty() : base()
        {
        }

        /// <summary>
        /// 是否使用新的参数
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 获取driver属性编辑项自动下发时的最小偏移值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE { get { return 22; } }

        /// <summary>
        /// 得到芯片类型
        /// </summary>
        public override ChipType ChipType { get { return ChipType.ICND1068; } }

        /// <summary>
        /// 获取ic设置下一步
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Over is the fallback, so any step not matched below ends the sequence. The chain
            // runs Start, DataGroupNumChanged, ScanRowsChanged, RGBArrangeChanged,
            // ScanTypeChanged, AddrExtendedRows, PointDistribute. PointDistribute itself falls to
            // the default and yields Over.
            nextStep = AutoSetStepType.AutoSetStep_Over;
            switch (curStep)
            {
                case AutoSetStepType.AutoSetStep_Start:
                    nextStep = AutoSetStepType.AutoSetStep_DataGroupNumChanged;
                    break;
                case AutoSetStepType.AutoSetStep_DataGroupNumChanged:
                    nextStep = AutoSetStepType.AutoSetStep_ScanRowsChanged;
                    break;
                case AutoSetStepType.AutoSetStep_ScanRowsChanged:
                    nextStep = AutoSetStepType.AutoSetStep_RGBArrangeChanged;
                    break;
                case AutoSetStepType.AutoSetStep_RGBArrangeChanged:
                    nextStep = AutoSetStepType.AutoSetStep_ScanTypeChanged;
                    break;
                case AutoSetStepType.AutoSetStep_ScanTypeChanged:
                    nextStep = AutoSetStepType.AutoSetStep_AddrExtendedRows;
                    break;
                case AutoSetStepType.AutoSetStep_AddrExtendedRows:
                    nextStep = AutoSetStepType.AutoSetStep_PointDistribute;
                    break;
                // IcNumChanged is never produced by the chain above and maps to Over, the same as
                // the default case.
                case AutoSetStepType.AutoSetStep_IcNumChanged:
                    break;
                default:
                    break;
            }

            // Returns true even when the sequence has ended, so callers must test nextStep against
            // AutoSetStep_Over to stop.
            return true;
        }

        /// <summary>
        /// 点分配填充输出结构体
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only these inputs are taken from param. Nearly every other field below is a fixed
            // constant for this chip, whatever the request holds.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixelCols = param.PixColsInMod;
            byte pixelRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTime = param.EnterRepeatTimes;
            bool isReverseGhostSginalFlag = param.IsGhostSignalNegation;
            ScreenDriveType screenDrivetype = param.ScrDriveType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            //绿板属性
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;
            // Gamma and all five brightness values are fixed here. The 255 values are the byte
            // maximum.
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;            //亮度调整值
            scanBdProp.RedBright = 255;             //红灯亮度调节值
            scanBdProp.GreenBright = 255;            //绿灯亮度调节值
            scanBdProp.BlueBright = 255;             //蓝灯亮度调节值
            scanBdProp.VRedBright = 255;             //虚红灯亮度调节值
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDrivetype;       //屏驱动类型
            scanBdProp.DclkHighRatio = 50;           //DCLK高电平比例
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DataDirect_Line;  //遍历模式
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixelCols;   //模组列数
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixelRows;   //模组行数
            // Scan type is forced to 1/128 at this stage. FileAutoStepScanTypeScanBoardPropContent
            // later replaces it with param.ScanType.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SC_1_128_Scan;    //扫描方式
            scanBdProp.StandardLedModuleProp.DecType = decodeType;       //译码方式
            // These three fields are written only for Serial74HC595 decoding. Any other decode
            // type leaves whatever values scanBdProp already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Serial74HC595)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = repeatTime;   //串行译码重复次数


            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;       //数据组数
            // The data-group sequence comes from a fixed constant, not from the dataGroup count
            // read above.
            CustomTransform.IntToDataGroupSequence(0x76543210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence); //数据组序列
            scanBdProp.ModuleCols = param.ScannerLoadColumn;            //显示器加载列数
            scanBdProp.ModuleRows = param.ScannerLoadRow;            //显示器加载行数
            // Width and height are fixed at 128 by 256, independent of the load columns and rows
            // copied just before.
            scanBdProp.Width = 128;               //显示器宽
            scanBdProp.Height = 256;              //显示器高
            scanBdProp.PhysicalDataGroupNum = 16;   //物理数据组数
            scanBdProp.ModCascadeType = modCascadeType;  //模组级联方式
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;  //数据组输出模式
            scanBdProp.IsGhostSignalNegation = isReverseGhostSginalFlag; //鬼点信息取反    
            scanBdProp.IsCloseGhostSignal = false;     //关闭鬼点信号使能
            scanBdProp.IsReverseScanOutput = false;     //使能扫描反向输出        
            scanBdProp.EnableDirectMode = false;    //使能直接输出模式
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;   //每个点表包含点数
            scanBdProp.PointNumberPerDriver = 128;   //每个驱动器包含的点数
            scanBdProp.IsIrRegular = false;          //是否为红外扫描格式
            scanBdProp.EnableDirectMode = false;     //移位时钟是否分段发送
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CustomMode;     //通用型红外屏
            scanBdProp.LogicalDataGroupNum = 16;   //逻辑数据组数
            scanBdProp.IsDExtendMode = false;    //是否扩展D地址
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayMode = GrayModeType.GrayMode_ByCommandCtrl;
            scanBdProp.BlankUnitNumPerScan = 12;
            scanBdProp.RowChangePoint = 4;    //换行点
            scanBdProp.LineScanTime = 15;      ///行亮线的扫描时间，默认15us	
            scanBdProp.ABCDRollOver = false;    //ABCD反转
            scanBdProp.LightTimeRatio = 100;        //亮线时间比例	
            scanBdProp.ShiftUnitNum = 128;//移位单元数	
            // This 376 is only a starting value. SetAutoStepPointDistributeScanBoardDefaultParam
            // overwrites TotalUnitNum with the computed per-sub-field count.
            scanBdProp.TotalUnitNum = 376;	 //总单元数
            scanBdProp.LightTime = 25000;		//灭线时间	
            scanBdProp.DclkUnitCycle = 10;//Dclk单元周期	
            scanBdProp.GclkNumPerScan = 138;//每次扫描GCLK个数
            scanBdProp.DclkPhase = 2;    //DCLK相位
            scanBdProp.DclkHigh = 5;      //DCLK高比例	
            scanBdProp.GCLKRate = 10;        //GCLK时钟比例		
            scanBdProp.GCLKPhase = 2;    //GCLK相位
            scanBdProp.GCLKDuty = 5;     //GCLK占空比
            scanBdProp.SubFields = 8;    //子场个数
            scanBdProp.DriverFucntion = 35;    //驱动功能
            // The whole array is cleared first, so only element 0 is non-zero afterwards (16). All
            // other sub-field parts stay 0.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.GclkFreqP = 11;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 1;

            // Defaults for the two timing values used at 279 and 280 are 96 and 25. When the
            // static DCLK mode is 1 they become 57 and 58, with P=10 and M=1; N stays 1. Any other
            // mode value keeps the defaults.
            int refNumPerVs = 96;
            int totalGclkUnitNumPerScan = 25;
            if (ChipCoreICND1068.AutoSetSelectedDrivedDclkMode == 1)
            {
                refNumPerVs = 57;
                scanBdProp.GclkFreqP = 10;
                scanBdProp.GclkFreqM = 1;
                totalGclkUnitNumPerScan = 58;
            }

            // Every element of the row-control array ends as 16, whatever length the array has.
            int registersLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, registersLength);
            for (int i = 0; i < registersLength; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;//行控制掩码
            }

            scanBdProp.IsEnableCalibration = false;  //是否启用斜率截距补偿
            scanBdProp.CoefSourceType = CoefficientSourceType.File; //系数的来源方式

            // The scan code value depends only on decode type. Mcs138 takes the second constant,
            // and every other decode type takes the first.
            ulong abcdmask = 18364758544493064720;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Mcs138)
            {
                abcdmask = 8925707706986036190;
            }

            CustomTransform.IntToABCDCode(abcdmask, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);     //扫描码    

            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);  //RGB码
            // The array is reallocated at MAX_SCAN_NEW entries and filled as an identity map, so
            // entry 5 holds 5. The cast to byte would wrap entries beyond 255.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];  //新扫描码
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;//扫描顺序调整使能
            scanBdProp.RedGain = 0xFF;      //红色数字增益     
            scanBdProp.GreenGain = 0xFF;    //绿色数字增益
            scanBdProp.BlueGain = 0xFF;     //蓝色数字增益
            scanBdProp.VRedGain = 0xFF;     //虚红色数字增益
            scanBdProp.IsSymmetricalOutputMode = false; //使能对称输出模式
            // In a row-major matrix with four columns, i % 5 == 0 selects the diagonal, for
            // example indices 0, 5, 10 and 15. Those entries get the pass-through value 2047 and
            // every other entry gets 0.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; ++i)
            {
                if (i % 5 == 0) //对角线全为1
                    scanBdProp.ColorMatrix[i] = 2047;//直通
                else
                    scanBdProp.ColorMatrix[i] = 0;//不直通
            }

            /***************无修正阀值和衰减*************/
            ushort threshold = 0x00;
            // All four colour thresholds share the single zero value declared above.
            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;

            /***************无修正衰减值*****************/
            scanBdProp.RedNoCorrectionAttenuation = 0x75B; //红色数字无修正衰减
            scanBdProp.GreenNoCorrectionAttenuation = 0x75B;    //绿色数字无修正衰减        
            scanBdProp.BlueNoCorrectionAttenuation = 0x75B;     //蓝色数字无修正衰减
            scanBdProp.VirRedNoCorrectionAttenuation = 0x75B;   //虚红色数字无修正衰减
            scanBdProp.CtrlEndPoint = 0x0B;     //控制节点      
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowToHight;     //低灰查询方式:从低到高
            scanBdProp.AddrExtend = 0;   //行扫地址扩展
            scanBdProp.TwentyDataGroupEnable = false;  //20个数据组模式
            scanBdProp.GroupSwapEnable = false; //数据组交换使能
            // Identity mapping, so entry i holds i. It has no effect while GroupSwapEnable is
            // false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; ++i)
                scanBdProp.GroupSwapInfo[i] = (byte)i;//数据组交换信息


            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;//串行译码颜色数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;//每个颜色包含的点数

            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);//串行RGB码

            //如果是二次扫描5958方式，逻辑移位单元数始终是512
            if (screenDrivetype == ScreenDriveType.Shift_596X)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 30; //MBI5150时间
            scanBdProp.MBI515xDeltaT = 12; //MBI5150时间差
            scanBdProp.CabinetRotateAngle = RotateAngle.RotAngle_Anticlockwise_90_Deg;//屏体旋转角度
            scanBdProp.Mbi5166GrayEnhanced = false;//MBI5166灰度加强使能
            scanBdProp.IsOpen5958Exchange = false;//开启5958第二次扫描数据组交换
            scanBdProp.OperatingMode = ChipOperatingMode.NonSet;    //芯片工作模式
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CurrentRisingTime_High;//电流上升时间
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentRange_Normal;//电流大小范围
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Speed_High;//红色电流速度
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Speed_High;//绿色电流速度
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Speed_High;//蓝色电流速度
            scanBdProp.EnableEnhanceFirstScan = false;// 首次扫描加强使能
            scanBdProp.FirstScanCompensation = 0;// 首次扫描补偿值
            scanBdProp.OtherScanCompenscation = 0;// 其他扫描补偿值
            scanBdProp.IsOpenLowAshCompensation = false;// 一维阵列译码器低灰补偿功能
            scanBdProp.LowAshCompensationOne = 0;//低灰补偿值
            scanBdProp.LowAshCompensationTwo = 0;// 低灰补偿值
            scanBdProp.DrivedDclkModeContinuation = 1;// 驱动DCLK模式连续性
            scanBdProp.FirstGclkScanAdjust = 0;// 首个gclk扫描调制
            scanBdProp.BadPointEn = 4;   //坏点检测值
            scanBdProp.RegCgfMode = 1;   //registers_scan_cfg值

            //芯片修改一行控制的驱动器个数，又影响了初始寄存器配置
            scanBdProp.RegGroupCnt = 34;//registers_scan_num
            scanBdProp.BadPointNum = 12;//bad_point_num
            // GetChipExtendProperty always returns a ChipICND1068RGBVExtendProperty, so the type
            // test at 281 succeeds when called from here and the block below always runs.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            scanBdProp.RefNumPerVs = refNumPerVs;
            // The cast to ushort is safe for the two possible values, 25 and 58.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)totalGclkUnitNumPerScan;
            if ((scanBdProp.ChipPropey is ChipICND1068RGBVExtendProperty))
            {
                // Mirrors the scan type, GCLK P/M/N and RefNumPerVs (96 or 57) into the extended
                // property. This keeps the register-level copy consistent with the board fields
                // chosen above.
                ChipICND1068RGBVExtendProperty chipExtendPropey = (scanBdProp.ChipPropey as ChipICND1068RGBVExtendProperty);
                chipExtendPropey.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                chipExtendPropey.GclkFreqP = scanBdProp.GclkFreqP;
                chipExtendPropey.GclkFreqM = scanBdProp.GclkFreqM;
                chipExtendPropey.GclkFreqN = scanBdProp.GclkFreqN;
                chipExtendPropey.FractionalFrequencyProEn = true;
                // The static mode is read three times here, so it must not change during this
                // call. GrayDepth 15 is set only inside this branch.
                chipExtendPropey.DrivedDclkMode = ChipCoreICND1068.AutoSetSelectedDrivedDclkMode;
                chipExtendPropey.LowGrayRefHighModeEn = 0;
                chipExtendPropey.GclkNumberEn = false;
                chipExtendPropey.RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
                scanBdProp.DrivedDclkMode = ChipCoreICND1068.AutoSetSelectedDrivedDclkMode;
                scanBdProp.LatchDclkMode = ChipCoreICND1068.AutoSetSelectedDrivedDclkMode;
                scanBdProp.GrayDepth = 15;
            }

            return true;
        }

        /// <summary>
        /// 设置点分配dataGroup显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The height is 128 regardless of param. The two methods below do the same.
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// 设置点分配不规则dataGroup显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns>int</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// 设置点分配RGB高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// 设置点分配扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Scan-type step height is 1, unlike the 128 used by the other three height methods.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持该扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support is plain list membership. The list is rebuilt on every call by
            // GetSupportScanType.
            ScanType scanType = param.ScanType;
            List<ScanType> supportType = this.GetSupportScanType();
            if (supportType.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 二次扫描方式下异常回退时扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // A fresh ChipICND1068Info is created only to read its channels-per-chip count for
            // CalculateAfterScanCount.
            ChipICND1068Info chipInfo = new ChipICND1068Info();
            // Runs before the scan type is replaced on the next line, so it sees the scan type
            // still held from the fill step.
            this.CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);//根据后扫描数和通道数量获取行数
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType; //扫描方式                      

            // The as-cast yields null when ChipPropey is not the ICND1068 extended type. Only then
            // is the mirroring skipped.
            ChipICND1068RGBVExtendProperty chipPropey = scanBdProp.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chipPropey != null)
            {
                chipPropey.ScanType = param.ScanType;
            }

            return true;
        }

        /// <summary>
        /// 二次扫描方式下正常回退时扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // 下扫15个ic时的地址扩展
            byte addrExtend = param.AddrExtend;
            // The address extension is copied straight from param with no range check.
            scanBdProp.AddrExtend = addrExtend;

            // 5串1译码时，消隐时间与点开关时间换算有误，需重新设置默认值
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                // SerialDecodeRepeatTimes was set from param.EnterRepeatTimes in
                // FillScanBdPropDefaultContent.
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        /// <summary>
        /// 设置点分配结构体默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // The requested field rate feeds the first capacity calculation. The fallback below
            // ignores it.
            float freq = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.GrayMode_ByCommandCtrl;
            scanBdProp.GrayRealize = GrayRealizeType.GrayRealizeType_Time;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;
            // GclkNumPerScan and SubFields are reset first so that UpdateParameters computes
            // TotalUnitNumPerSubField from 138 GCLKs and 8 sub-fields.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, freq);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            //如果一个屏体全亮时间小于数据下发时间，那么重新计算扫描周期
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // Copies scan type and RefNumPerVs (30 after the fallback, otherwise the earlier
            // value) into the extended property. The cast to ushort assumes RefNumPerVs fits 16
            // bits.
            ChipICND1068RGBVExtendProperty chipPropey = scanBdProp.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chipPropey != null)
            {
                chipPropey.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                chipPropey.RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
                scanBdProp.GrayDepth = 15;
            }


            // TotalUnitNum takes the per-sub-field count, read again after any recomputation.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Only element 0 is reasserted here. Other sub-field parts keep the zeros written by
            // the fill step.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 设置点分配点表结构体srotasDefaultTablePoint默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the request's point count through unchanged, replacing nothing else.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }



        /// <summary>
        /// 得到支持的扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            //得到表sc_method中所有的扫描方式
            List<int> defaultScanTypeList = new List<int>();

            //初始化
            for (int i = (int)(ScanType.SC_NONE_Scan) + 1; i <= (int)(ScanType.SC_1_128_Scan); i++)
            {
                defaultScanTypeList.Add(i);
            }

            List<ScanType> supportScanTypeList = new List<ScanType>();
            foreach (int keyData in defaultScanTypeList)
            {
                // Integers in the range that are not defined enum members are skipped, so gaps in
                // the enum numbering never appear in the list.
                if (Enum.IsDefined(typeof(ScanType), keyData))
                {
                    // Parsing the integer's string form gives the same member as a direct cast.
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), keyData.ToString()));
                }
            }

            return supportScanTypeList;
        }

        /// <summary>
        /// 获取特殊包下发点分配信息
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command. Per the existing comment it resets the
            // chip by writing a single 0x00 byte to the given high/low address, followed by a 1000
            // ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            //复位芯片
            RegisterAddress regAddr = new RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x0104 };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = regAddr,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 },
            });

            return true;
        }

        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // SetChipRegisterDefaultValue runs first so the assignments after it are not
            // overwritten by the defaults.
            ChipICND1068RGBVExtendProperty chipExtendPropey = new ChipICND1068RGBVExtendProperty();
            chipExtendPropey.SetChipRegisterDefaultValue();
            chipExtendPropey.IsAdvancedMode = true;
            chipExtendPropey.GclkNumberEn = false;
            chipExtendPropey.FractionalFrequencyProEn = true;
            // Each of the three colour channels gets the same GCLK number of 32.
            chipExtendPropey.RedProperty.GclkNumber = 32;
            chipExtendPropey.GreenProperty.GclkNumber = 32;
            chipExtendPropey.BlueProperty.GclkNumber = 32;
            return chipExtendPropey;
        }
    }
}
