/*
 * Auto-set factory for the AXS6018 chip, exported through MEF as a ChipAutoSetFactoryBase. It
 * drives a setup wizard: GetNextStep fixes the step order, and FillScanBdPropDefaultContent fills
 * a scan board property with fixed defaults and then with the native library's defaults. The
 * scan-type step calculates sizes, data groups and shift units from the module layout. The
 * point-distribution step refreshes the library configuration and lowers the refresh speed when
 * the board's capacity is too small. Several results depend on earlier assignments, so the order
 * of steps inside each method matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipAutoSetFactoryBase))]
    public partial class ChipAXS6018AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The minimum OE value reported for this chip is fixed at 22.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        public override Common.ChipType ChipType
        {
            get { return Common.ChipType.AXS6018; }
        }

        /// <summary>
        /// Each listed step has a fixed successor; both the net cable check and parameter entry
        /// lead to package type. Any other step, including the data group step, falls through to
        /// the RGB step. The method always returns true.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.STEP_SET_RGB;
            switch (curStep)
            {
                case AutoSetStepType.STEP_CHECK_NETCABLE:
                    nextStep = AutoSetStepType.STEP_INIT_PACKAGETYPE;
                    break;
                case AutoSetStepType.STEP_INIT_ENTER_PARAM:
                    nextStep = AutoSetStepType.STEP_INIT_PACKAGETYPE;
                    break;
                case AutoSetStepType.STEP_INIT_PACKAGETYPE:
                    nextStep = AutoSetStepType.STEP_SET_DECODETYPE;
                    break;
                case AutoSetStepType.STEP_SET_DECODETYPE:
                    nextStep = AutoSetStepType.STEP_SET_SCAN_NUMBER;
                    break;
                case AutoSetStepType.STEP_SET_SCAN_NUMBER:
                    nextStep = AutoSetStepType.STEP_SET_SCAN_MODE;
                    break;
                case AutoSetStepType.STEP_SET_SCAN_MODE:
                    nextStep = AutoSetStepType.STEP_SET_DATA_GROUP;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Always returns Mode1, whatever isChecked is.
        /// </summary>
        [System.Obsolete]
        public override Common.SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return Common.SmartSetRunMode.Mode1;
        }

        /// <summary>
        /// Copies the wizard parameters into the scan board, writes the chip's fixed defaults, and
        /// finishes with GetSDKDefConf. Some values set here, such as GrayDepth and the sub-field
        /// layout, are only placeholders that the library call at the end overwrites.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region GetParam
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupMode = param.DataGroupOutPutType;
            #endregion


            //-------------优先级灰度深度等参数---------------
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

            //----幻影信号和极性-------
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            //灰阶纠正和极性
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            scanBdProp.LowAshCompensationTwo = 1;


            //***数据流方向和模组属性信息
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.CW;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.Invalid;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            scanBdProp.IsLowGrayRamEnable = false;
            //全彩屏默认高位
            if (screenDriveType == ScreenDriveType.FullColor)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.TypeHalf;
            }

            //***行译码的相关信息
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;

            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // STY34 decoding sets line blank voltage 2 and start scans 15 and 31. The same values
            // are assigned again after the blank time.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.STY34)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            uint dataGroupSeqence = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGroupSeqence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);//原主     
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 128;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupMode;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.InValid;

            // Arch-scan screens use 32 logical data groups and all others use 8.
            // RealPhysicalGroupNum then copies whichever value was chosen.
            if (screenDriveType == ScreenDriveType.ArchScan)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }

            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            // This 16 is replaced by 13 further down, and then by the library's BitsCount in
            // GetSDKDefConf.
            scanBdProp.GrayDepth = 16;
            // 需要传入灰度模式类型：默认值1 (对应点修正 || 线不修正)；（对应面修正 || 线修正）
            scanBdProp.GrayMode = GrayModeType.Mode1;
            scanBdProp.RefNumPerVs = 52;//这个值主要确定最大扫描速度,裕量为比实际更小，实际显示会提高占空比(存在瞬间高速度)
            // The blank time is 25 unless decoding is serial, in which case it is the serial
            // default raised to at least 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, enterRepeatTimes);

            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.ABCDRollOver = false;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.STY34)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            scanBdProp.GclkNumPerScan = 129;//shiftnumperrow+1
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 128;
            scanBdProp.TotalUnitNum = 402;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.DriverFucntion = 0;


            int processLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, processLength);
            // After clearing, every entry of RowsCtrlByDataGroup is set to 32.
            for (int idx = 0; idx < processLength; idx++)
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[idx] = 32;

            scanBdProp.TotalGclkUnitNumPerScan = 149;
            //------------校正数据源-------------
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.InModule;

            ulong scanABCDCode = 0xFEDCBA9876543210; //上
            // Decode138 decoding uses its own ABCD code; every other decode type keeps the first
            // code.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode138)
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDE; //下
            }
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];//获得新ABCD码

            // Each entry of the new ABCD table holds its own index, giving 0, 1, 2 and so on.
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;

            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;

            scanBdProp.IsSymmetricalOutputMode = false;
            // Every index divisible by 5 gets 2047 and the rest get 0. For a 16-entry matrix laid
            // out 4 by 4, that puts 2047 on the diagonal at indices 0, 5, 10 and 15.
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

            ushort zero = 0;
            scanBdProp.RedNoCorrectionThreshold = zero;
            scanBdProp.GreenNoCorrectionThreshold = zero;
            scanBdProp.BlueNoCorrectionThreshold = zero;
            scanBdProp.VirRedNoCorrectionThreshold = zero;

            ushort attenuation = 1883;
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.JugeLight;
            scanBdProp.AddrExtend = 5;
            scanBdProp.TwentyDataGroupEnable = false;//20数据组

            scanBdProp.GroupSwapEnable = false;
            // Group swapping is off, and each swap entry maps to its own index.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;

            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Arch-scan uses 512 logical shift units; other types copy ShiftUnitNum, which is 128
            // at this point.
            if (screenDriveType == ScreenDriveType.ArchScan)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // Copies GCLKRate, so this line must come after GCLKRate is set to 10.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.ZeroDegree;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.InValid;


            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Time40ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.LowRange;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.MiddleSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.MiddleSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.MiddleSpeed;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            // ChipPropey must be set before GetSDKDefConf runs, because that method casts it to
            // ChipAXS6018RGBVExtendProperty and writes the multi-current, gain, extra-field and
            // weight settings into it.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // These three sub-fields of 8 are overwritten by GetSDKDefConf, which takes FrameCount
            // and the per-field bit count from the library's bit order.
            scanBdProp.SubFields = 3;
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 8;
            scanBdProp.SubFieldPart[1] = 8;
            scanBdProp.SubFieldPart[2] = 8;
            scanBdProp.ICNumber = 0;

            scanBdProp.GrayDepth = 13;
            // A DclkUnitCycle of 7 makes GetDefConf pass a DCLK of 166 / (7 + 1) × 1,000,000 =
            // 20,750,000 Hz to the library.
            scanBdProp.DclkUnitCycle = 7;
            scanBdProp.DclkPhase = 1;

            // Must run last, because it reads the DclkUnitCycle and ScanType set above.
            GetSDKDefConf(scanBdProp);

            return true;
        }

        /// <summary>
        /// The data group, irregular data group and RGB steps all report a display height of 96.
        /// The scan type step reports 1.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 96;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 96;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 96;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// The supported list is rebuilt on every call. The result is true only when the scan type
        /// is a defined ScanType value from 1 to 128.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            List<ScanType> supportList = GetSupportScanType();

            if (supportList.Contains(scanType))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Recalculates the board's size, physical data groups, points per table and shift units
        /// from the module layout. The logical data group count is derived last from these results.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipAXS6018Info info = new ChipAXS6018Info();

            #region CAL
            //所有类型公共计算
            int scanType = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = info.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;  //每颗芯片驱动个数

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Horizontal cascading multiplies DataGroup by the number of module rows; other
            // directions multiply by module columns. For example, DataGroup 2 with 3 module rows
            // cascading left to right gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            //-----------
            //计算点数逻辑
            //普通模组扫描类型，是根据“扫描类型宽度* 模组宽度 / 数据组 == total”来决定。
            if (isNornalModule)
            {
                int count = 0;
                int tmp = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                count = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = count / tmp;
            }
            else
            {
                // Other modules take their point count from the chip's channel count times the
                // drivers per colour.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
            }

            // Shift units are the table points times the number of modules along the cascade. For
            // example, 64 points across 4 module columns give 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // For arch-scan, the per-colour count is kept in LogicalShiftUnitNum before
            // ShiftUnitNum is multiplied by SerialColorNum; 256 with 3 colours becomes 768.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ArchScan)//确保切换全彩类型带前后下行多余点
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            //补上
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Runs after the data groups and shift units are final, because it derives the logical
            // count from the finished scan board.
            scanBdProp.LogicalDataGroupNum = Common.CustomTransform.RealDataGroupToLogical(scanBdProp);
            #endregion

            return true;

        }

        /// <summary>
        /// Stores AddrExtend. For serial decoding it recalculates the blank time from the current
        /// scan type and repeat count, without the minimum of 25 that GetDefaultBlinkTime applies.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode mode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            #region BlankTime
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            //处理方式仅作用于串行译码
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            #endregion
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Mode1;
            scanBdProp.GrayRealize = GrayRealizeType.SoftByTable;
            // Refreshes the gray depth, chip extension settings and sub-field layout from the
            // library before the capacity is calculated.
            GetSDKDefConf(scanBdProp);

            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int distributeCapatibility = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // If one sub-field cannot hold more units than are shifted, the board switches to the
            // slower RefNumPerVs of 30 and is recalculated at a field rate of 60. For example, a
            // capacity of 120 against 128 shift units triggers this.
            if (distributeCapatibility <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;//改为低速
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
            }
            return true;
        }


        /// <summary>
        /// Normal modules keep the table point count from the parameters. Others use channels per
        /// chip times drivers per colour, matching the scan-type step.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNornalModule = param.IsNornalModule;
            ChipAXS6018Info info = new ChipAXS6018Info();
            if (isNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                //芯片配置点间距			 每颗芯片驱动个数
                TotalPointInTable = info.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }

        /// <summary>
        /// Leaves the scan board unchanged and reports success.
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return true;
        }

        /// <summary>
        /// Reports that there are no special packages by returning false with a null list.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = null;
            return false;  //没有特殊包
        }
    }

}
