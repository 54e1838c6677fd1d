/*
 * Fills and refines a ScanBoardProperty for the LS9956 driver chip across the steps of an auto-set
 * flow, and the class is exported through MEF as a ChipAutoSetFactoryBase.
 * FillScanBdPropDefaultContent writes fixed defaults, then builds a ChipLS9956ExtendProperty
 * through GetChipExtendProperty and stores it in scanBdProp.ChipPropey. The scan-type, end and
 * point-distribution steps recompute sizes, data groups and shift units from the same
 * ScanBoardProperty. They push those values into that extended property and copy its timing
 * results (PositiveScan, NegetiveScan, SubFrameNum, Factor, BitsNum) back into the board fields.
 * When ChipPropey holds no ChipLS9956ExtendProperty, the end step skips its chip updates and both
 * point-distribution steps return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF registers this class under the ChipAutoSetFactoryBase contract, so a container importing
    /// that contract can pick it up alongside other chip factories without a direct reference.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipLS9956AutoSetProperty : ChipLSAutoSetProperty
    {
        /// <summary>
        /// Fixed at true for this chip, independent of any AutoSetParam value.
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        public override int GetScannerPropertyAccessorMinOE
        {
            // A constant 22 is reported for every configuration; no parameter changes it.
            get { return 22; }
        }

        /// <summary>
        /// ChipType
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ChipLS9956; }
        }

        /// <summary>
        /// 驱动芯片的版本号,对应一张芯片属性标
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // The chip property table version is fixed at 0 for this chip.
                return 0;
            }
        }

        #region 构造函数

        /// <summary>
        /// MEF builds exported parts through a public parameterless constructor when none is marked
        /// as an importing constructor, so this one must remain available.
        /// </summary>
        public ChipLS9956AutoSetProperty()
            : base()
        {
        }

        #endregion 构造函数

        #region 基类方法重写ChipAutoSetFactoryBase
        /// <summary>
        /// 设置启用高级设置模式导致参数调整
        /// </summary>
        /// <param name="isChecked">启用高级设置</param>
        [System.Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The isChecked argument is ignored; SmartSet is returned in every case.
            return SmartSetRunMode.SmartSet;
        }

        /// <summary>
        /// 配置屏参，供自动设置流程使用
        /// </summary>
        /// <param name="param">从属性面板获取的待设置参数</param>
        /// <param name="scanBdProp">返回待填入的描述体参数</param>
        /// <returns>成功/失败状态</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region ↓ 读取参数
            // 传入参数
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            // The (ushort) casts keep only the low 16 bits in an unchecked context, so an input of
            // 70000 would become 4464.
            ushort scanLoadCol = (ushort)param.ScannerLoadColumn;
            ushort scanLoadRow = (ushort)param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            // The ScanType from param is used only for the default blank time below; the module
            // ScanType is chosen from the decode type instead.
            ScanType scanMode = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGourpOutPutType = param.DataGroupOutPutType;
            int chipId = param.ChipIP;
            #endregion

            #region ↓ 填入固定参数
            // a.填入固定参数
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false; // 是否启动5042灰度增强模式
            scanBdProp.My9262GrayEnhanced = false; // 是否启动9262
            scanBdProp.MBI515xDeltaT = 12; // 5154硬件影响因子

            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 24; // 伽马值,9929才需要
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            // LogicalDataGroupNum further down depends on this drive type, so it has to be copied
            // before that check.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50; // 新工艺芯片50,轮询时序的方式设置
            // 5253低灰补偿默认值
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.UpToDown; // 数据方向有上向下的可能
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.Invalid;
            scanBdProp.IsStarSwipPoint = false;
            // 1/64 scan is the default. The three multiple-times decode types switch it to 1/21,
            // the same rule the ShowHigh methods use to return 21 instead of 64.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.scan_1_64;
            if (decType == DecodeType.DecFourFourTimesScan || decType == DecodeType.DecSixSixTimesScan ||
                decType == DecodeType.DecSevenSevenTimesScan)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.scan_1_21;
            }
            // OE polarity is forced negative here, whatever param.OEPolarityType holds.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_negative;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // Read from the lowest nibble, 0x76543210 holds 0 through 7 in ascending order.
            // CustomTransform.IntToDataGroupSequence writes it into the sequence array passed by
            // ref.
            CustomTransform.IntToDataGroupSequence(0x76543210U, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // A 1×1 module layout with a 128×256 size is only a starting point.
            // FileAutoStepScanTypeScanBoardPropContent recomputes Width and Height as module count
            // times module pixels, so with 1×1 they become pixColsInMod and pixRowsInMod.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGourpOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            // The extended property is built here, after DecType and the module fields above are
            // set, because GetChipExtendProperty reads DecType and PhysicalDataGroupNum from
            // scanBdProp. PhysicalDataGroupNum is set to 8 just before the call so the port phase
            // uses it.
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.ChipPropey = this.GetChipExtendProperty(scanBdProp, param);

            // If ChipPropey is null or not a ChipLS9956ExtendProperty, this block is skipped.
            // IsReverseScanOutput then stays false, and the timing and shift fields keep whatever
            // they held before.
            if (scanBdProp.ChipPropey != null)
            {
                ChipLS9956ExtendProperty extendProperty = scanBdProp.ChipPropey as ChipLS9956ExtendProperty;
                if (extendProperty != null)
                {
                    scanBdProp.IsReverseScanOutput = extendProperty.GetRowReverseFlagSelf();

                    // Byte casts keep only the low 8 bits, so a PositiveScan of 300 would store
                    // 44. GCLKPhase is assigned again, to 5, later in this method, which replaces
                    // this copy; GCLKDuty keeps the extended value.
                    scanBdProp.GCLKPhase = (byte)extendProperty.PositiveScan;
                    scanBdProp.GCLKDuty = (byte)extendProperty.NegetiveScan;
                    scanBdProp.SubFields = extendProperty.SubFrameNum;
                    scanBdProp.RefNumPerVs = extendProperty.Factor;
                    // This ShiftUnitNum is what LogicalShiftUnitNum copies near the end of the
                    // method.
                    scanBdProp.ShiftUnitNum = extendProperty.ShiftLenth;
                    // Every sub-field part receives the same bit count taken from the extended
                    // property.
                    for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                    {
                        scanBdProp.SubFieldPart[i] = (byte)extendProperty.BitsNum;
                    }
                }
            }
            // The value 8 holds until FileAutoStepScanTypeScanBoardPropContent recomputes
            // PhysicalDataGroupNum from the data group and module counts.
            scanBdProp.PhysicalDataGroupNum = 8;
            // Both 128 values are defaults; the scan-type step recomputes TotalPointInTable and
            // PointNumberPerDriver from the module geometry.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.IrCabinet_MODE0;
            // Parallel drive gets 16 logical groups and serial drive 32. The end step resets this
            // to 16, and the point-distribution steps replace it with
            // CustomTransform.RealDataGroupToLogical.
            scanBdProp.LogicalDataGroupNum = 16;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }

            scanBdProp.EnableDirectMode = false;

            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.HighLowMode;
            // The blank time is derived from the decode type, param.ScanType and repeat count.
            // FileEndAutoStepScanTypeScanBoardPropContent replaces it with the serial-decode
            // default whenever the decode type is serial.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanMode, repeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Only the DecSerial13 decode type gets these blank-voltage and start-scan values;
            // other decode types keep whatever the fields already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecSerial13)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            // The clock and timing counts from here to DriverFucntion are constants, the same for
            // every decode type and drive mode.
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            // This reassignment replaces the GCLKPhase taken from extendProperty.PositiveScan
            // above, so the method always ends with GCLKPhase at 5.
            scanBdProp.GCLKPhase = 5;
            scanBdProp.DriverFucntion = 0;
            int dataCtrlRowNum = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataCtrlRowNum);
            // The loop overwrites every cleared entry, so each data group ends up controlling 16
            // rows.
            for (int i = 0; i < dataCtrlRowNum; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Normal;
            // The nibble-ascending code is the default; only DecSerialNewDriver switches to the
            // alternative packed constant before conversion into ScanABCDCode.
            ulong scanABCDCode = 0xFEDCBA9876543210U;
            if (decType == DecodeType.DecSerialNewDriver)
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDEU;
            }
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A new array of MAX_SCAN_NEW entries replaces any previous one and is filled with its
            // own indices, 0, 1, 2 and so on.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;
            // Every fifth index starting at 0 gets 2047 and all others get 0. With a 16-entry
            // array that is indices 0, 5, 10 and 15, the diagonal of a row-major 4×4 matrix.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // All four channels share one threshold of 0 and one attenuation of 1883, so a
            // per-channel change means splitting these locals.
            ushort normalNochanthreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = normalNochanthreshold;
            scanBdProp.GreenNoCorrectionThreshold = normalNochanthreshold;
            scanBdProp.BlueNoCorrectionThreshold = normalNochanthreshold;
            scanBdProp.VirRedNoCorrectionThreshold = normalNochanthreshold;
            ushort normalNochanAttenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = normalNochanAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = normalNochanAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = normalNochanAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = normalNochanAttenuation;
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.GrayQueryClose;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // The swap table is filled with the identity order 0, 1, 2 and so on, while
            // GroupSwapEnable stays false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // LogicalShiftUnitNum takes the ShiftLenth copied from the extended property above. If
            // that block was skipped, it takes whatever ShiftUnitNum held on entry.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.CabinetRotateAngle = RotateAngle.NoneAngle;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.ChipOperatingModeInvalid;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ChipCfgCurrentRising200ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.ChipCfgCurrentRange1X;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Unit2nd;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Unit2nd;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Unit2nd;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            #endregion ↑ 填入固定参数

            // No input is validated, so this step reports success for any parameters.
            return true;
        }
        #endregion 基类方法重写ChipAutoSetFactoryBase

        #region 基类方法重写ChipLSAuto
        /// <summary>
        /// 自动设置:设置和传送分组翻转属性
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="showHigh">每个数据组显示高度</param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 设置智能模式
            SmartSetRunMode smartSetRunModeBit = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            // 数据组每组高度
            showHigh = 64;
            // Only param.DecodeType decides the height: 21 for the four-four, six-six and
            // seven-seven times scan decodes, otherwise 64.
            if (param.DecodeType == DecodeType.DecFourFourTimesScan || param.DecodeType == DecodeType.DecSixSixTimesScan || param.DecodeType == DecodeType.DecSevenSevenTimesScan)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 设置不规则模组回显控制盒区段数
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="showHigh">不规则模组回显控制盒区段数</param>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 设置智能模式
            SmartSetRunMode smartSetRunModeBit = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            // 不规则模组数据组每组高度
            showHigh = 64;
            // Irregular modules follow the same 21-or-64 rule as SetAutoStepDataGroupShowHigh.
            if (param.DecodeType == DecodeType.DecFourFourTimesScan || param.DecodeType == DecodeType.DecSixSixTimesScan || param.DecodeType == DecodeType.DecSevenSevenTimesScan)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 设置RGB逆序回显控制盒区段数
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="showHigh">RGB逆序回显控制盒区段数</param>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 设置智能模式
            SmartSetRunMode smartSetRunModeBit = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;

            // RGB逆序数据组每组高度
            showHigh = 64;
            // RGB reverse display uses the same 21-or-64 rule as the other ShowHigh overrides.
            if (param.DecodeType == DecodeType.DecFourFourTimesScan || param.DecodeType == DecodeType.DecSixSixTimesScan || param.DecodeType == DecodeType.DecSevenSevenTimesScan)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 自动设置:设置和传送描述体(扫描类型)相关属性
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="scanBdProp">扫描效果器属性</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            // A fresh ChipLS9956Info is created only to read ChannelNumPerChip for the
            // irregular-module point count.
            ChipLS9956Info chipInfo = new ChipLS9956Info();
            // Convert.ToInt32 yields the enum's numeric value, which is used below as the number
            // of scan lines in the dot-count divisor.
            int moduleScanType = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            // 计算单元数
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols; // 像素列
            // With the 1×1 module layout from FillScanBdPropDefaultContent, Width and Height equal
            // the module's own pixel columns and rows.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;//像素行

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ZSingle ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.ZFold)
            {
                // Z cascades multiply the data groups by module rows, and other cascades by module
                // columns. For example, 2 groups and 3 rows give 6, replacing the 8 set earlier.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)
            {
                int rows = 0;
                // For normal modules, points = module pixels / (DataGroup × scan value), with
                // integer division. For example, 128×64 = 8192 pixels with DataGroup 2 and a scan
                // value of 32 gives 8192 / 64 = 128. A DataGroup or scan value of 0 makes dotNum
                // 0, and the division throws DivideByZeroException.
                int dotNum = scanBdProp.StandardLedModuleProp.DataGroup * moduleScanType;
                // 通过模组行列总数得到
                rows = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = rows / dotNum;
            }
            else// 非规则模组的话点数等于驱动IC * 每个颜色的驱动个数
            {
                // For irregular modules, points = channels per chip × drivers per color; for
                // example, 16 × 6 = 96. Serial drive divides by SerialColorNum, so 3 colors give
                // 32. The non-zero check skips that division when SerialColorNum is 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            // The shift length runs along the opposite axis from the data groups. Z cascades
            // multiply by module columns, and the rest by module rows.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ZSingle
               || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ZFold)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // The chained assignment gives PointNumberPerDriver and LogicalShiftUnitNum the same
            // value as the new ShiftUnitNum.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            return true;
        }

        /// <summary>
        /// 自动设置:设置各种扫描模式的结果显示--扫描高度
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="showHigh">扫描高度</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 设置智能模式
            SmartSetRunMode smartSetRunModeBit = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // The scan-type result height is fixed at 1 for every parameter set.
            showHigh = 1;

            return true;
        }
        #endregion 基类方法重写ChipLSAuto

        #region Imp
        public override ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            // Each call builds a fresh extended property, so calling it again discards any values
            // tuned into an earlier ChipPropey instance.
            ChipLS9956ExtendProperty chipExtendProperty = new ChipLS9956ExtendProperty();
            // DecType is read from scanBdProp, not param, so the caller must set
            // StandardLedModuleProp.DecType before this call, as FillScanBdPropDefaultContent
            // does.
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            int chipId = param.ChipIP;
            chipExtendProperty.ReadParamaters(true, decType, chipId);
            chipExtendProperty.Initailize(true);
            // The port phase is derived from scanBdProp.PhysicalDataGroupNum as it stands at call
            // time.
            chipExtendProperty.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            chipExtendProperty.Update9739Mode(decType);
            chipExtendProperty.GammaValue = 2.4f;
            chipExtendProperty.GetDefaultPhase9929Self();
            chipExtendProperty.SetNewPcbVersion(param.IsNewPcbVersion);
            // The setup calls run in this fixed sequence on the new object. ReadParamaters and
            // Initailize are passed true, and the closing UpdateParamaters is passed false.
            chipExtendProperty.UpdateParamaters(false);

            return chipExtendProperty;
        }

        /// <summary>
        /// 自动设置:设置和传送描述体(扫描类型)相关属性--结束
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="scanBdProp">扫描效果器属性</param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region ↓ 读取参数

            byte addrExtend = param.AddrExtend;
            #endregion
            // AddrExtend from param replaces the 0 written by FillScanBdPropDefaultContent.
            scanBdProp.AddrExtend = addrExtend;
            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
            // Serial decode types get their blank time from the module ScanType and
            // SerialDecodeRepeatTimes. Other decode types keep the value from GetDefaultBlinkTime.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            // Resets the logical group count to 16 even for serial drive, where the fill step had
            // set 32.
            scanBdProp.LogicalDataGroupNum = 16;
            if (scanBdProp.ChipPropey != null)
            {
                ChipLS9956ExtendProperty extendProperty = scanBdProp.ChipPropey as ChipLS9956ExtendProperty;
                if (extendProperty != null)
                {

                    // Gamma defaults are loaded first. Their start and length values are then
                    // written back through the update methods, followed by the scan count.
                    extendProperty.GetDefaultGammaParaSelf();
                    extendProperty.UpdateGammaStartValue(extendProperty.GammaStartValue);
                    extendProperty.UpdateGammaLengthValue(extendProperty.GammaShift);
                    extendProperty.UpdateScanNum((int)scanType);
                }
            }

            // 调用一个接口,设置帧率
            if ((int)scanType <= 32)
            {
                SDK.SetFieldFrequence6619(300);
            }
            return true;
        }

        /// <summary>
        /// 自动设置:设置和传送描述体(扫描类型)相关默认属性--结束
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="scanBdProp">扫描效果器属性</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_negative;
            // The logical group count is recomputed before the extended-property check, so it
            // changes even when this method returns false.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey as ChipLS9956ExtendProperty != null)
            {
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).UpdateShiftLength(scanBdProp.ShiftUnitNum);
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);
                // The compensation factor is computed from the state just set by UpdateShiftLength
                // and UpdateScanNum, so those two calls must run first.
                double K = (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).GetDefaultDeltaK9929Self();
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).UpdateConpensate(K);
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).Initailize(false);

                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).UpdateParamaters(true);

                // After UpdateParamaters(true), the recomputed timing values are copied back with
                // byte casts that keep only their low 8 bits. Unlike the fill step, ShiftUnitNum
                // is not copied back here.
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).BitsNum;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 资产管理获取图表实体表点
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="TotalPointInTable">表点数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count comes straight from param; scanBdProp plays no part in it.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 自动设置:设置和传送描述体(点分布)相关默认属性--结束
        /// </summary>
        /// <param name="param">设置参数</param>
        /// <param name="scanBdProp">扫描效果器属性</param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The OE polarity and logical group count are written before the check, so they change
            // even on the false return.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_negative; //设置OE极性静为负极性
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey as ChipLS9956ExtendProperty != null)
            {

                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).ShiftLenth = scanBdProp.ShiftUnitNum;
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).GetDefaultGammaParaSelf();
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).GetDefaultDeltaK9929Self();

                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).UpdateParamaters(true);
                (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).Initailize(true);

                // The same byte-truncating copy-back as the default-parameter step. GCLKPhase gets
                // PositiveScan and GCLKDuty gets NegetiveScan.
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9956ExtendProperty).Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)(scanBdProp.ChipPropey as ChipLS9956ExtendProperty).BitsNum;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取点分布入口包
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // This chip supplies no special entry packets for point distribution, so the list is
            // null and false is returned.
            scanParamList = null;
            return false;
        }

        #endregion
    }
}
