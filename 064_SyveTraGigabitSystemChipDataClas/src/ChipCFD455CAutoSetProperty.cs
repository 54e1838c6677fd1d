/*
 * Fills and adjusts a scan-board property set for the CFD455C chip, one automatic-setup step at a
 * time, on top of ChipAutoSetFactoryBase. GetNextStep fixes the step order.
 * FillScanBdPropDefaultContent resets the property to defaults and attaches a fresh extended
 * register property. The scan-type, end-of-scan-type and point-distribution methods then work from
 * the module counts, data group, drive type and sub-field values that the default fill left. All
 * of them modify the ScanBoardProperty passed by ref, and the default fill also writes the static
 * ChipCFD455CGroupManager.CurrentChipIdPro, which is shared across instances.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly and reached through
    /// the ChipAutoSetFactoryBase members it overrides.
    /// </summary>
    class ChipCFD455CAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// Constant true, whatever the setup parameters are.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 获取扫描板属性设置适配器的最小OE （随芯片类型变化）
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        public override Common.ChipType ChipType
        {
            get { return ChipType.CFD455C; }
        }

        /// <summary>
        /// Walks the chain start, RGB, scan type, enter repeat, data group, point distribution,
        /// end. For example, AUTO_SET_SCAN_TYPE yields AUTO_SET_ENTER_REPEAT. Any other step,
        /// AUTO_SET_END included, falls to the default branch and keeps AutoSetStepRegister. The
        /// method returns true in every case, so callers must read nextStep to learn where the
        /// chain goes.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Out parameters must be assigned on every path, and this value is what the default
            // branch leaves in place.
            nextStep = AutoSetStepType.AutoSetStepRegister;

            switch (curStep)
            {
                case AutoSetStepType.AUTO_SET_START:
                    nextStep = AutoSetStepType.AUTO_SET_RGB;
                    break;
                case AutoSetStepType.AUTO_SET_RGB:
                    nextStep = AutoSetStepType.AUTO_SET_SCAN_TYPE;
                    break;

                case AutoSetStepType.AUTO_SET_SCAN_TYPE:
                    nextStep = AutoSetStepType.AUTO_SET_ENTER_REPEAT;
                    break;

                case AutoSetStepType.AUTO_SET_ENTER_REPEAT:
                    nextStep = AutoSetStepType.AUTO_SET_DATAGROUP;
                    break;
                case AutoSetStepType.AUTO_SET_DATAGROUP:
                    nextStep = AutoSetStepType.AUTO_SET_POINT_DISTRIBUTION;
                    break;
                case AutoSetStepType.AUTO_SET_POINT_DISTRIBUTION:
                    nextStep = AutoSetStepType.AUTO_SET_END;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Overwrites almost every field of scanBdProp with chip defaults, taking only a few values
        /// from param: colour counts, module pixel size, data group, cascade, module counts, decode
        /// and drive type, ghost-signal flag and output mode. Returns true unconditionally.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref Common.ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modulePixelCols = param.PixColsInMod;
            byte modulePixelRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            // The enter-repeat count is used only as an input to GetDefaultBlinkTime when
            // BlankUnitNumPerScan is computed.
            byte eturn = param.EnterRepeatTimes;

            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;

            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            byte driverNumPerColor = (byte)param.DriverNumPerColor;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutputMode = param.DataGroupOutPutType;


            scanBdProp.GammaValue = ConstValue.DEFAULT_GAMMA;
            scanBdProp.Brightness = ConstValue.DEFAULT_RGB_BIRGHTNESS;  //RGB亮度
            scanBdProp.RedBright = ConstValue.DEFAULT_RGB_BIRGHTNESS;  //红色亮度
            scanBdProp.GreenBright = ConstValue.DEFAULT_RGB_BIRGHTNESS;  //绿色亮度
            scanBdProp.BlueBright = ConstValue.DEFAULT_RGB_BIRGHTNESS;  //蓝色亮度
            scanBdProp.VRedBright = ConstValue.DEFAULT_RGB_BIRGHTNESS;
            scanBdProp.DclkHighRatio = 50;     //时钟占比

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;      //组数
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;


            // The module scan type is forced to Scan64 whatever param.ScanType says. The requested
            // scan type reaches only the blanking calculation and the later scan-type step.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan64;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            //设置扫描方式
            UInt64 defaultScanMode = ConstValue.DEFAULT_SCAN_MODE;
            // The SerialNewType decoder gets its own fixed 64-bit scan mode in place of
            // DEFAULT_SCAN_MODE, and that value is then unpacked into ScanABCDCode.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialNewType) defaultScanMode = 8925707706986036190;

            CustomTransform.IntToABCDCode(defaultScanMode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            //设置行译码方式
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SerialNewType)
            {
                // Runs (int)ScanType / 4 passes and writes four entries per pass, so exactly
                // (int)ScanType entries of NewScanABCDCode are filled with the repeating 14, 13,
                // 11, 7 group. The array must be at least that long.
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
                // For non-SerialNewType decoders each row index maps to itself, entry i = i, for
                // (int)ScanType entries.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }


            //设置RGB色序
            CustomTransform.ByteToRGBCode(ConstValue.DEFAULT_RGB_SEQUENCE, ref scanBdProp.StandardLedModuleProp.RGBCode);

            //芯片颜色矩阵
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Every fifth element gets 2047 and all others 0. For a 16-element array, indices
                // 0, 5, 10 and 15 are set, which is the diagonal when it is read as 4×4 row-major.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            //四通道阈值（无校正时候）
            ushort defaultThreashold = 0;
            scanBdProp.RedNoCorrectionThreshold = defaultThreashold;
            scanBdProp.GreenNoCorrectionThreshold = defaultThreashold;
            scanBdProp.BlueNoCorrectionThreshold = defaultThreashold;
            scanBdProp.VirRedNoCorrectionThreshold = defaultThreashold;

            //四通道系数（无校正时候）
            ushort defaultCoeffi = 1883;    //默认系数是 1.84
            scanBdProp.RedNoCorrectionAttenuation = defaultCoeffi;
            scanBdProp.GreenNoCorrectionAttenuation = defaultCoeffi;
            scanBdProp.BlueNoCorrectionAttenuation = defaultCoeffi;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultCoeffi;

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_LOW_IS_VALID;

            scanBdProp.LowGrayCompensation = 0;

            scanBdProp.IsOpenClearBlankLine = false;

            scanBdProp.Mbi5042GrayEnhanced = false;

            scanBdProp.My9262GrayEnhanced = false;

            //扫描镜像
            scanBdProp.GroupSwapEnable = false;   //扫描镜像关

            // Identity mapping, entry i = i, so group order is unchanged while GroupSwapEnable is
            // off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            
            CustomTransform.ByteToRGBCode(ConstValue.DEFAULT_SERIAL_RGB_SEQUENCE, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = ConstValue.MBI5152_DELTA_H_DEFAULT_DHT;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.CHIP_DATA_DIRECTION_LEFT_TO_TIGHT;

            //模组扫描
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modulePixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modulePixelRows;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan64;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Fixed at 1 here; the enter-repeat count from param is not copied into this field.
            scanBdProp.SerialDecodeRepeatTimes = 1;


            //扫描组索引模式
            UInt32 dataGroupSequence = ConstValue.DATAGROUP_SEQUENCE;
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.Width = ConstValue.DEFAULT_WIDTH;
            scanBdProp.Height = ConstValue.DEFAULT_HEIGHT;
            scanBdProp.PhysicalDataGroupNum = ConstValue.PHYSICAL_DATAGROUP_NUM_DEFAULT;
            scanBdProp.DataGroupOutPutType = dataGroupOutputMode;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = ConstValue.TOTALPONTINTABLE_DEFAULT;
            scanBdProp.PointNumberPerDriver = ConstValue.POINT_NUM_EVERY_DRIVER;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = Common.CommonIrCabinetType.Sfig;
            scanBdProp.BrightPriorityMode = PriorityMode.NONE;
            scanBdProp.LogicalDataGroupNum = ConstValue.PHYSICAL_DATAGROUP_NUM_DEFAULT;

            //扩展功能
            scanBdProp.DriverFucntion = 35;//使扩展寄存器生效
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = ConstValue.GRAY_DEPTH_DEFAULT;
            scanBdProp.GrayMode = GrayModeType.GRAY_MODE_AUTO;
            scanBdProp.RefNumPerVs = 106;
            // Takes the decode type and the requested scan type from param, not the forced Scan64,
            // plus the enter-repeat count.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, eturn);
            scanBdProp.RowChangePoint = ConstValue.ROWCHANGEPOINT;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = ConstValue.GLCKNUMPERSCAN;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.ShiftUnitNum = ConstValue.SHIFT_UNIT_NUM;
            // CommonDriver boards get a fixed logical shift count of 512. Other drive types mirror
            // ShiftUnitNum. The scan-type step later rewrites LogicalShiftUnitNum only for
            // SerialDirverColor.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CommonDriver) scanBdProp.LogicalShiftUnitNum = 512;
            else scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            scanBdProp.TotalUnitNum = ConstValue.TOTAL_UNIT_NUM;
            scanBdProp.LightTimeRatio = ConstValue.LIGHT_TIME_RATIO_DEFAULT;
            scanBdProp.LightTime = ConstValue.LIGHT_TIME_DEFAULT;
            scanBdProp.DclkUnitCycle = ConstValue.DCLK_UNIT_CYCLE_DEFAULT;
            scanBdProp.DclkPhase = ConstValue.DCLK_PHASE_DEFAULT;
            scanBdProp.DclkHigh = ConstValue.DCLK_HIGH_DEFAULT;
            scanBdProp.GCLKRate = ConstValue.GCLK_RATE_DEFAULT;
            scanBdProp.GCLKPhase = ConstValue.GCLK_PHASE_DEFAULT;
            scanBdProp.GCLKDuty = ConstValue.GCLK_DUTY_DEFAULT;
            scanBdProp.SubFields = ConstValue.SUB_FIELDS_DEFAULT;
            // Clearing first means that only SubFieldPart[0] carries a non-zero value after the
            // next line.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = ConstValue.GRAY_DEPTH_DEFAULT;
            // Every element is cleared and then overwritten with GRAY_DEPTH_DEFAULT, so the loop
            // alone decides the final contents.
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            for (int i = 0; i < length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = ConstValue.GRAY_DEPTH_DEFAULT;
            }
            scanBdProp.TotalGclkUnitNumPerScan = ConstValue.TOTAL_GCL_UNIT_NUM;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Internal;
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.CtrlEndPoint = ConstValue.CTRL_END_POINT_DEFAULT;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LOW_GRAY_QUERY_MODE_SELECT_MINIMUM;
            scanBdProp.AddrExtend = ConstValue.ADDR_EXTEND_TYPE_DEFAULT;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.CabinetRotateAngle = RotateAngle.ANGLE_ZERO;
            scanBdProp.IsOpen5958Exchange = false;

            //新增IC参数
            scanBdProp.OperatingMode = ChipOperatingMode.ChipOperatingMode_11;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.T200ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.FullRange;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            // Static assignment, so it is shared by every instance and overwritten by each default
            // fill. It happens before the extended property below is built.
            ChipCFD455CGroupManager.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // GetChipExtendProperty returns a ChipCFD455CRGBVExtendProperty, so this branch is
            // taken after a default fill. It copies the sub-field count, gray depth and scan type,
            // narrowing the first and last to byte.
            if (scanBdProp.ChipPropey is ChipCFD455CRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            // The gain defaults apply only when the extended property also implements
            // ICurrentGainChip.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int defaultRedGain, defaultGreenGain;
                float defaultVRedGain;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out defaultRedGain, out defaultGreenGain, out defaultVRedGain);
                scanBdProp.RedGain = defaultGreenGain;
                scanBdProp.GreenGain = defaultGreenGain;
                scanBdProp.BlueGain = defaultGreenGain;
                scanBdProp.VRedGain = defaultGreenGain;
            }
            return true;
        }


        /// <summary>
        /// Builds a new instance on every call and loads its register defaults. It then forces
        /// Scan64 and advanced mode, so its scan type agrees with the Scan64 written into the
        /// module property.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipCFD455CRGBVExtendProperty extendProp = new ChipCFD455CRGBVExtendProperty();
            extendProp.SetChipRegisterDefaultValue();
            extendProp.ScanType = (int)ScanType.Scan64;
            extendProp.IsAdvancedMode = true;
            return extendProp;
        }
        /// <summary>
        /// Returns DEFAULT_DATAGROUP_COUNT and ignores param; the irregular and RGB variants below
        /// do the same.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = ConstValue.DEFAULT_DATAGROUP_COUNT;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = ConstValue.DEFAULT_DATAGROUP_COUNT;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = ConstValue.DEFAULT_DATAGROUP_COUNT;
            return true;
        }

        /// <summary>
        /// The scan-type step reports a fixed height of 1.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Rebuilds the supported list on each call and tests param.ScanType for membership.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            if (GetSupportScanType().Contains(scanType)) return true;
            else return false;
        }
        /// <summary>
        /// Tries every integer from 1 to DEFAULT_SCANTYPE_COUNT and keeps those that are defined
        /// values of ScanType. For example, if only 8 and 16 were defined and the count were 16,
        /// the result would be {8, 16}. Enum.Parse on the numeric string yields the enum member
        /// with that value.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> allScanType = new List<int>();
            for (int i = 1; i <= ConstValue.DEFAULT_SCANTYPE_COUNT; i++)
            {
                allScanType.Add(i);
            }

            List<ScanType> supportScanType = new List<ScanType>();

            foreach (var item in allScanType)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                    supportScanType.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
            }
            return supportScanType;

        }

        /// <summary>
        /// Derives the screen size, group counts, points per table and shift counts from the module
        /// layout that the default fill stored. It must run after FillScanBdPropDefaultContent,
        /// because it reads ModuleCols, ModuleRows, DataGroup, SerialColorNum and ScreenDriveType
        /// from scanBdProp.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;

            ChipCFD455CInfo chipCfp = new ChipCFD455CInfo();
            // The scan value comes from param.ScanType, not from the Scan64 stored in the module
            // property.
            int intScanValue = System.Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chipCfp.ChannelNumPerChip;

            int driverNumPerColor = param.DriverNumPerColor;

            // Pixel size is the module count times the pixels per module. For example, 4 columns
            // of 64-pixel modules give Width 256.
            scanBdProp.Width = (scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols);
            scanBdProp.Height = (scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows);
            //级联方式控制物理扫描组数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeRight
                 || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeLeft)
            {
                // With left/right cascading, each module row adds DataGroup groups. DataGroup 2
                // with 3 module rows gives 6; top/bottom cascading multiplies by ModuleCols
                // instead.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                //上下级联情况下：物理扫描组数只与模组单元设置有关系（列数，行数，扫描类型，扫描组数）
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)
            {
                int pixColsInMod_f = 0;
                // Points per table is the pixels per module divided by data group times scan
                // value. A 64×64 module with DataGroup 2 and scan value 32 gives 4096 / 64 = 64.
                // Integer division truncates, and a zero data group or scan value throws
                // DivideByZeroException.
                int dataGroupScanX_f = scanBdProp.StandardLedModuleProp.DataGroup * intScanValue;
                pixColsInMod_f = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixColsInMod_f / dataGroupScanX_f;
            }
            else
            {
                // Irregular modules count chip channels times drivers per colour. For example, 16
                // channels and 6 drivers give 96.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;

                // For serial-colour driving, the count is split across the colours, so 96 with 3
                // colours gives 32. The non-zero check avoids dividing by zero and leaves the
                // unsplit value.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDirverColor
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (channelNumPerChip * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }

            }

            //这个点数主扫描和扩展模块都使用
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeRight
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModuleCascadeLeft)
            {
                //一帧内传输点数了（左右级联）
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                //一帧内传输点数了（上下级联）
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // Captured before any serial-colour multiplication, so it holds the per-colour count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // The order matters here: the logical count keeps the per-colour value before the
            // physical count is multiplied. For example, 256 with 3 serial colours gives 256
            // logical and 768 physical.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDirverColor)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Computed last so that it sees the final physical group number and shift counts set
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// Copies the smart-set mode and address extension from param and then applies the base
        /// decode settings. The base call runs after the copies, so it sees the values that came
        /// from param.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            scanBdProp.SmartSetMode = smartSetMode;
            scanBdProp.AddrExtend = param.AddrExtend;

            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        #region 有特殊意义的包
        /// <summary>
        /// Each call returns a new list holding one command: a single zero byte for register
        /// 0x200/0x104, with a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            //进入点分布表配置模式
            Common.RegisterAddress registerAddr = new Common.RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd() 
            {
                Address = registerAddr,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1] {0}
            });
            return true;
        }

        #endregion


        /// <summary>
        /// Recomputes timing for the point-distribution step. It sets gray mode and realization,
        /// refreshes the scan-board capability at the requested field rate, and drops to one
        /// refresh per frame when a sub-field cannot outlast its data shift. It then syncs the
        /// extended property and writes the OE table to TEMP_OE_FILE.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            //灰度
            scanBdProp.GrayMode = GrayModeType.GRAY_MODE_AUTO;
            scanBdProp.GrayRealize = GrayRealizeType.EXTEND;

            // UpdateParameters must run before TotalUnitNumPerSubField and LightTimePerSubField
            // are read, because those values come from the capability object it updates.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            //子场里的总单元数
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If the number of total units of one subfield is less than or equal to the number of data shifted, the unity gamma is not sufficient
            //完成前一子场数据移位后没有时间完成上一子场数据亮灭时长
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, ChipConst.AUTO_ADDJUST_UNITY_GAMMA_MAX_FIELD_RATE);
            }

            if (scanBdProp.ChipPropey is ChipCFD455CRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipCFD455CRGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
            }

            //扫描组可用的子场分配情况
            List<byte> subFieldNumFor1RefList;
            // The per-refresh sub-field split is produced from the same gray settings that are
            // passed to the OE table writer below.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldNumFor1RefList);

            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // Writes to a fixed temporary file name, so each run replaces the table left by the
            // previous one.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Read after any second UpdateParameters call, so it reflects the reduced-refresh
            // timing when that branch ran.
            scanBdProp.LightTime = lightTimePerSubField;
            // Restores the first sub-field part to the default gray depth after the OE table has
            // been generated.
            scanBdProp.SubFieldPart[0] = ConstValue.GRAY_DEPTH_DEFAULT;

            return true;
        }

        /// <summary>
        /// Passes param.TotalPointInTable through unchanged.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        #region 设置延时

        /// <summary>
        /// 根据解码方式和扫描类型计算不同下灭灯时间
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Both branches overwrite this initial value.
            int defalutBlankUnitNumPerScan = ConstValue.BLANKNUMPER;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defalutBlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defalutBlankUnitNumPerScan = Math.Max(defalutBlankUnitNumPerScan, ConstValue.BLANKNUMPER);
            }
            else
            {
                defalutBlankUnitNumPerScan = ConstValue.BLANKNUMPER;
            }

            return defalutBlankUnitNumPerScan;
        }
        #endregion
    }
}
