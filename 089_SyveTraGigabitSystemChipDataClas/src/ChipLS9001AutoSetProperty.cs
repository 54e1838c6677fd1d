/*
 * Supplies default scan-board settings and auto-set step overrides for the LS9001 chip, on top of
 * ChipLSAutoSetProperty. FillScanBdPropDefaultContent writes a fixed default set into the caller's
 * ScanBoardProperty. It attaches a ChipLS9001ExtendProperty built by GetChipExtendProperty and
 * copies that object's timing values back onto the board. The scan-type steps then recompute
 * geometry and point counts from module size and cascade direction. The point-distribution steps
 * rerun the extend property's defaults and initialisation, then copy the same timing fields back.
 * The later steps only touch the extend property when ChipPropey holds a ChipLS9001ExtendProperty;
 * otherwise they skip it or return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Marked serializable, so instances can be saved along with other serializable auto-set
    /// settings; the class adds no fields of its own, only overrides.
    /// </summary>
    [Serializable]
    public class ChipLS9001AutoSetProperty : ChipLSAutoSetProperty
    {
        public ChipLS9001AutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// Always true for this chip, with no dependence on the module or parameters.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed minimum OE value reported for the LS9001; it does not vary with the auto-set
        /// parameters.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                // 901 芯片类型 ChipType_LS9001 (348)
                return ChipType.ChipType_LS9001;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Resets nearly every scan-board field to the LS9001 default and takes only module size,
        /// data groups, decode, drive, cascade, ghost and repeat settings from param. Always
        /// returns true. Order matters: DecType and the module fields must be set before
        /// GetChipExtendProperty reads them. The values copied from the extend property must come
        /// after it is attached.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeDir = param.ModCascadeType;
            DataGroupOutPutMode hubMode = param.DataGroupOutPutType;

            //亮暗线
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            //比特校正增强使能位
            scanBdProp.MBI515xDeltaT = 12;
            //首点移位
            scanBdProp.IsStarSwipPoint = false;

            //Gamma开关采用自动另外生成gamma表的方式
            scanBdProp.GammaValue = 28; //Gamma系数
            scanBdProp.Brightness = 255; // 亮度值
            scanBdProp.RedBright = 255; // 红亮度
            scanBdProp.GreenBright = 255; // 绿亮度
            scanBdProp.BlueBright = 255; // 蓝亮度
            scanBdProp.VRedBright = 255;//副红亮度
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.Enable18BitModel = false; // 是否是低17模式
            scanBdProp.DclkHighRatio = 50; // DCLK高电平占比

            scanBdProp.LowAshCompensationOne5253 = 64; // 低灰补偿值1
            scanBdProp.LowAshCompensationTwo5253 = 64; // 低灰补偿值2
            scanBdProp.LowAshCompensationOne = 0; // 低灰补偿值1
            scanBdProp.LowAshCompensationTwo = 0; // 低灰补偿值2

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;

            scanBdProp.BrightPriorityMode = PriorityMode.preventLow;   // 灰度平均模式
            scanBdProp.IsStarSwipPoint = false;
            // The module scan type is stored as Scan_1 whatever param.ScanType says; param's
            // scanType is used only below, to pick the blank time.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.StandardLedModuleProp.DecType = decodeType; // 译码方式
            scanBdProp.MaxGammaValue = 65535; // Gamma最大值
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;//串接模式下重复数
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;    // 数据分组数,经验证16分组驱动IC
            // 0x76543210 lists the group indices 7 down to 0 as hex digits, one per nibble, which
            // is an identity ordering.
            CustomTransform.IntToDataGroupSequence(0x76543210u,// 数据组顺序
                    ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = 1; // 每屏的列
            scanBdProp.ModuleRows = 1; // 每屏的行
            // Placeholder board size; FileAutoStepScanTypeScanBoardPropContent later replaces it
            // with module count times module pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            scanBdProp.ModCascadeType = cascadeDir; // 模组的级联方式
            scanBdProp.DataGroupOutPutType = hubMode; // 数据组输出类型
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;//反鬼影

            scanBdProp.IsCloseGhostSignal = false;//闭关断鬼影
            scanBdProp.IsReverseScanOutput = false; // 行扫描时序反置
            // Builds a fresh extend property from the DecType and driver type already on
            // scanBdProp and the ChipIP in param; any previous ChipPropey is replaced.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);

            // With this class's GetChipExtendProperty the cast always succeeds; the null check
            // only matters if that method is overridden to return another type.
            ChipLS9001ExtendProperty exPropy901 = scanBdProp.ChipPropey as ChipLS9001ExtendProperty;
            // extend property 
            if (exPropy901 != null)
            {
                scanBdProp.IsReverseScanOutput = exPropy901.GetRowReverseFlagSelf();
                // The chip's positive and negative scan values are narrowed to bytes and stored as
                // GCLK phase and duty; values above 255 keep only their low byte.
                scanBdProp.GCLKPhase = (byte)exPropy901.PositiveScan;
                scanBdProp.GCLKDuty = (byte)exPropy901.NegetiveScan;
                scanBdProp.SubFields = exPropy901.SubFrameNum;
                scanBdProp.RefNumPerVs = exPropy901.Factor;
                scanBdProp.ShiftUnitNum = exPropy901.ICNumber;
                scanBdProp.PointNumberPerDriver = exPropy901.ICNumber;

                // Every sub-field part first takes the chip's bit count, then element 0 is forced
                // to 16. The loop must come first or it would overwrite element 0. SubFieldPart
                // needs at least one element.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)exPropy901.BitsNum;
                }
                scanBdProp.SubFieldPart[0] = 16;
            }

            // From here on the fields are unconditional. PointNumberPerDriver, set from ICNumber
            // above, is overwritten on the next lines with TotalPointInTable (128).
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Other;
            // For serial decode types the blank count comes from the repeat times with a floor of
            // 25; for other decodes it is 25 (see GetDefaultBlinkTime).
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, enterRepeatTimes); // 扫描间隔数
            scanBdProp.RowChangePoint = 0x03;
            scanBdProp.LineScanTime = 0x05; // 扫描线转换点
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Line-blank voltage and the two start-scan rows are only written for DecodeType9; for
            // other decodes they keep whatever value scanBdProp already had.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType9)
            {
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.GclkNumPerScan = 138; // Gclk Tick 数
            scanBdProp.LightTimeRatio = 100;//亮线比
            scanBdProp.TotalUnitNum = 0; // 每1/4帧扫描时间内的CLK数
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 0;
            scanBdProp.DclkHigh = 5; // DCLK高电平时间
            scanBdProp.GCLKRate = 10; // gclk频率因子
            scanBdProp.DriverFucntion = 7;
            // Every data group is given 16 controlled rows; the array length is whatever the
            // module property allocated.
            int rowsCtrlByDataCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCtrlByDataCount);
            for (int j = 0; j < rowsCtrlByDataCount; j++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[j] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 147;// Gclk Tick数
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.External;
            // Each hex digit of the default code is one scan row index, 0 up to F; DecodeType2
            // swaps in a different repeating pattern.
            ulong codeVal = 0xFEDCBA9876543210UL;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType2)
            {
                codeVal = 0x7BDE7BDE7BDE7BDEUL;
            }
            CustomTransform.IntToABCDCode(codeVal, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // 0xE4 is the byte GetRGBIndex's packing yields for the order {0,1,2,3} (0 | 1<<2 |
            // 2<<4 | 3<<6).
            CustomTransform.ByteToRGBCode(0xE4,
                ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A new array is allocated every call, so any earlier NewScanABCDCode is dropped;
            // entry i is set to i.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.RedGain = 63; // 红色通道增益
            scanBdProp.GreenGain = 63; // 绿色通道增益
            scanBdProp.BlueGain = 63; // 蓝色通道增益
            scanBdProp.VRedGain = 63; // 副红色通道增益
            scanBdProp.IsSymmetricalOutputMode = false;
            // Indices that are multiples of 5 get 0x7ff and the rest 0. For a row-major 4x4 matrix
            // of 16 entries, that puts 0x7ff at 0, 5, 10 and 15, the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    // 除数
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    // 被除数
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // All four colour channels share one threshold and one attenuation value, so changing
            // a channel separately means editing its line rather than the shared local.
            ushort noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;/* 红色硬件校正亮度截止值 */
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;/* 绿色硬件校正亮度截止值  */
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;/* 蓝色硬件校正亮度截止值  */
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;/* 副红硬件校正亮度截止值  */
            ushort noCorrectionAttenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;/* 红色硬件校正亮度截止值  */
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;/* 绿色硬件校正亮度截止值  */
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;/* 蓝色硬件校正亮度截止值  */
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;/* 副红硬件校正亮度截止值  */
            scanBdProp.CtrlEndPoint = 24;//控制信号结束位置
            scanBdProp.LowGrayCompensation = 0;//暗场线补偿使能
            scanBdProp.LowGrayQuery = LowGrayQueryMode.EastandWest;//暗场线滞后
            scanBdProp.AddrExtend = 0;//地址线扩展数
            scanBdProp.TwentyDataGroupEnable = false;//使能切20分组
            scanBdProp.GroupSwapEnable = false;//使能通道插组
            // Identity swap table: entry i maps to i, matching GroupSwapEnable being off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            //单个芯片解码点数
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;//串接模式下单个芯片显示驱动的颜色个数  
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor; //串接模式下单个芯片每个颜色显示的点数
            CustomTransform.ByteToRGBCode(0x06,
                ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // Copies the ShiftUnitNum already set from the extend property's ICNumber; if no
            // extend property was attached this is the value scanBdProp already held.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            scanBdProp.MBI515xDhT = 8;//比特校正移位大小

            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_270;

            scanBdProp.Mbi5166GrayEnhanced = false;//灰度增强的使能
            scanBdProp.IsOpen5958Exchange = false;// 是否开启5958的灰度增强备份等功能
            scanBdProp.OperatingMode = ChipOperatingMode.Default;

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CurrentRising2;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Ten;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            // ROScale is set last, after the timing values have been read from the extend property
            // above, so it does not affect them in this method.
            ChipLS9001ExtendProperty exPropeyLS9001 = scanBdProp.ChipPropey as ChipLS9001ExtendProperty;
            if (exPropeyLS9001 != null)
            {
                exPropeyLS9001.ROScale = 12;
            }
            return true;
        }

        #region auto step
        /// <summary>
        /// The four ShowHigh steps below all report 1 and true, whatever param holds.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Recomputes board size, data-group count, points per table and shift length from the
        /// module layout, after the user has chosen scan settings. Always returns true.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipLS9001Info chipLS9001 = new ChipLS9001Info();
            // scanNum is the numeric value of the ScanType enum, used directly as a divisor below.
            int scanNum = Convert.ToInt32(param.ScanType);
            int channalNumPerChip = chipLS9001.ChannelNumPerChip;
            int drivCountPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Vertical cascades stack data groups per module row, horizontal ones per module
            // column. For example, 16 groups with 3 module rows cascading up-to-bottom give 48
            // physical groups.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToBottom)
                || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp))
            {
                scanBdProp.PhysicalDataGroupNum =
                    scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum =
                    scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }


            if (isNormalModule)
            {
                // Points per table equal module pixels divided by groups times scan number. For
                // example, a 64x32 module with 16 groups and scanNum 16 gives 2048 / 256 = 8. A
                // DataGroup or scanNum of 0 throws DivideByZeroException.
                int pointCountPerModu = 0;
                int pointCountPerMuxDriveIC =
                    scanBdProp.StandardLedModuleProp.DataGroup * scanNum;
                pointCountPerModu = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                                   scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pointCountPerModu / pointCountPerMuxDriveIC;
            }
            else
            {
                // For non-standard modules the count is channels per chip times drivers per
                // colour. In serial drive it is divided by the serial colour count with integer
                // truncation, e.g. 16 * 4 / 3 = 21. A colour count of 0 keeps the undivided value.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channalNumPerChip * drivCountPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channalNumPerChip *
                                                                            drivCountPerColor /
                        scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // The multiplier is the opposite axis from the data-group count above: vertical
            // cascades multiply by module columns, horizontal by module rows.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToBottom)
                || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp))
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable
                    * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable
                    * scanBdProp.ModuleRows;
            }
            // The chained assignment gives PointNumberPerDriver and LogicalShiftUnitNum the same
            // ShiftUnitNum just computed.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum =
            scanBdProp.ShiftUnitNum;

            return true;
        }

        /// <summary>
        /// Final scan-type step: stores the address extension and pins the logical data-group count
        /// to 16. For serial decodes it refreshes the blank count. It then reloads the chip's gamma
        /// and scan number. Always returns true, even without an LS9001 extend property.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;

            // Unlike GetDefaultBlinkTime, this path applies no floor of 25 to the serial blank
            // count.
            if (CustomTransform.IsSerialDecode(decType))
            {
                scanBdProp.BlankUnitNumPerScan =
                    CustomTransform.GetSerialDecodeDefalutBlankTime(scanType,
                        scanBdProp.SerialDecodeRepeatTimes);
            }
            scanBdProp.LogicalDataGroupNum = 16;// 逻辑芯片驱动路数需求数据分组数
            if (scanBdProp.ChipPropey is ChipLS9001ExtendProperty)
            {
                ChipLS9001ExtendProperty exPropey = scanBdProp.ChipPropey as ChipLS9001ExtendProperty;
                // Gamma defaults are reloaded first, and then their start and shift values are
                // pushed back through the update calls, so the updates see the fresh defaults.
                exPropey.GetDefaultGammaParaSelf();
                exPropey.UpdateGammaStartValue(exPropey.GammaStartValue);
                exPropey.UpdateGammaLengthValue(exPropey.GammaShift);
                exPropey.UpdateScanNum((int)scanType);
            }
            return true;
        }



        /// <summary>
        /// Sets up point distribution for the LS9001. Derives the IC number and scan settings, sets
        /// compensation, refresh and phase defaults, initialises the extend property, then copies
        /// its timing fields onto the board. Returns false without touching timing when ChipPropey
        /// is not a ChipLS9001ExtendProperty. Polarity and the logical group count are still
        /// written in that case.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey is ChipLS9001ExtendProperty)
            {
                ChipLS9001ExtendProperty exPropety = scanBdProp.ChipPropey as ChipLS9001ExtendProperty;
                // The IC number follows the data direction: module pixel columns for horizontal
                // data, module pixel rows otherwise.
                exPropety.SetICNumber(scanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horizontal ? scanBdProp.StandardLedModuleProp.ModulePixelCols : scanBdProp.StandardLedModuleProp.ModulePixelRows);
                exPropety.GetICNumber();
                exPropety.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                // ShiftLenth takes ShiftUnitNum as computed by the scan-type step, so that step's
                // results feed the chip's shift length here.
                exPropety.ShiftLenth = scanBdProp.ShiftUnitNum;
                exPropety.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);
                // The returned default compensation is both stored and pushed through
                // UpdateConpensate before the refresh and clock settings are written.
                double val = exPropety.GetDefaultDeltaK9929Self();
                exPropety.CompensateValue = val;
                exPropety.UpdateConpensate(val);
                exPropety.MaxRefreshRate = 420;
                exPropety.HighNumber = 4;
                exPropety.StarRefreshRate = 60;
                exPropety.UpdateShiftClock(exPropety.ShiftClock);
                int phaseVal = exPropety.GetDefaultPhase9929Self();
                exPropety.ClockPhase = phaseVal;
                exPropety.GetDefaultGammaParaSelf();
                exPropety.UpdataSetRGBSeq(GetRGBIndex(scanBdProp));
 
                // Parameters are updated before Initailize(false) runs, and the timing fields
                // below are only read afterwards, so they reflect the initialised state.
                exPropety.UpdateParamaters(true);
                exPropety.Initailize(false);

                scanBdProp.GCLKPhase = (byte)exPropety.PositiveScan;
                scanBdProp.GCLKDuty = (byte)exPropety.NegetiveScan;
                scanBdProp.SubFields = exPropety.SubFrameNum;
                scanBdProp.RefNumPerVs = exPropety.Factor;
                // Same sub-field layout as in the defaults: every part gets BitsNum, then part 0
                // is forced to 16.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)exPropety.BitsNum;
                }
                scanBdProp.SubFieldPart[0] = 16;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the table point count straight from param with no checks; always returns true.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }



        /// <summary>
        /// Variant of the point-distribution setup that forces Scan_1 and reloads gamma, delta,
        /// compensation and IC-number defaults. It calls Initailize(true) rather than false, then
        /// copies the same timing fields back. Returns false when ChipPropey is not a
        /// ChipLS9001ExtendProperty.
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey is ChipLS9001ExtendProperty)
            {
                ChipLS9001ExtendProperty exPropety = scanBdProp.ChipPropey as ChipLS9001ExtendProperty;
                exPropety.ScanType = (int)ScanType.Scan_1;
                exPropety.ShiftLenth = scanBdProp.ShiftUnitNum;
                exPropety.GetDefaultGammaParaSelf();
                // The returned delta value is discarded here, unlike the other point-distribution
                // step, which stores it as CompensateValue.
                exPropety.GetDefaultDeltaK9929Self();
                exPropety.GetDefaultConpensate();
                exPropety.GetDefaultICNum();

                exPropety.UpdateParamaters(true);
                exPropety.Initailize(true);
                scanBdProp.GCLKPhase = (byte)exPropety.PositiveScan;
                scanBdProp.GCLKDuty = (byte)exPropety.NegetiveScan;
                scanBdProp.SubFields = exPropety.SubFrameNum;
                scanBdProp.RefNumPerVs = exPropety.Factor;

                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)exPropety.BitsNum;

                }
                scanBdProp.SubFieldPart[0] = 16;
                return true;
            }
            return false;
        }

        /// <summary>
        /// No special packages for this chip: callers get a null list and false, so they must check
        /// the result before using the list.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = null;
            return false;
        }
        #endregion

        #region private method
        /// <summary>
        /// Blank units per scan: 25 for non-serial decodes. For serial decodes it is the helper's
        /// value raised to at least 25. For example, a helper result of 10 yields 25 and 40 yields
        /// 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(
                    scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);
            }
            return blankTime;
        }

        /// <summary>
        /// Creates a new LS9001 extend property on each call and configures it from scanBdProp's
        /// decode and driver type and param's ChipIP. The caller stores the result; this method
        /// does not attach it to scanBdProp.
        /// </summary>
        public override ChipBaseExtendPropey GetChipExtendProperty(
            ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            ChipLS9001ExtendProperty exPropy901 = new ChipLS9001ExtendProperty();
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            int iChipIP = param.ChipIP; // 芯片型号
            exPropy901._chipMemberIndex = scanBdProp.StandardLedModuleProp.DriverTypePro;
            // Parameters are read for the current decode type and chip before current, scan type
            // and gamma are applied, so those later settings sit on top of what was read.
            exPropy901.ReadParamaters(true, decType, iChipIP);
            exPropy901.UpdateCurrent(5, 5, 5);
            exPropy901.ScanType = (int)ScanType.Scan_1;
            // Gamma is given as 2.8 here, while FillScanBdPropDefaultContent stores 28 in the
            // board's GammaValue field.
            exPropy901.GammaValue = 2.8f;
            exPropy901.GetGammaParam();
            exPropy901.GetDefaultPhase9929Self();
            exPropy901.GetBrightBFSelf();//消隐脉冲补偿;
            exPropy901.GetICNumber();
            return exPropy901;
        }
        
        /// <summary>
        /// 判断RGB编码,“0”：GBR "1":BGR   "2":GRB  "3":RGB  "4":RBG   "5":BRG
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        private int GetRGBIndex(ScanBoardProperty scanBdProp)
        {
            // Falls back to {0,1,2,3} when the relevant code array is null or shorter than 4. The
            // normal RGBCode is used for Normal drive, the serial code for every other drive type.
            byte[] rgbCode = new byte[] { 0, 1, 2, 3 };
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Normal)
            {
                if (scanBdProp.StandardLedModuleProp.RGBCode != null
                    && scanBdProp.StandardLedModuleProp.RGBCode.Length >= 4)
                {
                    rgbCode = scanBdProp.StandardLedModuleProp.RGBCode;
                }
            }
            else if (scanBdProp.StandardLedModuleProp.SerialRGBCode != null
                && scanBdProp.StandardLedModuleProp.SerialRGBCode.Length >= 4)
            {
                rgbCode = scanBdProp.StandardLedModuleProp.SerialRGBCode;
            }
            // Each entry fills two bits, entry 0 lowest. For example, {2,1,0,3} packs to 2 + 4 + 0
            // + 192 = 0xC6 and returns 1, while {0,1,2,3} packs to 0xE4, which no case matches, so
            // it returns 0.
            uint totalValue = (uint)(rgbCode[0] | (rgbCode[1] << 2) | 
                (rgbCode[2] << 4) | (rgbCode[3] << 6));
            switch (totalValue)
            {
                case 0xC6:
                    return 1;
                case 0xC9:
                    return 4;
                case 0xD2:
                    return 5;
                case 0xD8:
                    return 2;
                case 0xE1:
                    return 3;
                default:
                    return 0;
            }
        }

        #endregion
    }
}
