/*
 * Supplies the automatic-setup step order and default board parameters for one driver chip type,
 * writing into a ScanBoardProperty that callers pass by reference. GetNextStep chains the steps
 * from Init through default content, bad point, max current, line blank and smart brightness to
 * ghost. FillScanBdPropDefaultContent sets the private globalScanType field and attaches a fresh
 * chip extended property, and the later scan-type and height methods read that field. The
 * point-distribution step recomputes unit counts through the capacity object held in
 * param.ChipInfo. Whenever ScanType, RefNumPerVs or the GCLK P and M values change, they are
 * copied into the extended property.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Besides the calculator, the only state is globalScanType, so one instance carries the
    /// scan-type choice from the default-fill step into the later height and support queries.
    /// </summary>
    public class ChipICND3069AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        // 芯片计算类
        ChipICND3069Caculator _calculator { get; set; } = new ChipICND3069Caculator();

        /// <summary>
        /// ICND3069自动配置属性类构造函数
        /// </summary>
        public ChipICND3069AutoSetProperty()
        {
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override Common.ChipType ChipType
        {
            // A new ChipType instance is built on every read of this property.
            get { return new Common.ChipType(374, false); }
        }

        /// <summary>
        /// Maps each listed step to its successor and returns true in every case, so only the out
        /// value shows where the chain stops.
        /// </summary>
        public override bool GetNextStep(Common.AutoSetStepType curStep, out Common.AutoSetStepType nextStep)
        {
            // This is the result for any step without a case below, such as AutoStepTypeSetGhost
            // or AutoStepTypeMaxNum itself.
            nextStep = Common.AutoSetStepType.AutoStepTypeMaxNum;
            switch (curStep)
            {
                case Common.AutoSetStepType.AutoStepTypeInit:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeFillDefaultContent;
                    }
                    break;
                case Common.AutoSetStepType.AutoStepTypeFillDefaultContent:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeBadPoint;
                    }
                    break;
                case Common.AutoSetStepType.AutoStepTypeBadPoint:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeMaxCurrent;
                    }
                    break;
                case Common.AutoSetStepType.AutoStepTypeMaxCurrent:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeLineBlank;
                    }
                    break;
                case Common.AutoSetStepType.AutoStepTypeLineBlank:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeSmartSetBrightness;
                    }
                    break;
                case Common.AutoSetStepType.AutoStepTypeSmartSetBrightness:
                    {
                        nextStep = Common.AutoSetStepType.AutoStepTypeSetGhost;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 设置填充扫描板属性设计值默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true-设置正确 false-设置失败</returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp)
        {
            // The caller's wiring choices are copied first; nearly every other value below is
            // fixed for this chip, and only the drive type and decode type choose between
            // alternatives.
            byte SerialColorNum = param.SerialColorNum;
            byte SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte LedModuleCol = param.PixColsInMod;
            byte LedModuleRow = param.PixRowsInMod;
            byte nrDataGroup = param.DataGroup;
            byte decodeRepeateTime = param.EnterRepeatTimes;
            bool isGhostSignalNeg = param.IsGhostSignalNegation;
            Common.ScreenDriveType driveType = param.ScrDriveType;
            Common.DecodeType decType = param.DecodeType;
            Common.ModuleCascadeDiretion cascadeModeType = param.ModCascadeType;
            Common.DataGroupOutPutMode groupOutMode = param.DataGroupOutPutType;

            // This is kept in a field because SetAutoStepDataGroupShowHigh and GetSupportScanType
            // read it later; until this line runs, the field holds the enum's zero value.
            globalScanType = Common.ScanType.Scan_64;

            scanBdProp.DrivedDclkMode = (byte)(Common.DrivedDCLKModeType.DCLK_MODE_AUTO);
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.FirstGclkScanAdjust = 0;
            // Two enable flags are combined with a bitwise OR into the single byte.
            scanBdProp.BadPointEn = (byte)(Common.BadPointEnType.BAD_POINT_EN_BAD_POINT_OPTIOEN | Common.BadPointEnType.BAD_POINT_EN_LINE_IMAGE_SMOOTH);
            scanBdProp.RegGroupCnt = 96;//芯片寄存器组数
            scanBdProp.RegCgfMode = 1;//仅适用于ICND2038C而设的扩展配置寄存器值
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;

            scanBdProp.GammaValue = 28;  // 亮度
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = (Common.DataDirectionType.DDT_LEFT2RIGHT);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = LedModuleCol;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = LedModuleRow;
            scanBdProp.StandardLedModuleProp.ScanType = globalScanType;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            // Only serial decoding sets these three values; with any other decode type,
            // LineBlankVoltage, StartScan1 and StartScan2 keep whatever scanBdProp already held.
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.SERIAL_DECODE)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.SerialDecodeRepeatTimes = decodeRepeateTime;
            scanBdProp.StandardLedModuleProp.DataGroup = nrDataGroup;

            // The default data-group order is expanded from a packed constant into
            // DataGroupSequence by the shared helper.
            Common.CustomTransform.IntToDataGroupSequence(0x76543210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.Width = 128;//芯片每列的点数(不含6bit地址信号)
            scanBdProp.Height = 256;//芯片每行的点数
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = cascadeModeType;
            scanBdProp.DataGroupOutPutType = groupOutMode;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNeg;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            // The table size matches both Width and PointNumberPerDriver at 128.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = Common.CommonIrCabinetType.Normal;

            // Double scan doubles the logical group count over the 16 physical groups, giving 32
            // instead of 16.
            if (driveType == Common.ScreenDriveType.DoubleScan)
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

            // The calculator receives scanBdProp as filled so far, so only fields set above this
            // line affect the gray depth; moving the call lower would change its input.
            scanBdProp.GrayDepth = _calculator.GetGrayScaleByGclkNumPerRef(scanBdProp, nrDataGroup);
            scanBdProp.GrayMode = Common.GrayModeType.TwentyRefOneScan;//SubField
            scanBdProp.RefNumPerVs = 117;//一个VS周期含有的Ref周期数
            scanBdProp.BlankUnitNumPerScan = 10;//消隐后再打开行的等待时间
            scanBdProp.RowChangePoint = 3;//芯片行切换点（0-隔离带 1-切前行最后一个点 2-切后行第一个点 3-切隔离带且后一行第二个单元开始闪）
            scanBdProp.LineScanTime = 15;//消影码模式时行切换时间(驱动IC作用是否完全消影)，单位GCLK
            scanBdProp.ABCDRollOver = false;//ABCD算法是否翻转（16扫的时候只用ABC）

            scanBdProp.GclkNumPerScan = 72;//每扫有效GCLK数
            scanBdProp.LightTimeRatio = 100;//显示时间比
            // Double scan triples both unit counts: 960 = 3 × 320 and 1776 = 3 × 592.
            if (driveType == Common.ScreenDriveType.DoubleScan)
            {
                scanBdProp.ShiftUnitNum = 960;
                scanBdProp.TotalUnitNum = 1776;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
                scanBdProp.TotalUnitNum = 592;
            }
            scanBdProp.LightTime = 2500;//显示时间(Ts)
            scanBdProp.DclkUnitCycle = 10;//DCLK单位周期(Tg)
            scanBdProp.DclkPhase = 2;//DCLK相位
            scanBdProp.DclkHigh = 5;//DCLK高电平时间
            scanBdProp.GCLKRate = 10;//Gclk倍频率
            scanBdProp.GCLKPhase = 5;//Gclk相位
            scanBdProp.GCLKDuty = 5;//Gclk占空比

            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 35;//行切换时参考第几点位置的数据，从0开始
            // Every sub-field entry is cleared before only the first is set, so values from an
            // earlier configuration cannot remain in the later slots.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            // Every entry gets 16 rows, and the loop bound comes from the array itself, so each
            // slot is covered whatever its length; the Clear just before is then overwritten
            // completely.
            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            // This equals the GclkNumPerScan value of 72 set above.
            scanBdProp.TotalGclkUnitNumPerScan = 72;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = Common.CoefficientSourceType.File;

            // A packed default scan-line order is chosen by decode type, and parallel decoding
            // substitutes a different constant; the helper then unpacks it into ScanABCDCode.
            ulong defScanIndex = 18364758544493064720ul;
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.PARALLEL_DECODE)
            {
                defScanIndex = 8925707706986036190ul;
            }
            Common.CustomTransform.IntToABCDCode(defScanIndex, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // The RGB output order is unpacked from a packed byte by the shared helper.
            Common.CustomTransform.ByteToRGBCode(228, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A fresh array of MAX_SCAN_NEW bytes replaces any existing one and is filled with the
            // identity order 0, 1, 2 and so on.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[Common.MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < Common.MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.RedGain = 255;
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;

            scanBdProp.IsSymmetricalOutputMode = false;
            // The loop writes 0x7FF at every index divisible by 5 and 0 elsewhere. If the array
            // holds a 4×4 matrix in row order, indices 0, 5, 10 and 15 are its diagonal, so each
            // colour maps only to itself.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF; //  1
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // The same threshold value of zero is applied to all four colour channels.
            ushort noCorThr = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorThr;
            scanBdProp.GreenNoCorrectionThreshold = noCorThr;
            scanBdProp.BlueNoCorrectionThreshold = noCorThr;
            scanBdProp.VirRedNoCorrectionThreshold = noCorThr;

            // A single attenuation value is shared by all four colour channels.
            ushort noCorAtt = 1883;
            scanBdProp.RedNoCorrectionAttenuation = noCorAtt;
            scanBdProp.GreenNoCorrectionAttenuation = noCorAtt;
            scanBdProp.BlueNoCorrectionAttenuation = noCorAtt;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorAtt;

            scanBdProp.CtrlEndPoint = 8;

            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = Common.LowGrayQueryMode.LGQ_GrayEqual100PercentWhite;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is filled with the identity mapping, entry i holding i, while swapping
            // stays disabled.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = SerialDotsNumPerColor;
            Common.CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // These are the same 960 and 320 values used for ShiftUnitNum above, chosen by the
            // same drive-type test.
            if (driveType == Common.ScreenDriveType.DoubleScan)
            {
                scanBdProp.LogicalShiftUnitNum = 960;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = 320;
            }
            //bit9-4:DHT=8,bit3-0:DELTAT=12 

            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = Common.RotateAngle.Angle0;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = Common.ChipOperatingMode.Mbi5158;
            scanBdProp.CurrentRisingTime = Common.ChipCfgCurrentRisingTime.Dot7Ts;
            scanBdProp.CurrentRange = Common.ChipCfgCurrentRange.Mid;
            scanBdProp.RedSpeedType = Common.DriverCurrentSpeedType.QuickType;
            scanBdProp.GreenSpeedType = Common.DriverCurrentSpeedType.QuickType;
            scanBdProp.BlueSpeedType = Common.DriverCurrentSpeedType.QuickType;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;
            // A new extended property with register defaults replaces any property already
            // attached to scanBdProp.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            
            // ScanType, GclkFreqP, GclkFreqM and RefNumPerVs are copied into the extended property
            // so it matches the board values; GclkFreqN is not copied. The cast to ushort leaves
            // 117 unchanged.
            if (scanBdProp.ChipPropey is ChipICND3069RGBVExtendProperty)
            {
                ((scanBdProp.ChipPropey) as ChipICND3069RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                ((scanBdProp.ChipPropey) as ChipICND3069RGBVExtendProperty).GclkFreqP = scanBdProp.GclkFreqP;
                ((scanBdProp.ChipPropey) as ChipICND3069RGBVExtendProperty).GclkFreqM = scanBdProp.GclkFreqM;
                ((scanBdProp.ChipPropey) as ChipICND3069RGBVExtendProperty).RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
            }

            // No input is validated here, so the method returns true whatever param holds.
            return true;
        }

        /// <summary>
        /// 智能设置DataGroup高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The height is the numeric value of the ScanType held in the field, which the
            // default-fill step sets; before that step it is 0.
            showHigh = (int)globalScanType;

            return true;
        }

        /// <summary>
        /// 智能设置Irregular DataGroup高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The irregular data-group height uses the same value as the regular data-group
            // height.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 智能设置RGB高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The RGB height also reuses the data-group height, so all three come from
            // globalScanType.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 智能设置ScanType高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The scan-type height is fixed at 1, whatever param holds.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 查询是否支持ScanType
        /// </summary>
        /// <param name="param">扫描板属性</param>
        /// <returns>true-设置正确 false-设置失败</returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            Common.ScanType scanType = param.ScanType;

            // The supported list depends on globalScanType, so no scan type is accepted until
            // FillScanBdPropDefaultContent has set that field; before then the list is empty.
            List<Common.ScanType> supportScantypes = GetSupportScanType();
            if (supportScantypes.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置填充扫描板属性ScanType参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true-设置正确 false-设置失败</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp)
        {
            // The chip info object is created here only so that ChannelNumPerChip can be read from
            // it.
            ChipICND3069Info chipInfo = new ChipICND3069Info();

            // The inherited calculation runs before ScanType is overwritten, so scanBdProp still
            // carries the earlier scan type when it is called.
            CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            // The extended property gets the same scan type, so the two copies of ScanType do not
            // drift apart.
            if (scanBdProp.ChipPropey is ChipICND3069RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICND3069RGBVExtendProperty).ScanType = param.ScanType;
            }

            return true;
        }

        /// <summary>
        /// For serial decoding only, this replaces the BlankUnitNumPerScan of 10 set during default
        /// fill with a value derived from the chosen scan type and the repeat count; other decode
        /// types keep the earlier value.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref Common.ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            if (Common.CustomTransform.IsSerialDecode((scanBdProp.StandardLedModuleProp.DecType)))
            {
                Common.ScanType st = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(st, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 设置智能点分布扫描板属性默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true-设置正确 false-设置失败</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref Common.ScanBoardProperty scanBdProp)
        {
            float frameRate = param.FieldRate;
            scanBdProp.GrayMode = Common.GrayModeType.TwentyRefOneScan;
            scanBdProp.GrayRealize = Common.GrayRealizeType.EqualLineStretch;
            scanBdProp.GclkNumPerScan = 72;

            // Capacity is recomputed for the requested frame rate on the shared object in
            // param.ChipInfo, and the value read next comes from that updated state.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, frameRate);
            // This value is read again after the possible 60 Hz recalculation below, so TotalUnitNum
            // at the end matches the final RefNumPerVs and capacity, including when RefNumPerVs
            // drops to 30.
            int totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int oneShiftUnitNum = scanBdProp.ShiftUnitNum;
            // If one sub-field holds no more units than a single shift needs, RefNumPerVs drops to
            // 30 and the capacity is recomputed at a fixed 60 Hz. For example, with single drive
            // ShiftUnitNum is 320, so a total of 320 or less takes this path.
            if (totalUnitNum <= oneShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
                totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // The extended property is updated after the possible RefNumPerVs change, so it
            // receives the final value; the cast to ushort keeps 30 or 117 unchanged.
            if (scanBdProp.ChipPropey is ChipICND3069RGBVExtendProperty)
            {
                ChipICND3069RGBVExtendProperty icnd5665Property = (scanBdProp.ChipPropey) as ChipICND3069RGBVExtendProperty;
                icnd5665Property.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                icnd5665Property.RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
                icnd5665Property.GclkFreqP = scanBdProp.GclkFreqP;
                icnd5665Property.GclkFreqM = scanBdProp.GclkFreqM;
            }
            scanBdProp.TotalUnitNum = totalUnitNum;

            // Only the first sub-field entry is written here; the other entries keep whatever they
            // already held.
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 设置智能点分布扫描板TotalPoint参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true-设置正确 false-设置失败</returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count from param is passed through unchanged.
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary>
        /// The list holds a single command: register address 0x200/0x104, a one-byte payload that
        /// starts as zero, and a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<Common.ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<Common.ScanParamRegisterSendCmd>();

            Common.RegisterAddress address = new Common.RegisterAddress() { HightAddress = 0x200, LowAddress = 0x104 };
            scanParamList.Add(new Common.ScanParamRegisterSendCmd() { Address = address, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
            return true;
        }

        

        #region Private Method
        /// <summary>
        /// Only FillScanBdPropDefaultContent writes this field; the height methods and
        /// GetSupportScanType read it.
        /// </summary>
        global::SyveTra.GigabitSystem.Common.ScanType globalScanType;//16s-double|64-single

        /// <summary>
        /// The result lists each ScanType whose numeric value lies between 1 and the field's value;
        /// integers the enum does not define are skipped, so the list can have gaps.
        /// </summary>
        List<Common.ScanType> GetSupportScanType()
        {
            List<int> supportScanTypes = new List<int>();

            for (int i = 1; i <= (int)globalScanType; i++)
            {
                supportScanTypes.Add(i);
            }

            List<Common.ScanType> result = new List<Common.ScanType>();
            foreach (int supportScanType in supportScanTypes)
            {
                if (Enum.IsDefined(typeof(Common.ScanType), supportScanType))
                {
                    // Parse runs only on values that passed IsDefined, so it does not throw, and
                    // it yields the same member as a direct cast.
                    result.Add((Common.ScanType)Enum.Parse(typeof(Common.ScanType), supportScanType.ToString()));
                }
            }

            return result;
        }

        /// <summary>
        /// Each call returns a new object. IsAdvancedMode is set after SetChipRegisterDefaultValue,
        /// so it is true whatever the default setup assigned.
        /// </summary>
        Common.ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipICND3069RGBVExtendProperty chipPro = new ChipICND3069RGBVExtendProperty();
            chipPro.SetChipRegisterDefaultValue();
            chipPro.IsAdvancedMode = true;
            return chipPro;
        }

        #endregion
    }
}
