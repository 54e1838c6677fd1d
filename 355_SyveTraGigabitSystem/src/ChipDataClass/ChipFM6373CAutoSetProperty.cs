/*
 * Provides the FM6373C chip's auto-set behaviour: a fixed step order, default scan-board values
 * and recalculations for each step. FillScanBdPropDefaultContent attaches a fresh
 * ChipFM6373CRGBVExtendProperty as ChipPropey and fills defaults that later steps partly
 * overwrite. SetAutoStepPointDistributeScanBoardDefaultParam reads the cast result of ChipPropey
 * without a null check, so it needs that property in place. The scan-type step recomputes size,
 * data-group and point counts from the module layout, and the point-distribute step sizes refresh
 * timing through param.ChipInfo.ScanBdCap. Several methods copy the module's ScanType into the
 * extension property so the two keep the same value.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using Nova.Lct.Framework.Common.Log;

    /// <summary>
    /// Class to realize ChipFM6373C AutoSet
    /// </summary>
    public class ChipFM6373CAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否使用新设置模组接口
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // A constant true; nothing in this class changes it.
                return true;
            }
        }

        /// <summary>
        /// 最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // A fixed minimum OE for this chip, returned on every read.
                return 0x16;
            }
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Builds a new ChipType on each read from 406 and false, the same pair
                // ChipFM6373CScannerConfigData uses.
                return new ChipType(406, false);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6373CAutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// 获取下一步步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // The default covers AS_DataGroup and any step not listed, so each of these ends the
            // sequence at AS_SetEnd.
            nextStep = AutoSetStepType.AS_SetEnd;
            switch (curStep)
            {
                // The chain runs AS_NolmalModule, AS_ScanType, AS_PointDistribute, AS_PointSet,
                // AS_LineSet, AS_RGB, AS_DataGroup, then AS_SetEnd.
                case AutoSetStepType.AS_NolmalModule:
                    nextStep = AutoSetStepType.AS_ScanType;
                    break;
                case AutoSetStepType.AS_ScanType:
                    nextStep = AutoSetStepType.AS_PointDistribute;
                    break;
                case AutoSetStepType.AS_PointDistribute:
                    nextStep = AutoSetStepType.AS_PointSet;
                    break;
                case AutoSetStepType.AS_PointSet:
                    nextStep = AutoSetStepType.AS_LineSet;
                    break;
                case AutoSetStepType.AS_LineSet:
                    nextStep = AutoSetStepType.AS_RGB;
                    break;
                case AutoSetStepType.AS_RGB:
                    nextStep = AutoSetStepType.AS_DataGroup;
                    break;
                case AutoSetStepType.AS_DataGroup:
                    break;
                default:
                    break;
            }

            // Returns true for every input, so callers can only stop the loop by reaching
            // AS_SetEnd.
            return true;
        }
        /// <summary>
        /// 通过用户配置的简化设置扫描屏表属性，填充简化属性
        /// </summary>
        /// <param name="param">简化设置参数</param>
        /// <param name="scanBdProp">扫描屏表属性</param>
        /// <returns>填充是否成功</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The extension property must be attached first, because the gain query just below and
            // the ScanType sync at the end both read ChipPropey.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip gainProp = scanBdProp.ChipPropey as ICurrentGainChip;
                int red = 0;
                int green = 0;
                float brightness = 0;

                // Only the green output is used, and it goes into all four gain fields; the red
                // and brightness outputs are not used. A later block sets all four gains to 255,
                // so these values do not survive this method.
                gainProp.GetDefaultGain(out red, out green, out brightness);

                scanBdProp.RedGain = green;
                scanBdProp.GreenGain = green;
                scanBdProp.BlueGain = green;
                scanBdProp.VRedGain = green;
            }

            // 创建表参数赋值
            byte serialColumNum = param.SerialColorNum;
            byte serialDotsColumNum = param.SerialDotsNumPerColor;
            byte modColumnNum = param.PixColsInMod;
            byte modRowNum = param.PixRowsInMod;
            byte dataGroupNum = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            // The byte casts keep only the low eight bits in the default unchecked context. For
            // example, a load column of 300 would become 44.
            byte moduleCols = (byte)param.ScannerLoadColumn;
            byte moduleRows = (byte)param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType standardScanType = param.ScanType;
            OEPolarityType oepolarType = param.OEPolarityType;
            DecodeType type = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupoutPutType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;

            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;

            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;

            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modColumnNum;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modRowNum;
            scanBdProp.StandardLedModuleProp.ScanType = standardScanType;
            // This assignment replaces the scan type just taken from param, so
            // StandardLedModuleProp.ScanType leaves this method with this fixed value. That same
            // value is copied into the extension property at the end.
            scanBdProp.StandardLedModuleProp.ScanType = (ScanType)64;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            scanBdProp.StandardLedModuleProp.DecType = type;
            // Only the DecType138Scan64Line decoder gets a blank-line voltage and the two
            // start-scan rows. Other decoders keep whatever values these fields already had.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType138Scan64Line)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroupNum;
            // The packed sequence is unpacked into DataGroupSequence in place by CustomTransform,
            // so the array must already exist on StandardLedModuleProp.
            uint nValue = 0x76543210;
            CustomTransform.IntToDataGroupSequence(nValue, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            // Width, Height and PhysicalDataGroupNum are recomputed from the module counts by
            // FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupoutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            // 芯片有直通功能的时候才使用
            scanBdProp.EnableDirectMode = false;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CommonIrCabinetTypeInvalid;
            // A serial drive gets 32 logical data groups and every other drive gets 16. The
            // scan-type step later replaces this with CustomTransform.RealDataGroupToLogical.
            if (screenDriveType == ScreenDriveType.Serial)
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
            scanBdProp.GrayDepth = 13;
            scanBdProp.MaxGammaValue = 0x1000;
            scanBdProp.GrayMode = GrayModeType.S1;

            // 单周期刷新点数量
            scanBdProp.RefNumPerVs = 32;

            // 消隐单元数量
            scanBdProp.BlankUnitNumPerScan = 10;

            // 行变沿
            scanBdProp.RowChangePoint = 3;

            // 行周期
            scanBdProp.LineScanTime = 15;

            // ABCD位移位恢复
            scanBdProp.ABCDRollOver = false;

            // 每行的gclk个数
            scanBdProp.GclkNumPerScan = 0x8a;

            // Lct6.x 根据 DCLK 高比求出的亮点数
            scanBdProp.LightTimeRatio = 100;

            // FileAutoStepScanTypeScanBoardPropContent recomputes ShiftUnitNum, and the
            // point-distribute step replaces TotalUnitNum with the capacity's
            // TotalUnitNumPerSubField. For a non-serial drive, LogicalShiftUnitNum copies this 320
            // further down.
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 376;

            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            // With integer division, 100 / 10 gives 10, and 10 / 2 gives 5.
            scanBdProp.DclkHigh = 100 / 10 / 2;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 41;
            scanBdProp.Driver24BitEn = 0;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DriverFucntion = 0x23;

            // The whole array is zeroed before the first slot is set to 16, so no sub-field part
            // from earlier settings survives. The point-distribute step writes 16 to the first
            // slot again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            // Every RowsCtrlByDataGroup entry ends at 16, whatever the array's length.
            int mod = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, mod);
            for (int i = 0; i < mod; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.FromICoefRegister;
            ulong abcd = 0xFEDCBA9876543210;
            // DecType595 gets its own ABCD code; every other decoder keeps the default packed
            // value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType595)
            {
                abcd = 0x7BDE7BDE7BDE7BDE;
            }

            CustomTransform.IntToABCDCode(abcd, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbcode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbcode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A new array replaces any earlier one, and each slot holds its own index. The byte
            // cast would wrap indexes above 255.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];

            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            scanBdProp.RedGain = 255;
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;

            scanBdProp.IsSymmetricalOutputMode = false;
            // This sets every fifth entry to 0x7ff and the rest to 0. If ColorMatrix holds 16
            // entries, those are indexes 0, 5, 10 and 15, the diagonal of a row-major 4x4 matrix.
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

            // All four no-correction thresholds share 0, and all four attenuations below share one
            // fixed value.
            ushort redNocorrect = 0;
            scanBdProp.RedNoCorrectionThreshold = redNocorrect;
            scanBdProp.GreenNoCorrectionThreshold = redNocorrect;
            scanBdProp.BlueNoCorrectionThreshold = redNocorrect;
            scanBdProp.VirRedNoCorrectionThreshold = redNocorrect;

            ushort attenuation = 0x75b;
            int[] redNocorrentList = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;

            // F1相关
            scanBdProp.CtrlEndPoint = 8;

            // 低灰矫正参数
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.QueryUseOld;

            // 地址扩展
            scanBdProp.AddrExtend = 0;

            // 24数据组扫描
            scanBdProp.TwentyDataGroupEnable = false;

            // 组交换
            scanBdProp.GroupSwapEnable = false;

            // Each slot holds its own index, so the swap table maps every group to itself while
            // GroupSwapEnable is false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColumNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsColumNum;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // A serial drive uses a fixed 512; any other drive reuses ShiftUnitNum, which is 320
            // at this point.
            if (screenDriveType == ScreenDriveType.Serial)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                // LogicalShiftUnitNum不仅仅是串口发送时的单个驱动IC的点数，也是GCLK单独控制的点数。由于串口的点数在转换函数考虑了串口的点数，因此此处放在LogicalShiftUnitNum中进行考虑
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 0x0C;

            scanBdProp.CabinetRotateAngle = RotateAngle.RotateAngle90;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.StandardRefresh;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.EnhanceDelay125ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CFG_205_7;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.EnhanceDelay125ns;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.EnhanceDelay125ns;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.EnhanceDelay125ns;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.BadPointEn = 4;

            // The extension property gets the module's current ScanType, which is the fixed value
            // set above rather than param.ScanType.
            if (scanBdProp.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            }

            return true;
        }

        /// <summary>
        /// 设置数据组滚动高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // A fixed 64 whatever param holds; the RGB and irregular data-group variants delegate
            // here.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 当数据组类型为IrregularDataGroup时，设置数据组滚动高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return this.SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 获取RGB设置情况下，设置数据组滚动高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return this.SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置扫描方式滚动高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step always reports a height of 1.
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 检查扫描方式是否被芯片所支持
        /// </summary>
        /// <param name="param">简化参数</param>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The list is rebuilt on each call. Scan types whose numeric value is 0 or above 64
            // are never supported, even if ScanType defines them.
            List<ScanType> list = GetSupportScanType();
            return list.Contains(scanType);
        }

        /// <summary>
        /// 计算完扫描行数之后填充扫描屏参属性
        /// </summary>
        /// <param name="param">简化设置参数</param>
        /// <param name="scanBdProp">扫描屏表属性</param>
        /// <returns>填充是否成功</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Layout math: Width and Height come from module counts times module pixels, for
            // example 2 modules × 128 columns gives 256. Vertical cascades (UpToDown or DownToUp)
            // multiply by ModuleRows for data groups and by ModuleCols for shift units, and
            // horizontal cascades do the reverse.
            bool isNormalModule = param.IsNornalModule;
            ChipFM6373CInfo info = new ChipFM6373CInfo();
            // The scan type's numeric value serves as the driver column count for a normal module.
            int driverCol = Convert.ToInt32(param.ScanType);
            int channelNum = info.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // For a normal module, with 16 data groups, scan value 32 and a 128 × 256 module,
            // 32768 pixels / 512 gives 64 table points. DataGroup and the scan value must be
            // nonzero, or the integer division throws.
            if (isNormalModule)
            {
                int totalPointInTable = 0;
                int channelNumberPerLayer = scanBdProp.StandardLedModuleProp.DataGroup * driverCol;
                totalPointInTable = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointInTable / channelNumberPerLayer;
            }
            else
            {
                // For any other module, the count is chip channels times drivers per colour. For
                // serial drive it is divided by SerialColorNum, whose zero case the check skips.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNum * driverNumPerColor;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial
                     && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (channelNum * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp)
            {
                // With 64 table points and 2 modules across the cascade, ShiftUnitNum becomes 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
            {
                // LogicalShiftUnitNum keeps the count before it is multiplied by the serial colour
                // count. For example, ShiftUnitNum 128 with 3 serial colours becomes 384.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // PointNumberPerDriver ends equal to the final ShiftUnitNum on both paths, overriding
            // the serial branch's value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // 通过屏参类型和点信息计算出逻辑数据组数
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            // 扫描类型和扫描灰度修改影响的属性
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;

            if (scanBdProp.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty).ScanType = param.ScanType;
            }

            // Returns true on every path that does not throw.
            return true;
        }

        /// <summary>
        /// 计算完扫描行数之后对其他参数再次处理
        /// </summary>
        /// <param name="param">简化设置参数</param>
        /// <param name="scanBdProp">扫描屏表属性</param>
        /// <returns>填充是否成功</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode autoParamSmartSetMode = param.SmartSetMode;
            byte autoParamAddrExtend = param.AddrExtend;

            // Only AddrExtend is copied from param; every other field is left as it is.
            scanBdProp.AddrExtend = autoParamAddrExtend;

            return true;
        }

        /// <summary>
        /// 修改单点分散扫描方式的参数
        /// 使用新的接口
        /// </summary>
        /// <param name="param">简化参数</param>
        /// <param name="scanBdProp">屏表属性</param>
        /// <returns>属性赋值是否成功</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Gray settings are set before the capacity update, so the update sees this chip's
            // values.
            float targetFieldFreq = param.FieldRate;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.S1;

            scanBdProp.RefNumPerVs = 64;
            scanBdProp.GrayRealize = GrayRealizeType.GLClock;
            scanBdProp.GclkNumPerScan = 128;
            scanBdProp.SubFields = 8;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, targetFieldFreq);

            int capRefreshTime = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int scanTotalPoint = scanBdProp.ShiftUnitNum;
            // If the capacity per sub-field is not larger than ShiftUnitNum, the refresh count
            // drops to 30 and the capacity is recomputed at 60 instead of the target rate. For
            // example, a capacity of 320 against 384 shift units triggers this retry.
            if (capRefreshTime <= scanTotalPoint)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                capRefreshTime = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            if (scanBdProp.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            }

            scanBdProp.TotalUnitNum = capRefreshTime;
            // This needs ChipPropey to be ChipFM6373CRGBVExtendProperty; otherwise the as-cast
            // gives null and the next line throws.
            ChipFM6373CRGBVExtendProperty extProp = scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty;
            // The group bytes are logged only when at least one of them is zero.
            if (extProp.GetSpecialGroupBytes().Contains<byte>(0))
            {
                ChipLog.LogDebug(Encoding.UTF8.GetString(extProp.GetSpecialGroupBytes()));
            }

            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 设置单点分散内存表点数
        /// </summary>
        /// <param name="param">简化参数</param>
        /// <param name="TotalPointInTable">内存表点数</param>
        /// <returns>属性赋值是否成功</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;

            // The count comes straight from param; the module kind plays no part.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        /// <summary>
        /// 获取单点分散内存表时插入的包
        /// </summary>
        /// <returns>待插入的命令集合</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Exactly one command goes out: a single zero byte to one fixed register address,
            // followed by a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress RegAdd = new Common.RegisterAddress();
            RegAdd.HightAddress = 0x0200;
            RegAdd.LowAddress = 0x0104;

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = RegAdd,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 }
            });

            return true;
        }

        #region 私有方法

        /// <summary>
        /// 获取芯片支持的扫描类型列表
        /// </summary>
        /// <returns>芯片支持的扫描类型列表</returns>
        private List<ScanType> GetSupportScanType()
        {
            List<int> intList = new List<int>();
            // Every value from 1 to 0x40 that ScanType defines is kept. Parsing the number's
            // string yields the same member as a direct cast.
            for (int i = 1; i <= 0x40; i++)
            {
                intList.Add(i);
            }

            List<ScanType> list = new List<ScanType>();
            foreach (int num in intList)
            {
                if (Enum.IsDefined(typeof(ScanType), num))
                {
                    list.Add((ScanType)Enum.Parse(typeof(ScanType), num.ToString()));
                }
            }

            return list;
        }

        /// <summary>
        /// 获取芯片系统参数内部属性值
        /// </summary>
        /// <returns>芯片系统参数内部属性值</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded and advanced mode is turned off before the property is
            // handed to the caller.
            ChipFM6373CRGBVExtendProperty getGroupBits = new ChipFM6373CRGBVExtendProperty();
            getGroupBits.SetChipRegisterDefaultValue();
            getGroupBits.IsAdvancedMode = false;

            return getGroupBits;
        }
        #endregion
    }
}
