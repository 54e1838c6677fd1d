/*
 * Builds the default scan-board settings that an auto-set wizard applies for one chip type, and
 * tells the wizard the order of its steps. The wizard asks GetNextStep for each step in turn.
 * FillScanBdPropDefaultContent then fills the ScanBoardProperty with a fixed template, using a
 * per-instance calculator for the timing values. The scan-type and point-distribute methods later
 * resize and recompute that same property from the user's module layout. All work goes through the
 * AutoSetParam and the ScanBoardProperty passed by reference, so changes to either are visible to
 * the caller.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS5266BAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// Per-instance calculator. UpdateCalParameters must run before the Get... calls, because
        /// those calls read the values it stores.
        /// </summary>
        private ChipTBS5266BCaculator _calculator { get; set; }

        public ChipTBS5266BAutoSetProperty()
        {
            _calculator = new ChipTBS5266BCaculator();
        }

        /// <summary>
        /// Always reports the new module path for this chip.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed minimum OE value this chip reports to the scanner property accessor.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        public override ChipType ChipType
        {
            get { return ChipTBS5266BInfo.ConstChipType; }
        }
        /// <summary>
        /// Walks Begin, Basic, Bright, DataGroup, RGB, Mode, ScanType in that order. Any other
        /// step, including ScanType itself, falls through to the initial PointDistribute. The
        /// method always returns true, so the caller never sees an end of sequence from here.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.PointDistribute;

            switch (curStep)
            {
                case AutoSetStepType.Begin:
                    nextStep = AutoSetStepType.Basic;
                    break;
                case AutoSetStepType.Basic:
                    nextStep = AutoSetStepType.Bright;
                    break;
                case AutoSetStepType.Bright:
                    nextStep = AutoSetStepType.DataGroup;
                    break;
                case AutoSetStepType.DataGroup:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.Mode;
                    break;
                case AutoSetStepType.Mode:
                    nextStep = AutoSetStepType.ScanType;
                    break;
                default:
                    break;
            }

            return true;
        }
        /// <summary>
        /// Replaces the chip extension object with a fresh default one and then writes the whole
        /// template over scanBdProp. The method always returns true.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Any ChipPropey the caller passed in is discarded here.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int defautlRedGain;
                int defautlBlueGain;
                float defaultbright;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out defautlRedGain, out defautlBlueGain, out defaultbright);

                // All four gain channels get the same value: the blue default from the chip
                // object.
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = defautlBlueGain;
            }

            ChipTBS5266BRGBVExtendProperty extendProperty = new ChipTBS5266BRGBVExtendProperty();
            // GetChipExtendProperty always returns this type, so the cast normally succeeds and
            // extendProperty becomes the same object now stored in ChipPropey. The fresh instance
            // above is only a fallback.
            ChipTBS5266BRGBVExtendProperty extendTemp = scanBdProp.ChipPropey as ChipTBS5266BRGBVExtendProperty;
            if (extendTemp != null)
            {
                extendProperty = extendTemp;
            }

            // The base fill runs first, so every assignment below overrides whatever the base set
            // for the same field. The layout values are read from param only after it.
            base.FillScanBdPropBase(param, ref scanBdProp);
            byte edidSerialNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePixelCols = param.PixColsInMod;
            byte modulePixelRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int loadColumn = param.ScannerLoadColumn;
            int loadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutMode = param.DataGroupOutPutType;

            // Writes back into the caller's param, so later steps that read param.FieldRate see
            // 20.
            param.FieldRate = 20;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.GCLKRate = 1;

            // ScanType is forced to scan64 whatever param.ScanType says. The ABCD loops below size
            // themselves from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.scan64;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.BlankUnitNumPerScan = 10;
            // Must follow the ShiftUnitNum and FieldRate assignments and precede the three
            // calculator reads below, which depend on the values passed here.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);

            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
            scanBdProp.GclkNumPerScan = 1;
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(extendProperty);
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan();
            scanBdProp.SubFields = 4;
            scanBdProp.GrayDepth = 12;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKPhase = 32;
            scanBdProp.GCLKDuty = 24;

            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 21;
            scanBdProp.Driver24BitEn = 0;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DrivedDclkMode = 1;
            scanBdProp.LatchDclkMode = 1;
            scanBdProp.DriverFucntion = ChipTBS5266BInfo.ConstCipFunction;

            scanBdProp.LogicalShiftUnitNum = 64;
            scanBdProp.IsOpenClearBlankLine = false;

            scanBdProp.Mbi5042GrayEnhanced = false; //5042灰度增强
            scanBdProp.My9262GrayEnhanced = false; //my9262灰度增强

            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.MBI515xDhT = 8;

            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.ModuleCols = loadColumn;
            scanBdProp.ModuleRows = loadRow;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutMode;

            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LSB;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // Default data-group order; the constant is passed through unchanged to
            // CustomTransform.
            CustomTransform.IntToDataGroupSequence(0x76543210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixelRows;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEHigh;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.IsIrRegular = false;

            scanBdProp.IsDExtendMode = false;
            scanBdProp.GrayMode = GrayModeType.Grey8h12l;
            scanBdProp.IsLightFrom1stGray = true;

            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Original;

            ulong TempABCD = 0xFEDCBA9876543210;
            // DecType2 swaps in a different packed ABCD constant; every other decode type keeps
            // the first one.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType2)
            {
                TempABCD = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(TempABCD, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType2)
            {
                // Writes ScanType/4 groups of the pattern 14, 13, 11, 7. For example, a scan value
                // of 8 gives two groups filling indexes 0 to 7 as 14,13,11,7,14,13,11,7.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Without DecType2, each row index maps to itself: entry i holds i for every i
                // below the scan value.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);


            // Every fifth element starting at index 0 (0, 5, 10, ...) gets 0x7ff and all others
            // are zeroed, whatever the array length is.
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
            //无效点矫正相关参数默认为0,根据发现是矫正保留字节，读出来会发现变为37，导致逻辑显示BUG,这时候应该用0x251
            ushort defaultNoCorrectionThreshold = (0);
            scanBdProp.RedNoCorrectionThreshold = scanBdProp.GreenNoCorrectionThreshold = scanBdProp.BlueNoCorrectionThreshold = scanBdProp.VirRedNoCorrectionThreshold = defaultNoCorrectionThreshold;
            //无效点矫正相关参数默认为938,根据发现是矫正保留字节，读出来会发现变为1477，导致逻辑显示BUG,这时候应该用0x75B
            ushort defaultNoCorrectionAttenuation = (0x75B);
            scanBdProp.RedNoCorrectionAttenuation = scanBdProp.GreenNoCorrectionAttenuation = scanBdProp.BlueNoCorrectionAttenuation = scanBdProp.VirRedNoCorrectionAttenuation = defaultNoCorrectionAttenuation;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.CtrlEndPoint = 9;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Mode0;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity order (entry i holds i), matching GroupSwapEnable being false above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = edidSerialNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NormalModel;
            scanBdProp.BrightPriorityMode = PriorityMode.RGBPriority;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.LightTime = 25000;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            // Clears every sub-field slot so that only the first one carries a value.
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;

            //轮点相关参数
            int iTemloop = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, iTemloop);
            for (int i = 0; i < iTemloop; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.NoRotate;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.LowPower;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Mode_20ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Mode_20us;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;

            //添加整机增强
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationTwo = 0;
            return true;
        }

        /// <summary>
        /// Registers are reset to their defaults first. The two flags are set afterwards, so the
        /// reset cannot undo them.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipTBS5266BRGBVExtendProperty ChipProperty = new ChipTBS5266BRGBVExtendProperty();

            ChipProperty.SetChipRegisterDefaultValue();
            ChipProperty.IsAdvancedMode = true;
            ChipProperty.IsOpenHighLightEffectiveMode = true;//为了刷新需要开启高灰有效模式
            return ChipProperty;
        }

        /// <summary>
        /// The data-group step shows 64 rows. The irregular and RGB steps below reuse this same
        /// value.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// The scan-type step shows a single row.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 判断当前扫描方式是否么属于扫描数
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            var type = param.ScanType;

            // The list is rebuilt on every call. A scan type is accepted only if its integer value
            // is a defined enum member between 1 and 64.
            return GetSupportScanType().Contains(type);
        }

        /// <summary>
        /// Tries each integer 1 to 64 and keeps those that name a ScanType member. Parsing the
        /// decimal string yields the same member a direct cast would.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> tmp = new List<int>();

            for (int i = 1; i <= 64; ++i)
            {
                tmp.Add(i);
            }

            List<ScanType> types = new List<ScanType>();

            foreach (int tmpInteger in tmp)
            {
                if (System.Enum.IsDefined(typeof(ScanType), tmpInteger))
                {
                    types.Add((ScanType)(System.Enum.Parse(typeof(ScanType), tmpInteger.ToString())));
                }
            }

            return types;
        }

        /// <summary>
        /// Recomputes panel size, data-group counts and shift length from the module layout once
        /// the user has chosen a scan type. The method always returns true.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;

            ChipTBS5266BInfo chipInfo = new ChipTBS5266BInfo();
            // Despite its name, this holds the integer value of the chosen ScanType.
            int serialColors = System.Convert.ToInt32(param.ScanType);
            int nChannelNumPerChip = chipInfo.ChannelNumPerChip;
            int nDriverNumPerColor = param.DriverNumPerColor;

            // Pixel size equals module count times pixels per module. For example, 4 columns of
            // 64-pixel modules gives Width 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Vertical cascading multiplies data groups by module rows; any other direction uses
            // module columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ToDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ToUp)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNornalModule)
            {
                int dotNumPerDataGroup = 0;
                int dotNumPerDataGroupScan = scanBdProp.StandardLedModuleProp.DataGroup * serialColors;
                dotNumPerDataGroup = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Integer division truncates. For example, a 64x32 module with DataGroup 2 and a
                // scan value of 16 gives 2048 / 32 = 64 points. A DataGroup or scan value of 0
                // throws DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = dotNumPerDataGroup / dotNumPerDataGroupScan;
            }
            else
            {
                // For non-standard modules, table points come from channels per chip times drivers
                // per color. For example, 16 channels and 4 drivers give 64.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nChannelNumPerChip * nDriverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.RealColorContinue
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // Continuous real-color drive splits those points across the serial colors.
                    // For example, 64 / 3 truncates to 21. A SerialColorNum of 0 skips this
                    // division.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = nChannelNumPerChip * nDriverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // This uses the opposite axis from the data-group count: a vertical cascade chains
            // modules across columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ToDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ToUp)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.RealColorContinue)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Runs on every path, so PointNumberPerDriver always ends equal to the final
            // ShiftUnitNum (252 in the example above).
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Computed last so that the conversion receives the property with all the fields above
            // already updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }



        /// <summary>
        /// Copies the extended address from param and then runs the base decode setup on the same
        /// property. The assignment happens first, so the decode step receives the new AddrExtend.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            //赋值扩展地址
            scanBdProp.AddrExtend = addrExtend;

            //模式解码
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        /// <summary>
        /// Gray mode, gray realization and sub-field count are set before UpdateParameters so that
        /// the board capacity is computed with them.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Grey8h12l;
            scanBdProp.GrayRealize = GrayRealizeType.InternalAddGrayScale;
            scanBdProp.SubFields = 4;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int nTotalUnitPerSubFieldTemp = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // When a sub-field has no more units than one shift line, RefNumPerVs drops to 1 and
            // the capacity is recomputed at 60.
            if (nTotalUnitPerSubFieldTemp <= scanBdProp.ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }

            // The chip extension keeps its own byte copy of the scan type, which is refreshed from
            // the module property here.
            if (scanBdProp.ChipPropey is ChipTBS5266BRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipTBS5266BRGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            // Uses the value read before any recompute at 60. For example, ShiftUnitNum 320 with a
            // capacity of 300 gives RefNumPerVs 1 and TotalUnitNum 300.
            scanBdProp.TotalUnitNum = nTotalUnitPerSubFieldTemp;
            scanBdProp.SubFieldPart[0] = (16);

            return true;
        }

        /// <summary>
        /// Passes the table point count from param through unchanged.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary>
        /// Returns a single register write sent on entering point distribution: one zero data byte
        /// at high address 0x200, low address 0x104, followed by a 1000 ms delay. The method always
        /// returns true.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress registerAddress = new RegisterAddress
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = registerAddress,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1] { 0 }
            });

            return true;
        }
    }
}
