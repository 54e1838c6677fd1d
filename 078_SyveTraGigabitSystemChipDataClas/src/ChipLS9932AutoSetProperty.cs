/*
 * Fills and then adjusts a ScanBoardProperty during automatic module setup for the chip whose
 * ChipType is MBI9932. It writes fixed defaults and derives counts from the AutoSetParam given to
 * each step. FillScanBdPropDefaultContent writes the baseline, builds a ChipLS9932ExtendProperty
 * through GetChipExtendProperty, stores it in ChipPropey and copies its phase, duty, sub-field and
 * shift figures back onto the board. The scan-type step then recomputes size, data-group and
 * shift-unit counts, and the end and point-distribution steps feed those counts into the stored
 * extend property and copy its recomputed timing back. The extend property in ChipPropey is the
 * state shared across steps, so the default fill has to run before any step that reads it; without
 * a ChipLS9932ExtendProperty there, the point-distribution steps return false and the end step
 * skips its chip updates. The show-high methods return fixed counts: 64, or 21 for MBI9932 and
 * MBI9938 decoding, and 1 for the scan-type step.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description:大屏九芯片自动配置
    /// </summary>
    public class ChipLS9932AutoSetProperty : ChipLSAutoSetProperty
    {
        public ChipLS9932AutoSetProperty()
        {

        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 获取扫描板的OE和万能数据口的接收时机（最小值）
        /// </summary>
        /// <returns></returns>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;//驱动芯片不支持调节数据接收时机
            }
        }

        /// <summary>
        /// 当前模组使用的芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.MBI9932; }
        }

        /// <summary>
        /// 获取模组库的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 设置扫描板参数的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //常变量
            byte colorNum = param.SerialColorNum;
            // Only these param fields reach the board. The scanType read here feeds only the
            // blanking calculation, while the board's own ScanType is forced further down to
            // SCAN_1_64 or SCAN_1_21 whatever param asked for.
            byte dotPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            bool isNegation = param.IsGhostSignalNegation;
            ScreenDriveType driveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;

            ModuleCascadeDiretion cascaded = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutMode = param.DataGroupOutPutType;

            //扫描板属性
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0x0C;
            scanBdProp.IsStarSwipPoint = false;

            // The board stores gamma as 28, while GetChipExtendProperty sets 2.8f on the extend
            // property; the two defaults are written independently, so changing one leaves the
            // other as it was.
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            //驱动函数
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 0x00;
            scanBdProp.LowAshCompensationTwo = 0x00;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.MODE_0003;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.None;
            scanBdProp.IsStarSwipPoint = false;
            // Scan type starts at 1/64 and drops to 1/21 for MBI9932 or MBI9938 decoding. The
            // three show-high methods test the same decode types to return 64 or 21, so these
            // places must change together.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_1_64;
            if (decodeType == DecodeType.MBI9932 || decodeType == DecodeType.MBI9938 || decodeType == DecodeType.MBI9932)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_1_21;
            }
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NO_REVERSE;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            scanBdProp.MaxGammaValue = 65535;

            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            CustomTransform.IntToDataGroupSequence(0x7654_3210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // The board starts as one 128 x 256 area rather than a size taken from param;
            // FileAutoStepScanTypeScanBoardPropContent later replaces Width and Height with
            // ModuleCols times ModulePixelCols and ModuleRows times ModulePixelRows.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.ModCascadeType = cascaded;
            scanBdProp.DataGroupOutPutType = dataGroupOutMode;
            scanBdProp.IsGhostSignalNegation = isNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            //芯片扩展属性
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);

            // The extend property assigned just above was built from the board as it stood at that
            // moment, so UpdateNovaPortPhase saw PhysicalDataGroupNum as it was on entry, not the
            // 8 written further down. Its derived timing is copied onto the board here, and the
            // ShiftUnitNum taken from ShiftLenth later also becomes LogicalShiftUnitNum. Each
            // SubFieldPart entry gets the same BitsNum truncated to a byte. If the cast fails,
            // these board fields keep their entry values.
            ChipLS9932ExtendProperty chipEx = scanBdProp.ChipPropey as ChipLS9932ExtendProperty;
            if (chipEx != null)
            {
                scanBdProp.IsReverseScanOutput = chipEx.GetRowReverseFlagSelf();
                scanBdProp.GCLKPhase = (byte)chipEx.PositiveScan;
                scanBdProp.GCLKDuty = (byte)chipEx.NegetiveScan;
                scanBdProp.SubFields = chipEx.SubFrameNum;//子场数
                scanBdProp.RefNumPerVs = chipEx.Factor;//子场分配刷新因子
                scanBdProp.ShiftUnitNum = chipEx.ShiftLenth;//扫描板上有效的移位个数
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)chipEx.BitsNum;//灰度分段
                }
            }

            //芯片自身属性配置
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CutOutAre;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.GrayTile;
            // Blanking is computed from the scan type in param, not from the ScanType just written
            // to the board; FileEndAutoStepScanTypeScanBoardPropContent recomputes it from the
            // board's ScanType when the decode type is serial.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, enterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 0x05;
            scanBdProp.ABCDRollOver = false;//烂线补偿开关
            scanBdProp.ScanSequenceAdjustEn = false;//CASE9352780增加调序控制位初始化
            // Only MBI9929 decoding sets the line-blank voltage and the two start-scan rows; for
            // every other decode type those fields keep whatever the board held on entry.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.MBI9929)
            {
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.DriverFucntion = 0;
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0x00, length);
            for (int i = 0; i < length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.DEFAULT;

            // The ABCD code word depends on decode type: MBI9937 gets its own constant and every
            // other type gets the default, and IntToABCDCode expands the chosen word into
            // ScanABCDCode.
            ulong time = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.MBI9937)
            {
                time = 0x7BDE7BDE7BDE7BDE;
            }

            CustomTransform.IntToABCDCode(time, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array replaces any earlier NewScanABCDCode and is filled with the identity
            // order 0, 1, 2 up to MAX_SCAN_NEW minus 1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = 0x3F;
            scanBdProp.IsSymmetricalOutputMode = false;
            // Every entry whose index is a multiple of five gets 0x7FF and the rest get 0. With 16
            // entries read as a 4 x 4 row-major matrix, that marks indices 0, 5, 10 and 15, the
            // diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                scanBdProp.ColorMatrix[i] = (i % 5) == 0 ? (ushort)0x7FF : (ushort)0x00;
            }
            ushort tempValue = 0x0;
            scanBdProp.RedNoCorrectionThreshold = tempValue;
            scanBdProp.GreenNoCorrectionThreshold = tempValue;
            scanBdProp.BlueNoCorrectionThreshold = tempValue;
            scanBdProp.VirRedNoCorrectionThreshold = tempValue;

            tempValue = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = tempValue;
            scanBdProp.GreenNoCorrectionAttenuation = tempValue;
            scanBdProp.BlueNoCorrectionAttenuation = tempValue;
            scanBdProp.VirRedNoCorrectionAttenuation = tempValue;
            scanBdProp.CtrlEndPoint = 24;

            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.GND_REF;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Group swapping is off and the swap table is reset to the identity order, so each
            // group maps to its own index.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = colorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = dotPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // LogicalShiftUnitNum follows ShiftUnitNum, which is the extend property's ShiftLenth
            // when the cast earlier in this method succeeded.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            scanBdProp.MBI515xDhT = 0x8;
            scanBdProp.CabinetRotateAngle = RotateAngle.OriginState;
            scanBdProp.Mbi5166GrayEnhanced = false;//不开启5166的增强
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Normal;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Mode1;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.StandardCurrent_0;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.MIDDLE;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.MIDDLE;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.MIDDLE;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            // ROScale is set after the timing fields were already copied onto the board, so those
            // board fields are not recomputed from it within this method.
            ChipLS9932ExtendProperty chipExtend = scanBdProp.ChipPropey as ChipLS9932ExtendProperty;
            if (chipExtend != null)
            {
                chipExtend.ROScale = 12.0;
            }

            // Always returns true; a missing extend property only leaves the chip-derived fields
            // untouched.
            return true;
        }

        /// <summary>
        /// 设置自动步骤中数据组SHOW口数量
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Example: MBI9938 decoding gives 21, and any decode type outside that test gives 64,
            // matching the scan type chosen in FillScanBdPropDefaultContent.
            showHigh = 64;

            if (param.DecodeType == DecodeType.MBI9932 || param.DecodeType == DecodeType.MBI9938 || param.DecodeType == DecodeType.MBI9932)
            {
                showHigh = 21;
            }

            return true;
        }

        /// <summary>
        /// 设置异形屏步骤中数据组SHOW口数量
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Same 64 or 21 rule as the regular data-group step, applied to the irregular-screen
            // step.
            showHigh = 64;

            if (param.DecodeType == DecodeType.MBI9932 || param.DecodeType == DecodeType.MBI9938 || param.DecodeType == DecodeType.MBI9932)
            {
                showHigh = 21;
            }

            return true;
        }

        /// <summary>
        /// 设置自动步骤中RGB数量
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Same 64 or 21 rule again, here for the RGB step.
            showHigh = 64;

            if (param.DecodeType == DecodeType.MBI9932 || param.DecodeType == DecodeType.MBI9938 || param.DecodeType == DecodeType.MBI9932)
            {
                showHigh = 21;
            }

            return true;
        }

        /// <summary>
        /// 设置自动步骤中扫描类型SHOW口数量
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Always 1 for the scan-type step, independent of param.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 完成自动步骤中扫描类型屏参数设置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalType = param.IsNornalModule;
            ChipLS9932Info chipInfo = new ChipLS9932Info();
            // scanType is the numeric value of param.ScanType and multiplies DataGroup in the
            // normal-module divisor below; chipInfo is created only to read ChannelNumPerChip.
            int scanType = Convert.ToInt32(param.ScanType);
            int chipEachColorCount = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // Width and Height are rebuilt as module counts times module pixel size, replacing the
            // 128 x 256 default.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Left or right cascade multiplies data groups by module rows; any other direction
            // multiplies by module columns. Example: DataGroup 8 with two module rows and LEFT
            // cascade gives 16 physical groups.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.LEFT) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RIGHT))
            {
                //按行计算
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                //按列计算
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNormalType)
            {
                // Points per table are module pixels divided by DataGroup times scanType, using
                // integer division. Example: a 128 x 64 module with DataGroup 8 and a scanType
                // value of 32 gives 8192 / 256 = 32. A DataGroup or scanType of 0 makes this throw
                // DivideByZeroException.
                int dataGroupNumPerScanCount = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                int totalNumberPerScanCount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                //通用单色板,一扫对多扫，数据组数量*扫描类型OR节点数量/数据组数量
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalNumberPerScanCount / dataGroupNumPerScanCount;
            }
            else
            {
                //ReLife模组使用点分布界面数据，逻辑一致
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipEachColorCount * driverNumPerColor;
                // Serial-IC modules divide by SerialColorNum after the multiply, so rounding
                // happens once, and the non-zero check keeps the division from throwing. Example:
                // 16 channels, 6 drivers per color and 3 serial colors give 96 / 3 = 32.
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL_IC) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    //串行驱动IC，调整单片IC的亮点数
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = chipEachColorCount * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // Shift units use the axis opposite to the data-group count: left or right cascade
            // multiplies by module columns, otherwise by rows. Example: 32 points per table and
            // four module columns with RIGHT cascade give 128.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.LEFT) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RIGHT))
            {
                //按列算
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                //按行算
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // All three fields end up equal. SetAutoStepPointDistributeScanBoardDefaultParam later
            // pushes ShiftUnitNum into the extend property's shift length, so this step has to run
            // before it.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            return true;
        }

        /// <summary>
        /// 设置自动步骤中结束地址扩展参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
            // For serial decode types, blanking is recomputed from the board's ScanType and
            // SerialDecodeRepeatTimes without the floor of 25 that GetDefaultBlinkTime applies;
            // other decode types keep their earlier value.
            if (CustomTransform.IsSerialDecode(decType))//串行最少为33
            {
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            // Logical data groups are reset to 16 here; the point-distribution steps recompute
            // them through RealDataGroupToLogical.
            scanBdProp.LogicalDataGroupNum = 16;

            ChipLS9932ExtendProperty chipEx = scanBdProp.ChipPropey as ChipLS9932ExtendProperty;
            // When ChipPropey isn't a ChipLS9932ExtendProperty, the gamma and scan-count updates
            // are skipped and the method still returns true. The scan count passed is the numeric
            // value of the board's ScanType.
            if (chipEx != null)
            {
                chipEx.GetDefaultGammaParaSelf();
                chipEx.UpdateGammaStartValue(chipEx.GammaStartValue);
                chipEx.UpdateGammaLengthValue(chipEx.GammaShift);
                chipEx.UpdateScanNum((int)scanType);
            }
            return true;
        }

        /// <summary>
        /// 设置点分布界面默认参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NO_REVERSE;
            // Logical data groups come from the board's physical layout through
            // RealDataGroupToLogical instead of the fixed 16 set by earlier steps.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            ChipLS9932ExtendProperty chipEx = scanBdProp.ChipPropey as ChipLS9932ExtendProperty;
            if (chipEx != null)
            {
                // chipExDefault is the same object stored in ChipPropey, not a copy, so every
                // change below persists on the board.
                var chipExDefault = chipEx;
                chipExDefault.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                // Shift length comes from the ShiftUnitNum computed in the scan-type step, so that
                // step must already have run for this to hold a current count.
                chipExDefault.ShiftLenth = scanBdProp.ShiftUnitNum;
                chipExDefault.UpdateShiftLength(scanBdProp.ShiftUnitNum);
                chipExDefault.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);

                // The default compensation is stored on the property and also pushed through
                // UpdateConpensate. The refresh settings that follow are fixed at 420 maximum, 60
                // start and 4 for HighNumber, whatever param holds.
                double defaultK = chipExDefault.GetDefaultDeltaK9929Self();
                chipExDefault.CompensateValue = defaultK;
                chipExDefault.UpdateConpensate(defaultK);
                chipExDefault.MaxRefreshRate = 420;
                chipExDefault.HighNumber = 4;
                chipExDefault.StarRefreshRate = 60;
                chipExDefault.UpdateShiftClock(chipExDefault.ShiftClock);
                int defaultPhase = chipExDefault.GetDefaultPhase9929Self();
                chipExDefault.ClockPhase = defaultPhase;
                chipExDefault.GetDefaultGammaParaSelf();
                // UpdateParamaters(true) and then Initailize(false) run after every input above is
                // set, and the timing copied onto the board next is read only after them.
                chipExDefault.UpdateParamaters(true);
                chipExDefault.Initailize(false);

                // Unlike FillScanBdPropDefaultContent, this step doesn't read ShiftUnitNum back
                // from the extend property; the board keeps its own count.
                scanBdProp.GCLKPhase = (byte)chipExDefault.PositiveScan;
                scanBdProp.GCLKDuty = (byte)chipExDefault.NegetiveScan;
                scanBdProp.SubFields = chipExDefault.SubFrameNum;
                scanBdProp.RefNumPerVs = chipExDefault.Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)chipExDefault.BitsNum;
                }
                return true;
            }
            else
            {
                // False tells the caller the chip defaults couldn't be applied because ChipPropey
                // holds no ChipLS9932ExtendProperty; the OEPolarity and LogicalDataGroupNum
                // changes above have already been made.
                return false;
            }

        }

        /// <summary>
        /// 设置点分布界面最大数据长度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table size is passed through from param unchanged, with no chip-specific limit
            // applied.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 完成自动步骤中点分布界面设置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NO_REVERSE;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            ChipLS9932ExtendProperty chipEx = scanBdProp.ChipPropey as ChipLS9932ExtendProperty;
            if (chipEx != null)
            {
                // Compared with the default-param step, this one sets scan type and shift length
                // without calling UpdateShiftLength or UpdateScanNum or setting refresh values. It
                // finishes with Initailize(true) instead of false before the same timing copy.
                chipEx.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                chipEx.ShiftLenth = scanBdProp.ShiftUnitNum;
                chipEx.GetDefaultGammaParaSelf();
                chipEx.GetDefaultDeltaK9929Self();
                chipEx.UpdateParamaters(true);
                chipEx.Initailize(true);

                scanBdProp.GCLKPhase = (byte)chipEx.PositiveScan;
                scanBdProp.GCLKDuty = (byte)chipEx.NegetiveScan;
                scanBdProp.SubFields = chipEx.SubFrameNum;
                scanBdProp.RefNumPerVs = chipEx.Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)chipEx.BitsNum;
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获取完成模式切换的时机信息（由小变大过程中的变化）
        /// </summary>
        /// <param name="scanParamList">完成模式切换的时机信息</param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // This chip has no special packages: the list is null and false is returned, so
            // callers must check the result before using the list.
            scanParamList = null;
            return false;
        }

        /// <summary>
        /// 获取默认消隐时间
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">重复次数</param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoding always gets 25. Serial decoding takes the CustomTransform
            // default for the scan type and repeat count but never less than 25: a default of 20
            // becomes 25, and one of 40 stays 40.
            int defaultTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))//串行最少为33
            {
                defaultTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultTime = System.Math.Max(defaultTime, 25);
            }

            return defaultTime;
        }

        /// <summary>
        /// Each call builds a new extend property, so storing the result in ChipPropey discards any
        /// values tuned on the previous one. It reads the decode type, DriverTypePro and
        /// PhysicalDataGroupNum from the board and ChipIP and IsNewPcbVersion from param. It then
        /// sets gamma to 2.8 and finishes with UpdateParamaters(false).
        /// </summary>
        public override ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            ChipLS9932ExtendProperty chipProperty = new ChipLS9932ExtendProperty();
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            int ipcode = param.ChipIP;
            chipProperty._chipMemberIndex = scanBdProp.StandardLedModuleProp.DriverTypePro;
            chipProperty.ReadParamaters(true, decType, ipcode);
            chipProperty.Initailize(true);
            chipProperty.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            chipProperty.Update9739Mode(decType);

            chipProperty.GammaValue = 2.8f;
            chipProperty.GetDefaultPhase9929Self();
            chipProperty.SetNewPcbVersion(param.IsNewPcbVersion);
            chipProperty.UpdateParamaters(false);
            return chipProperty;
        }
    }
}
