/*
 * Supplies the automatic-setup defaults for the chip with type number 322. It fills a scan board
 * property with fixed timing, gray, colour and correction values, and derives some values through
 * a ChipCFD555BCaculator. It also says which setup step follows which, recomputes point and shift
 * counts once a scan type is chosen, and gives one extra register command to send before point
 * distribution. FillScanBdPropDefaultContent decides between 32 and 64 scan and stores the count
 * in scancount. The show-high limits and the scan-type check read scancount afterwards. Until that
 * method has run, scancount is 0, so those limits are 0 and no scan type is accepted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;
namespace SyveTra.GigabitSystem.ChipDataClass.ChipCFD555B.智能设置
{
    /// <summary>
    /// Acts as an automatic-setup step handler through ChipAutoSetFactoryBase and as a chip group
    /// member through IChipGroupMember, so the group strategy in FillScanBdPropDefaultContent can
    /// be asked about this same instance.
    /// </summary>
    public class ChipCFD555BAutoSetProperty : ChipAutoSetFactoryBase,IChipGroupMember
    {
        /// <summary>
        /// One calculator is kept per instance. UpdateCalParameters stores its inputs, and the Get
        /// calls that follow it in FillScanBdPropDefaultContent read from that stored state.
        /// </summary>
        private ChipCFD555BCaculator _calculator = new ChipCFD555BCaculator();
        /// <summary>
        /// Holds 64 or 32, set by FillScanBdPropDefaultContent. It is the upper bound for every
        /// show-high value and for the supported scan types.
        /// </summary>
        public int scancount;

        public ChipCFD555BAutoSetProperty()
        {

        }
        #region 重或类程序
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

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
                // The same number 322 is passed to GetChipGroupStrategy in
                // FillScanBdPropDefaultContent. A new ChipType is built on every read.
                return new ChipType(322);
            }
        }

        /// <summary>
        /// Walks a fixed chain: chip type, data group, scan type, RGB, decode type, repeat times,
        /// then point distribution. Any step not listed, POINT_DISTRIBUTE included, gives COMPLETE.
        /// The method always returns true.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.COMPLETE;
            switch (curStep)
            {
                case AutoSetStepType.SET_CHIP_TYPE:
                    nextStep = AutoSetStepType.SET_DATA_GROUP; break;
                case AutoSetStepType.SET_DATA_GROUP:
                    nextStep = AutoSetStepType.SET_SCAN_TYPE; break;
                case AutoSetStepType.SET_SCAN_TYPE:
                    nextStep = AutoSetStepType.SET_RGB; break;
                case AutoSetStepType.SET_RGB:
                    nextStep = AutoSetStepType.SET_DECODE_TYPE; break;
                case AutoSetStepType.SET_DECODE_TYPE:
                    nextStep = AutoSetStepType.SET_REPEAT_TIMES; break;
                case AutoSetStepType.SET_REPEAT_TIMES:
                    nextStep = AutoSetStepType.POINT_DISTRIBUTE; break;
            }
            return true;
        }
        /// <summary>
        /// Resets the whole scan board property to this chip's defaults and fixes param.ScanType
        /// and param.FieldRate as it goes. Most settings are constants. Timing and gray depth come
        /// from the calculator, and module size, data group, cascade and drive type are copied from
        /// param.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Starts from a fresh extend property with register defaults and advanced mode on, so
            // nothing from an earlier chip property is carried over.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            /* 设置与驱动类型无关的默认值 */
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int rgainCount;
                int vrgainCount;
                float vrgainValue;
                ((scanBdProp.ChipPropey as ICurrentGainChip)).GetDefaultGain(out rgainCount, out vrgainCount, out vrgainValue);
                // All four gain values take the vrgainCount default that the chip reports.
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = vrgainCount;
                (scanBdProp.ChipPropey as ChipCFD555BRGBVExtendProperty).ScanType = (Byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            // The calculator calls below need a concrete CFD555B property. It is the chip property
            // when that has the right type, and a new default instance otherwise.
            ChipCFD555BRGBVExtendProperty chipCFD555B = new ChipCFD555BRGBVExtendProperty();
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipCFD555BRGBVExtendProperty)
            {
                chipCFD555B = (ChipCFD555BRGBVExtendProperty)scanBdProp.ChipPropey;
            }
            // ChipMemberIndex reads back this static value, and this instance is passed to the
            // group query on the next line, so the value is set first.
            ChipCFD555BCore.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            // The scan depth depends on the member the group strategy reports as selected:
            // "CFD535A" gives 32 scan, and any other value gives 64.
            bool isSelect = ChipCFD555BCore.GetChipGroupStrategy(322).Order<IChipGroupMember, string>(this, EnumBehaviourType.CheckSelected).FirstOrDefault().Value != "CFD535A";
            param.ScanType = isSelect ?   ScanType.SCAN_64 : ScanType.SCAN_32;
            scancount = isSelect ? 64 : 32;
            Byte serialColorNum = param.SerialColorNum;
            Byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            Byte modPixelCols = param.PixColsInMod;
            Byte modPixelRows = param.PixRowsInMod;
            Byte dataGroup = param.DataGroup;
            Byte enterRepeatTimes = param.EnterRepeatTimes;
            int loadColumn = param.ScannerLoadColumn;
            int loadRow = param.ScannerLoadRow;
            bool isGhostValueNegation = param.IsGhostSignalNegation;
            Byte driverNumPerColor = (Byte)param.DriverNumPerColor;
            ScreenDriveType driveType = param.ScrDriveType;
            // This is read after param.ScanType was overwritten above, so it holds the 32 or 64
            // choice, not the caller's value.
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode outPutType = param.DataGroupOutPutType;
            // Forces 20 regardless of the caller's value. This rate feeds the calculator below and
            // is the rate later passed to SetAutoStepPointDistributeScanBoardDefaultParam through
            // param.
            param.FieldRate = 20;                     
            scanBdProp.DclkUnitCycle =  10;
            scanBdProp.GCLKRate =  10;
            /* 先计算每翻转单位的点数 */
            ChipCFD555BCore.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            scanBdProp.ShiftUnitNum = 320;

            // Serial decode types get the library's default blank time with a floor of 25. All
            // other decode types get 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType,enterRepeatTimes);
            // The Get calls below take no rate or shift-unit arguments, so this must come first,
            // with 20 and the 320 shift units just set.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);

            /* 然后其他计算 */
            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
            // The casts to ushort keep only the low 16 bits, so any result above 65535 wraps.
            scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan(chipCFD555B);
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs();
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan();
            scanBdProp.SubFields = 1024;
            // GetGrayDepth is handed scanBdProp after SubFields has been set to 1024.
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(chipCFD555B, scanBdProp);

            /* 高级参数 */
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 4;
            scanBdProp.GCLKPhase =  2;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 6;
            scanBdProp.RegGroupCnt = 6;
            scanBdProp.DriverFucntion = 3;
            scanBdProp.LogicalShiftUnitNum = 64;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 12;//20200510
            scanBdProp.MBI515xDhT = 8;//20200510

            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = scanBdProp.GreenBright = scanBdProp.BlueBright = scanBdProp.VRedBright = 255;
            scanBdProp.ModuleCols = loadColumn;
            scanBdProp.ModuleRows = loadRow;
            scanBdProp.DataGroupOutPutType = outPutType;
            scanBdProp.IsGhostSignalNegation = isGhostValueNegation;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = 0;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            UInt32 tempCM596X = 0x76543210;
            CustomTransform.IntToDataGroupSequence(tempCM596X, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixelRows;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.POSITIVE_POLARITY;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.IsIrRegular =  false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.GrayMode =  GrayModeType.IMPROVE_ONE;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.REGISTERS;
            // LX4 decoding uses a different fixed ABCD code. Every other decode type uses the
            // default constant.
            UInt64 scanABCDcode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_LX4)
            {
                scanABCDcode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(scanABCDcode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // For LX4, the same four bytes are repeated once per group of four rows. With a
            // ScanType of 64 that is 16 groups filling indexes 0–63. Other decode types get the
            // identity order 0, 1, 2… up to ScanType − 1. The array must be at least ScanType
            // long.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_LX4)
            {
                for (int wiInd = 0; wiInd < ((int)scanBdProp.StandardLedModuleProp.ScanType / 4); wiInd++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[wiInd * 4 ] = 0x0e;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[wiInd * 4 +1 ] = 0x0d;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[wiInd * 4 + 2] = 0x0b;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[wiInd * 4 + 3] = 0x07;

                }          
            }
            else
            {
                for (int wiInd = 0; wiInd < (int)scanBdProp.StandardLedModuleProp.ScanType; wiInd++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[wiInd] = (byte)(wiInd);
                   
                }
            }
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // Indexes 0, 5, 10, 15 and every fifth after them get 0x7ff, and all other entries get
            // 0.
            for (int ind = 0; ind < scanBdProp.ColorMatrix.Length; ind++)
            {
                if (ind % 5 == 0)
                {
                    scanBdProp.ColorMatrix[ind] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[ind] = 0x0;
                }
            }
            UInt16 noCorret = 0x0;
            scanBdProp.RedNoCorrectionThreshold = noCorret;
            scanBdProp.GreenNoCorrectionThreshold = noCorret;
            scanBdProp.BlueNoCorrectionThreshold = noCorret;
            scanBdProp.VirRedNoCorrectionThreshold = noCorret;

            // The same variable is reused: thresholds stay 0, while all four attenuation values
            // get 0x75B.
            noCorret = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = noCorret;
            scanBdProp.GreenNoCorrectionAttenuation = noCorret;
            scanBdProp.BlueNoCorrectionAttenuation = noCorret;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorret;

            scanBdProp.RowChangePoint = 0x3;
            scanBdProp.CtrlEndPoint = 24;

            scanBdProp.LowGrayCompensation = 0; //20170804
            scanBdProp.LowGrayQuery = LowGrayQueryMode.QUERY_BY_ONCE; //20170804
            scanBdProp.AddrExtend = 0; //20170905
            scanBdProp.TwentyDataGroupEnable = false; //20170918
            scanBdProp.GroupSwapEnable = false; //20170918
            // The identity order means no data group is swapped with another.
            for (int wiInd = 0; wiInd < scanBdProp.GroupSwapInfo.Length; wiInd++)
            {
                scanBdProp.GroupSwapInfo[wiInd] = (byte)wiInd;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NORMAL;
            scanBdProp.BrightPriorityMode = PriorityMode.SPEED;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.LightTime = 25000;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            // Only the first sub-field part is non-zero, and
            // SetAutoStepPointDistributeScanBoardDefaultParam sets it to 16 again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            int arrayLenCM520 = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, arrayLenCM520);
            for (int ind = 0; ind < arrayLenCM520; ind++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[ind] =  16;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle270;
            scanBdProp.IsOpen5958Exchange =  false;
            scanBdProp.OperatingMode = ChipOperatingMode.LCT_TILE_509x_OPERATING_MODE;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.LINEAR_5ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.STANDARD_20mA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.NORMAL;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.NORMAL;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.NORMAL;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationTwo = 0;
            return true;
        }
        #endregion

        #region IChipGroupMember接口函数实现
        /// <summary>
        /// 与对应芯片的类库中的CurrentChipId属性相同，只是去掉了属性前的Current，可通过该类库中的ChipCore的静态方法GetChipId(Type type)获取。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ChipMemberIndex { get { return ChipCFD555BCore.CurrentChipIdPro; } }
        [System.Xml.Serialization.XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode
        {
            // Calls through the interface throw NotSupportedException. So does InjectChipType.
            get { throw new NotSupportedException(); }
        }
        public void InjectChipType(ChipType chipType) { throw new NotSupportedException(); }
        #endregion

        #region 智能设置
        /// <summary>
        /// Every call builds a new property object. It is typed as the base class but is always a
        /// ChipCFD555BRGBVExtendProperty.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipCFD555BRGBVExtendProperty chipCFD655BRGBV = new ChipCFD555BRGBVExtendProperty();
            chipCFD655BRGBV.SetChipRegisterDefaultValue();
            chipCFD655BRGBV.IsAdvancedMode = true;
            return chipCFD655BRGBV; 
        }
        /// <summary>
        /// 设置数据组时，根据扫描类型，得出应show的最大值。并由内部程序将通过该参数去确定数据组数组的初值。
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Gives the scan count chosen in FillScanBdPropDefaultContent (64 or 32). If that
            // method has not yet run, this is 0.
            showHigh = scancount;
            return true;
        }
        /// <summary>
        /// 设置异型数据组时，根据扫描类型，得出应show的最大值。并由内部程序将通过该参数去确定数据组数组的初值。
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = scancount;
            return true;
        }
        /// <summary>
        /// 设置RGB组态时，根据扫描类型，得出最大的灯组数。
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = scancount;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 设置扫描类型时,最大值默认为1
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Accepts the scan type only if its numeric value is among the defined ScanType values
        /// from 1 to scancount. With scancount at 0, every scan type is rejected.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries each integer from 1 to scancount and keeps those that are defined ScanType values,
        /// in ascending order. Enum.Parse on the number's text returns the member with that numeric
        /// value.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> allScanType = new List<int>();
            int maxScan = scancount;
            for (int j = 1; j <= maxScan; j++)
            {
                allScanType.Add(j);
            }
            List<ScanType> scanType = new List<ScanType>();
            foreach (int item in allScanType)
            {
                if (!Enum.IsDefined(typeof(ScanType), item))
                {
                    continue;
                }
                scanType.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
            }
            return scanType;
        }
        /// <summary>
        /// Recomputes size, data group counts, point counts and shift units for the scan type now
        /// in param. The order matters: TotalPointInTable feeds ShiftUnitNum, which feeds
        /// PointNumberPerDriver, and LogicalDataGroupNum is derived last from the updated property.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            int deChRepeatNum = new ChipCFD555BInfo().ChannelNumPerChip;

            int scanType = Convert.ToInt32(param.ScanType);
            int channelRepeatNum = deChRepeatNum;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // For column cascades the data groups stack along the module rows; otherwise they
            // stack along the module columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.COLUMN_SCAN_OPPOSITE || scanBdProp.ModCascadeType == ModuleCascadeDiretion.COLUMN_SCAN)  //扫描数据组
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNormalModule)
            {
                int modTotalPoint = 0;
                int groupDriNum = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                modTotalPoint = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Integer division. For example, a 128×64 module with DataGroup 2 at scan 32 gives
                // 8192 / 64 = 128 points. A DataGroup or scan type of 0 throws
                // DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = modTotalPoint / groupDriNum;
            }
            else
            {
                // Modules that are not normal count points as channels per chip times drivers per
                // colour. In serial drive this is split across colours, unless SerialColorNum is
                // 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelRepeatNum * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.IN_SERIAL)
                {
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelRepeatNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // The cascade test here is the reverse of the one above: column cascades multiply by
            // ModuleCols, and the others by ModuleRows.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.COLUMN_SCAN) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.COLUMN_SCAN_OPPOSITE))
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.IN_SERIAL)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;//点数
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            //20170713
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            //20170713
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            Byte addrExtend = param.AddrExtend;
            // AddrExtend is written before base.SetDecodeParams receives the property.
            scanBdProp.AddrExtend = addrExtend;
            /* 解码参数  */
            base.SetDecodeParams(ref scanBdProp);
            
            return true;
        }

        /// <summary>
        /// Sets the gray mode before asking the scan board capacity for its unit totals, so the
        /// totals use these modes. If a sub-field cannot hold more units than are shifted, it drops
        /// RefNumPerVs to 1, recomputes at 60 instead of the param rate, and takes the new total.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            scanBdProp.GrayMode = GrayModeType.IMPROVE_ONE;
            scanBdProp.GrayRealize = GrayRealizeType.BRIGHTNESS_ENHANCED;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            ChipCFD555BCore.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // Brings the chip property's byte scan type in line with the scan type as it stands
            // after the scan-type step.
            if (scanBdProp.ChipPropey is ChipCFD555BRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD555BRGBVExtendProperty).ScanType = (Byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the caller's point count through unchanged and always reports success.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        #endregion

        #region 智能设置-设置默认参数

        //设置用户默认值
        private int GetDefaultBlinkTime(DecodeType decodeType,ScanType scanType, byte repeatTimes)
        {
            // 25 is both the default for non-serial decode and the minimum kept for serial decode.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);
            }

            return blankTime;
        } 

        #endregion

        #region 智能设置-下二包
        /// <summary>
        /// Always returns exactly one command: the single byte 0x00 to register address
        /// 0x0200/0x0104, with a 1000 ms delay attached.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();

            Common.RegisterAddress addr = new Common.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x0104 };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = addr,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new Byte[] { 0x00 }
            });
            return true;
        }
        #endregion        
    }
}
