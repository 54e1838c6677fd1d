/*
 * Builds the default auto-set screen parameters for the GALVITRA2200 chip and answers the auto-set
 * wizard's questions for each step. FillScanBdPropDefaultContent fills a ScanBoardProperty with
 * fixed defaults, forces 32-scan, records 32 in _maxScan and installs a fresh chip extend
 * property. The later step methods recompute geometry, shift units, blanking and timing on that
 * same object. GetNextStep fixes the step order, and the show-height and scan-type checks read
 * _maxScan, so they expect the fill to have run first. Several methods copy the module scan type
 * into the extend property so the two stay equal after each change.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipGALVITRA2200AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 无 auto set 信息请求， 此处直接写入数据；
        /// </summary>
        private int _maxScan = (int)(ScanType.Scan32);

        /// <summary>
        /// Not an override; it always reports DecodeType.Unknown, whatever decode type is written
        /// into the module property.
        /// </summary>
        public DecodeType CurrentDecode
        {
            get { return DecodeType.Unknown; }
        }

        /// <summary>
        ///     获取芯片是否使用最新模组，如果没有设置则为空
        /// </summary>
        /// <returns></returns>
        public override bool IsUseNewModule
        {
            // Constant true; no state or parameter is consulted.
            get { return true; }
        }

        /// <summary>
        /// 获取具有ND特性芯片点表器件访问最小OE的值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Constant minimum OE of 22; no property values are read.
            get { return 22; }
        }

        public override ChipType ChipType
        {
            // A new ChipType is built on each read, with false as the second argument, as in the
            // scanner config class.
            get { return new ChipType(SyveTra.GigabitSystem.Common.ChipType.CHIP_GALVITRA2200, false); }
        }

        #region [自动步骤值控制开放出来的函数] ===========================================
        /// <summary>
        /// Maps each step to the next one: DecoderDelay, DataGroup, RgbSwap, ScanType, Distribute,
        /// SpecialPackgesEnterPier, DistributePoint, then Finish. Any step not listed, including
        /// Finish itself, yields FinishType, and the method returns true in every case.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.FinishType;
            switch (curStep)
            {
                case AutoSetStepType.DecoderDelayType:
                    nextStep = AutoSetStepType.DataGroupType;
                    break;
                case AutoSetStepType.DataGroupType:
                    nextStep = AutoSetStepType.RgbSwapType;//编码器后屏参中没有这项内容
                    break;
                case AutoSetStepType.RgbSwapType:
                    nextStep = AutoSetStepType.ScanTypeType;
                    break;
                case AutoSetStepType.ScanTypeType:
                    nextStep = AutoSetStepType.DistributeType;
                    break;
                case AutoSetStepType.DistributeType:
                    nextStep = AutoSetStepType.SpecialPackgesEnterPier;
                    break;
                case AutoSetStepType.SpecialPackgesEnterPier:
                    nextStep = AutoSetStepType.DistributePoint;//将原先点分布之前的手动插入帧改为自动插入
                    break;
                case AutoSetStepType.DistributePoint: //点分布
                    nextStep = AutoSetStepType.FinishType;
                    break;
                default:
                    break;
            }
            return true;
        }

     
        #endregion

        /// <summary>
        /// 根据AutoSetParam参数初始化ScanBoardProperty
        /// </summary>
        /// <param name="param">inputSetting传送参数</param>
        /// <param name="scanBdProp">输出参数</param>
        /// <returns>是否成功</returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // ReSharper disable once InconsistentNaming
            byte SerialColorNum = param.SerialColorNum;
            // ReSharper disable once InconsistentNaming
            byte SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            // Every input is copied from param into locals up front; only the fields assigned from
            // these locals or from param depend on the input, and all others get fixed defaults.
            byte PixColsInMod = param.PixColsInMod;
            byte PixRowsInMod = param.PixRowsInMod;
            byte DataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType dectype = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            #region old content who's index is smaller than 0x100
            //00H
            scanBdProp.IsOpenClearBlankLine = false; //清消隐开关必选关闭
            scanBdProp.Mbi5042GrayEnhanced = false; //MBI5042和74LS138的模组用到，在LYD2200未使用
            scanBdProp.My9262GrayEnhanced = false;//该参数信息被废弃了
            scanBdProp.MBI515xDeltaT = 0;

            scanBdProp.IsStarSwipPoint = false;     //STAR模式未开启
            scanBdProp.GammaValue = 28;           //该值是本工程设定的默认值，可配0-32
            scanBdProp.Brightness = 255;            //正常值是255，为全亮
            scanBdProp.RedBright = 255;             //红色亮度增益系数255最大
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenType;  //使用枚举复制方式
            scanBdProp.DclkHighRatio = 50;

            //01H
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Normal;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = PixRowsInMod;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;

            // The scan type is fixed at Scan32 and _maxScan is set to 32, so after this call
            // GetSupportScanType offers defined ScanType values from 1 to 32 and the data-group
            // show height is 32; FileAutoStepScanTypeScanBoardPropContent later applies the scan
            // type from param.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan32;
            _maxScan = 32;

            //02H
            scanBdProp.StandardLedModuleProp.DecType = dectype;
            // Only 595 decoding sets line-blank voltage and the two start-scan values; for other
            // decoders these fields keep whatever scanBdProp already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType595)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = DataGroup;

            //03H-06H
            uint dataGroup = 0x76543210;
            Common.CustomTransform.IntToDataGroupSequence(dataGroup, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // These fixed sizes hold only until FileAutoStepScanTypeScanBoardPropContent
            // recomputes Width and Height as module count times module pixels.
            scanBdProp.Width =  128;
            	scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128 ;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CabinetNormal;

            //判断IsSerialData
            if (screenType == ScreenDriveType.SerialDriver)//手控器上无该选项
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 15;
            scanBdProp.GrayMode = GrayModeType.InsideScanTime;
            scanBdProp.RefNumPerVs = 36;  //VS周期的刷新次数
            // The base class derives the blank units from the scan type in param, not from the
            // Scan32 set above; for serial decoders FileEndAutoStepScanTypeScanBoardPropContent
            // replaces this value.
            scanBdProp.BlankUnitNumPerScan = base.GetDefaultBlinkTime(dectype, scanType, enterRepeatTimes);
            scanBdProp.RowChangePoint = 3;

            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 512;
            scanBdProp.LightTimeRatio = 100;
            // Serial drive uses 960 shift units, three times the parallel 320; LogicalShiftUnitNum
            // below comes out as 320 on both paths.
            if (screenType == ScreenDriveType.SerialDriver)
            {
                scanBdProp.ShiftUnitNum = 960;  //串行驱动一种像素点数有三个驱动（即公式里的3）
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
            }

            scanBdProp.TotalUnitNum = 1297;
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 35;
            // SubFieldPart is zeroed first so that only entry 0 is non-zero, at 16;
            // SetAutoStepPointDistributeScanBoardDefaultParam writes 16 there again.
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            int nRawGroupLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, nRawGroupLen);
            // Every entry, whatever the array length, is set so that each data group controls 16
            // rows.
            for (int i = 0; i < nRawGroupLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 516;  //取决于公式STC-594
            scanBdProp.IsEnableCalibration = false; //与以前设计不同，需要汇报实际生效配置
            scanBdProp.CoefSourceType = CoefficientSourceType.Flash;

            ulong scanAbcdCode = 0xFEDCBA9876543210;
            // Only the 138 decoder gets the alternative packed ABCD code; all other decode types
            // keep the default one.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType138)
            {
                scanAbcdCode = 0x7BDE7BDE7BDE7BDE;
            }
            Common.CustomTransform.IntToABCDCode(scanAbcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // RGBCode is unpacked from this fixed byte by CustomTransform; SerialRGBCode further
            // down uses its own constant.
            byte rgbCode = 0xE4;
            Common.CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array replaces any earlier one, and entry i holds i, so each scan line maps to
            // itself in order.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            //1BH,意义为每种灰色值的单通道最大亮度值，这里设置的都是255为全亮，
            scanBdProp.RedGain = 255;  //红色亮度增益系数
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;
            scanBdProp.IsSymmetricalOutputMode = false;

            //1CH
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if ((i % 5) == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x07FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x0;
                }
            }
            // A single zero threshold and a single attenuation value are shared by all four colour
            // channels.
            ushort redThreshold = 0x0;
            scanBdProp.RedNoCorrectionThreshold = redThreshold;
            scanBdProp.GreenNoCorrectionThreshold = redThreshold;
            scanBdProp.BlueNoCorrectionThreshold = redThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = redThreshold;

            ushort redNoCorrectionAttenuation = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = redNoCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = redNoCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = redNoCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = redNoCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 20;
            //1FH，将增强功能直接赋值为0
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.SoftwareQuery;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.IsLightFrom1stGray = true; //将不灭灰度的阈值默认为1（不灭灰度：该灰度级下依然存在IC输出信号，显示为全黑（或全红全绿全蓝））
            scanBdProp.GroupSwapEnable = false;  //通道互换
            // Identity mapping, where entry i holds i, which matches GroupSwapEnable being false.
            for (int index = 0; index < scanBdProp.GroupSwapInfo.Length; index++)
            {
                scanBdProp.GroupSwapInfo[index] = (byte)index;
            }

            #endregion

            #region old content who's index is bigger than 0x100
            //002H-exsiting before
            scanBdProp.StandardLedModuleProp.SerialColorNum = SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = SerialDotsNumPerColor;
            Common.CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Both branches give 320: serial uses the constant, and non-serial copies
            // ShiftUnitNum, which is 320 on that path; for serial drive the scan-type step
            // overwrites this value.
            if (screenType == ScreenDriveType.SerialDriver)
            {
                scanBdProp.LogicalShiftUnitNum = 320;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle.Type90Angle;
            scanBdProp.Mbi5166GrayEnhanced = false;

            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.NONEIC;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Advance1Timer;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Min;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;
            scanBdProp.DrivedDclkMode = 0;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.FirstGclkScanAdjust = 0;
            // This reads the extend property that scanBdProp arrives with, because ChipPropey is
            // only replaced further down. That property must already be a
            // ChipGALVITRA2200RGBVExtendProperty, or this line throws. If the bits read from
            // register 6 are non-zero the result is 5; otherwise it is 4.
            scanBdProp.BadPointEn = (byte)(UShortOperation.GetBitsValue(((scanBdProp.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).GreenProperty.RegValue[6]), 3, 3) > 0 ? 5 : 4);
          
            #endregion
            
            #region New Added for GALVITRA2200 且与特级项无关 
            //定义Register Number Per Cycle
            scanBdProp.RegGroupCnt = 17;
            //定义Trigger Mode
            scanBdProp.RegCgfMode = 1;

            // GetChipExtendProperty always returns a ChipGALVITRA2200RGBVExtendProperty, so the
            // type test below passes and the new property's scan type becomes Scan32.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
            {
                //定义扫描类型  
                (scanBdProp.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            }

            #endregion

            return true;
        }


        /// <summary>
        /// 数据组步骤的显示高度，取最大扫描数
        /// </summary>
        // ReSharper disable once RedundantAssignment
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Returns 32 once FillScanBdPropDefaultContent has run; before that it returns the
            // field's initial value, cast from ScanType.Scan32. param is not read.
            showHigh = _maxScan;
            return true;
        } 

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The irregular step and the RGB step below both reuse the data-group height.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 目前复用该接口字段，用于限制扫描类型只能为扫描模组
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Returns 1 for every param.
            showHigh = 1;
            return true;
        }

        /// <summary>
        ///  Auto Set 过程中判定当前扫描类型是否支持
        /// </summary>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Tests membership in a list that is rebuilt from _maxScan on every call; with
            // _maxScan at 32, any defined ScanType whose value lies between 1 and 32 passes.
            ScanType scanType = param.ScanType;
            System.Collections.Generic.List<ScanType> tempList = GetSupportScanType();
            return tempList.Contains(scanType);
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            // A new chip info object is built on each call only to read ChannelNumPerChip, which
            // is used on the path for modules that are not normal.
            ChipGALVITRA2200Info chipInfo = new ChipGALVITRA2200Info();
            // Convert.ToInt32 yields the underlying number of the enum, which is used below as a
            // multiplier in the total channel count.
            int scanType = System.Convert.ToInt32(param.ScanType);
            int pointPerDriver = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            #region 逻辑排数作计算
            // For example, 2 modules across of 64 pixels each give a Width of 128; Height is
            // worked out the same way from rows.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //级联方式采用模组级联的方式进行逻辑排数的计算
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Vertical ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.VerticalMirror)
            {
                //级联方式取决于内部横向纵向级联情况
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)
            {
                // For example, a 64 by 32 module (2048 pixels) with DataGroup 8 and a scan type
                // that converts to 16 gives 128 channels and 16 points per table. The division
                // truncates, and a zero DataGroup or scan value throws DivideByZeroException.
                int totalDriverChannel = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                int totalPointForScan = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                                        scanBdProp.StandardLedModuleProp.ModulePixelRows;
                //点分布之前给TotalPointInTable赋初值
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointForScan / totalDriverChannel;

            }
            else
            {
                // If ChannelNumPerChip is 16 and there are 3 drivers per colour, this gives 48
                // points, which becomes 16 under serial drive with 3 colours; the SerialColorNum
                // check keeps the divisor from being zero.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pointPerDriver * driverNumPerColor;
                //根据模板0D参数使StandardLedModuleProp.TotalPointInTable中每个元素均为一个颜色的一组数据，即一组通道
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDriver &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (pointPerDriver * driverNumPerColor) /
                                                                    scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            //逻辑移位单元数(STC-594)
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Vertical ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.VerticalMirror)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            //全串串扫逻辑移位单元数 = GALVITRA2200实际的1逻辑像素点数 *模组的行列数(与级联方向无关) 
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDriver)
            {
                // Serial path: for example, 16 points times 2 modules gives 32, which is stored as
                // LogicalShiftUnitNum; ShiftUnitNum then becomes 32 times 3 colours, which is 96.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // On every path PointNumberPerDriver ends up equal to the final ShiftUnitNum, so in
            // the serial example it is 96 rather than the 32 assigned just above.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;


            //该物理通道数--->逻辑通道数(斜发和串行对该参数无效)
            scanBdProp.LogicalDataGroupNum = Common.CustomTransform.RealDataGroupToLogical(scanBdProp);
            //扫描类型
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            //需要修改LYD2200固有扩展属性
            if (scanBdProp.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
            {
                //定义扫描类型  
                (scanBdProp.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).ScanType = param.ScanType;
            }
            #endregion
           
            return true;
        }

        /// <summary>
        /// 根据输入参数设置扫描类型设置结束，获取数据块中的变化参数，一般用于EnterPBay及DistributeType结束时内部参数设置
        ///   参数: N-->仅addr_extend参数包含在内，其他内容均为固定值
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            //AB07扩展
            byte nAddrExtend = param.AddrExtend;
            // Only AddrExtend changes here, plus the blank units for serial decoders; every other
            // field stays as the earlier steps left it.
            scanBdProp.AddrExtend = nAddrExtend;

            //串行模式下移位个数的空白单元数计算
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType; //供Code层下发调用相应译码函数
            // Serial decoders recompute blanking from the current scan type and from
            // SerialDecodeRepeatTimes, which FillScanBdPropDefaultContent took from
            // EnterRepeatTimes; other decoders keep the value from the base class.
            if (Common.CustomTransform.IsSerialDecode(decType))
            {
                ScanType nScanType = scanBdProp.StandardLedModuleProp.ScanType;

                scanBdProp.BlankUnitNumPerScan = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(nScanType, scanBdProp.SerialDecodeRepeatTimes);

            }
            return true;
        }

        /// <summary>
        /// 获得逐点解译步长
        /// 参数: M-->显示刷新频率，N-->scanType
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // Gray depth, gray mode and sub-fields repeat the fill defaults, but GclkNumPerScan
            // drops from 512 to 138 and GrayRealize is set before the capability model is updated.
            scanBdProp.GrayDepth = 15;
            scanBdProp.GrayMode = GrayModeType.InsideScanTime;
            scanBdProp.GrayRealize = GrayRealizeType.GrayTimeLimit;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;

            // UpdateParameters recomputes the capability model from these settings at the
            // requested field rate, and TotalUnitNumPerSubField is then read back from it.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int nTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int nShiftUnitNum = scanBdProp.ShiftUnitNum;
            // When a sub-field has no more total units than shift units, the refresh count is
            // reset to 36 and the model is recomputed at 60; nTotalUnitNum still holds the value
            // read before that recompute, and it is this value that TotalUnitNum receives.
            if (nTotalUnitNum <= nShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 36;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }
            //需要修改LYD2200固有扩展属性
            if (scanBdProp.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
            {
                //定义扫描类型  
                (scanBdProp.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            }
            scanBdProp.TotalUnitNum = (nTotalUnitNum);
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        ///     参数:N-->TotalPointInTable
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the table point count from param without change.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        #region 特殊字节调用函数
        /// <summary>
        ///     点分布之前下发的特殊寄存器包
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out System.Collections.Generic.List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Returns exactly one command, a single zero byte sent to high address 0x200 and low
            // address 0x104 with DelayTimeMilllSecond set to 1000; in GetNextStep,
            // SpecialPackgesEnterPier comes just before DistributePoint.
            scanParamList = new System.Collections.Generic.List<ScanParamRegisterSendCmd>();
            ChipCommonData.RegisterAddress registerAddress = new ChipCommonData.RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };
            ScanParamRegisterSendCmd sendCmd = new ScanParamRegisterSendCmd();
            sendCmd.Address = registerAddress;
            sendCmd.DelayTimeMilllSecond = 1000;
            sendCmd.ScanParamDataBytes = new byte[] { 0x00 };
            scanParamList.Add(sendCmd);
            return true;
        }
        #endregion
        /// <summary>
        /// 获得支持扫描类型列表
        /// 芯片不同支持的扫描类型不同，列表目前不会动态改变，若今后需要动态改变，则需判断
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<ScanType> GetSupportScanType()
        {
            // The candidates are the integers 1 to _maxScan, and only those defined in ScanType
            // are kept, in ascending order, so gaps in the enum are skipped; if _maxScan is below
            // 1 the list is empty.
            System.Collections.Generic.List<int> tempList = new System.Collections.Generic.List<int>();

            for (int i = 1; i <= _maxScan; i++)
            {
                tempList.Add(i);
            }

            System.Collections.Generic.List<ScanType> scanTempList
                = new System.Collections.Generic.List<ScanType>();
            foreach (int tempi in tempList)
            {
                if (System.Enum.IsDefined(typeof(ScanType), tempi))
                {
                    scanTempList.Add((ScanType)System.Enum.Parse(typeof(ScanType), tempi.ToString()));
                }
            }

            return scanTempList;
        }

        /// <summary>
        /// 获取LYD2200芯片是颜色扩展属性信息
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call returns a new object, with the register defaults applied before advanced
            // mode is switched on.
            ChipGALVITRA2200RGBVExtendProperty ChipGALVITRA2200Propey = new ChipGALVITRA2200RGBVExtendProperty();
            ChipGALVITRA2200Propey.SetChipRegisterDefaultValue();
            //使能高级模式
            ChipGALVITRA2200Propey.IsAdvancedMode = true;
            return ChipGALVITRA2200Propey;
        }
    }
   
}
