/*
 * Configures auto-setup defaults and per-step scan board values for the DP3369S chip, and is
 * exported through MEF under the ChipAutoSetFactoryBase contract. GetNextStep fixes the step
 * order. FillScanBdPropDefaultContent seeds a ScanBoardProperty with fixed defaults. The scan-type
 * step then derives size, data-group and point counts, the end step applies address extension and
 * decode parameters, and the point-distribute steps settle gray timing and TotalUnitNum. Every
 * step edits the same ScanBoardProperty passed by ref, so later steps read fields written earlier,
 * such as module counts, DataGroup and LogicalShiftUnitNum.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Only the MEF export ties this class to the auto-set machinery; without the attribute, no
    /// importer of ChipAutoSetFactoryBase would receive it.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipDP3369SAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Constant true, whatever the parameters.
                return true;
            }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed value; no parameter or property affects it.
                return 22;
            }
        }

        /// <summary>
        /// 驱芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.DP3369S;
            }
        }

        public ChipDP3369SAutoSetProperty()
        {

        }

        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            
            // Step_End is the fallback, so Step_FileAutoStep_DataConvert and any step not listed
            // below end the sequence.
            nextStep = AutoSetStepType.Step_End;

            // Traced order: Step_None or Step_Msg13 → FileAutoStep_Type → Adjust_AC_Settings →
            // ScanTypeParam → PointDistributeParam → DataConvert → Step_End.
            switch (curStep)
            {
                case AutoSetStepType.Step_None:
                    nextStep = AutoSetStepType.Step_FileAutoStep_Type;
                    break;
                case AutoSetStepType.Step_Msg13:
                    nextStep = AutoSetStepType.Step_FileAutoStep_Type;
                    break;
                case AutoSetStepType.Step_FileAutoStep_Type :
                    nextStep = AutoSetStepType.Step_Adjust_AC_Settings;
                    break;
                case AutoSetStepType.Step_Adjust_AC_Settings:
                    nextStep = AutoSetStepType.Step_FileAutoStep_ScanTypeParam;
                    break;
                case AutoSetStepType.Step_FileAutoStep_ScanTypeParam :
                    nextStep = AutoSetStepType.Step_FileAutoStep_PointDistributeParam;
                    break;
                case AutoSetStepType.Step_FileAutoStep_PointDistributeParam :
                    nextStep = AutoSetStepType.Step_FileAutoStep_DataConvert;
                    break;

                case AutoSetStepType.Step_FileAutoStep_DataConvert :
                    break;
            }
            // Returns true even when the sequence is over, so callers detect the end by nextStep
            // being Step_End, not by the return value.
            return true;
        }

        /// <summary>
        /// 设置高级智能模式
        /// </summary>
        /// <param name="isChecked"></param>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // isChecked is ignored; the mode is always FullAutoSet.
            return SmartSetRunMode.FullAutoSet;
        }

        /// <summary>
        /// 填充扫描板参数自动配置默认参数
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // The serial color and dot counts read here are written into StandardLedModuleProp
            // near the end of this method.
            byte totalColorNum = param.SerialColorNum;
            byte dotsNumPerColor = param.SerialDotsNumPerColor;
            byte modPixCols = param.PixColsInMod;
            byte modPixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            //解码重消隐次数
            byte decRepeatTimes = param.EnterRepeatTimes;
            #region 获取需要的参数
            bool isDotSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion moduleCascadeDirType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutMode = param.DataGroupOutPutType;
            #endregion

            #region 自动配置参数
            // DriverNumPerColor is narrowed to byte, so values above 255 wrap.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 0x1c;
            scanBdProp.MaxGammaValue = 0xfff;
            scanBdProp.Brightness = 0xff;
            scanBdProp.RedBright = 0xff;
            scanBdProp.GreenBright = 0xff;
            scanBdProp.BlueBright = 0xff;
            scanBdProp.VRedBright = 0xff;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Left;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixRows;
            // The module scan type is forced to SCAN_16 whatever param.ScanType holds. The
            // parameter's scan type is used here only for the blank time at BlankUnitNumPerScan.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            // Only DECODE_TYPE_9 writes these three fields; any other decode type leaves the
            // values already in scanBdProp.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = decRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            uint dataGroupSequence = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // Width, Height and PhysicalDataGroupNum are recomputed from module counts and
            // DataGroup by FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = moduleCascadeDirType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutMode;
            scanBdProp.IsGhostSignalNegation = isDotSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Common;
            // Serial-partition drive starts with 32 logical data groups, other drive types with
            // 16. Both are replaced in the scan-type step by
            // CustomTransform.RealDataGroupToLogical.
            if (screenDriveType == ScreenDriveType.Partition_SerialData)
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
            scanBdProp.GrayMode = GrayModeType.Mode1;
            scanBdProp.RefNumPerVs = 130;
            // Uses the parameter's scan type, not the forced SCAN_16 written above.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, decRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            // ShiftUnitNum is replaced in the scan-type step. TotalUnitNum is replaced in
            // SetAutoStepPointDistributeScanBoardDefaultParam.
            scanBdProp.ShiftUnitNum = 512;
            scanBdProp.TotalUnitNum = 606;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 35;
            // After the clear, SubFieldPart[0] = 16 is the only non-zero entry. The
            // point-distribute default step writes index 0 again with the same value.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            //每组控制行数
            int rowsLengthByDataGroup = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every entry becomes 16, whatever the array length.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsLengthByDataGroup);
            for (int i = 0; i < rowsLengthByDataGroup; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 48;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.MODULE_COEF;
            ulong linesABCDCode = 0xFEDCBA9876543210;
            // Only DECODE_TYPE_2 swaps in a different ABCD code; every other decode type keeps the
            // first value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_2)
            {
                linesABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(linesABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte linesRGBACode = 0xE4;
            CustomTransform.ByteToRGBCode(linesRGBACode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // The array is reallocated rather than reused, and entry i holds i for every i below
            // MAX_SCAN_NEW.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];

            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            scanBdProp.RedGain = 0xFF;
            scanBdProp.GreenGain = 0xFF;
            scanBdProp.BlueGain = 0xFF;
            scanBdProp.VRedGain = 0xFF;

            scanBdProp.IsSymmetricalOutputMode = false;
            // Every fifth index gets 2047 and the rest 0. For a 16-entry row-major 4×4 matrix,
            // that puts 2047 on indices 0, 5, 10 and 15, the diagonal.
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
            
            // The same threshold and attenuation go to all four color channels, including virtual
            // red.
            ushort threshold = 0x0000;

            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;

            ushort attenuation = 0x075B;
            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;

            scanBdProp.CtrlEndPoint = 20;

            scanBdProp.LowGrayCompensation = 0x00;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.NOT_QUERY;
            scanBdProp.AddrExtend = 0x00;

            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            
            // With GroupSwapEnable false, each slot maps to its own index.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = totalColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = dotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Serial partition gets a logical shift count of 512. Otherwise it copies
            // ShiftUnitNum, also 512 here, so both branches give 512 at this point.
            if (screenDriveType == ScreenDriveType.Partition_SerialData)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // These later writes win: MBI515xDeltaT ends at 12, not the 0 written earlier.
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle.ROTATE_270_ANGLE;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.DP3369S_RGBV4;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.SocondStage;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.NormalMode;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.LittleCurrentSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.LittleCurrentSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.LittleCurrentSpeed;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.DrivedDclkModeContinuation = 1;

            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 20;
            scanBdProp.BadPointEn = 4;

            // A second, newly built extend property replaces the one assigned at the start.
            // GetChipExtendProperty always returns a ChipDP3369SRGBVExtendProperty, so the cast
            // succeeds. It receives the forced scan type and RefNumPerVs 130 uncapped, unlike the
            // point-distribute step, which caps the rate at 128.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            var chipDp3369SRgbVProperty = scanBdProp.ChipPropey as ChipDP3369SRGBVExtendProperty;
            if (chipDp3369SRgbVProperty != null)
            {
                chipDp3369SRgbVProperty.ScanType = (byte) scanBdProp.StandardLedModuleProp.ScanType;
                chipDp3369SRgbVProperty.DisplayRefreshRate = (ushort) (scanBdProp.RefNumPerVs);
            }
            #endregion

            // Always succeeds; no parameter is validated.
            return true;
        }
        
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed at 64. The irregular and RGB variants below delegate here, so all three report
            // 64.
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

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed at 1; param is not read.
            showHigh = 1;
            return true;
        }


        /// <summary>
        /// 是否支持当前扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;

            // The base is asked for scan types with 64 and 1, the same values the show-high
            // methods report. Support is just membership of param.ScanType in that list.
            var supportScanTypeList = base.GetSupportScanType(64, 1);
            if (supportScanTypeList.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Relies on the default step having set ModuleCols, ModuleRows, pixel sizes, DataGroup
            // and ModCascadeType.
            bool isNornalModule = param.IsNornalModule;

            ChipDP3369SInfo chipDP3369SInfo = new ChipDP3369SInfo();
            int channelNumPerChip = chipDP3369SInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // Convert.ToInt32 yields the enum's underlying number. That number is used as the scan
            // count in the division below.
            int scanType = Convert.ToInt32(param.ScanType);
            #region 其他参数
            // Example: 4 modules × 64 pixel columns gives Width 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Rightward cascades multiply data groups by module rows, others by module columns.
            // DataGroup 2 with 3 rows gives 6 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right_Down
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right_Up)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNornalModule)
            {
                // Points per table = module pixels / (DataGroup × scan number). For a 64×32 module
                // with DataGroup 2 and scan number 16: 2048 / 32 = 64. A zero DataGroup or scan
                // number throws DivideByZeroException.
                int totalCrossCode = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                int modPixels=scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = modPixels / totalCrossCode;
            }
            else
            {
                SetIsIrRegularLed(param, ref scanBdProp, channelNumPerChip);
            }

            // The axis is the opposite of the data-group one. A rightward cascade with 64 table
            // points and 4 module columns gives ShiftUnitNum 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right_Down
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Right_Up)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            #region 非常规模组的点数计算
            //非常规模组
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Partition_SerialData)
            {
                // Serial partition keeps the one-color count in PointNumberPerDriver and
                // LogicalShiftUnitNum, then multiplies ShiftUnitNum by the color count. With 3
                // colors, 256 becomes 768.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                //新式串口时，逻辑ShiftUnitNum 实际ShiftUnitNum不一样,逻辑为1点点数；实际为全部点数
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;

                //3功效
                if (scanBdProp.StandardLedModuleProp.SerialColorNum == 3
                   && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1
                   && ((scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xf0) == 0x50))
                {
                    // Three colors, one dot per color, and high nibble 0x5 in ChannelEnableData[1]
                    // replace the multiplied count with channels per chip × drivers per color.
                    scanBdProp.ShiftUnitNum = channelNumPerChip * driverNumPerColor;
                }    
            }

            //点数计算方式
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            #endregion

            #endregion

            return true;
        }
        
        /// <summary>
        /// Sets TotalPointInTable for modules not treated as normal, in place of the pixel-division
        /// formula.
        /// </summary>
        private void SetIsIrRegularLed(AutoSetParam param, ref ScanBoardProperty scanBdProp, int channelNumPerChip)
        {
            int driverNumPerColor = param.DriverNumPerColor;
            // Starting value is channels per chip × drivers per color.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
            // The non-zero check keeps the division safe. With zero serial colors, the undivided
            // product stays.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Partition_SerialData 
                && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
            {
                // Integer division drops any remainder. With 4 drivers and 3 colors, the product
                // is divided by 3.
                scanBdProp.StandardLedModuleProp.TotalPointInTable
                    = (channelNumPerChip * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;

                //3功效
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Partition_SerialData
                    && scanBdProp.StandardLedModuleProp.SerialColorNum == 3
                    && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1
                    && ((scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xf0) == 0x50))
                {
                    int totalPointInTable;
                    // Left data direction counts points along module columns; any other direction
                    // counts along rows.
                    if (scanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Left)
                    {
                        totalPointInTable = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                    }
                    else
                    {
                        totalPointInTable = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                    }

                    // Example: 64 columns × OneScanLightNum 2 gives 128 table points.
                    totalPointInTable *= param.OneScanLightNum;
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointInTable;
                }
            }
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;
            // AddrExtend is written before base.SetDecodeParams receives the same property.
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            
            // The same gray, refresh, GCLK and subfield values as the default step are written
            // again. They hold even if changed between steps, and GrayRealize is set only here.
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Mode1;
            scanBdProp.RefNumPerVs = 130;
            scanBdProp.GrayRealize = GrayRealizeType.COMMON;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;

            
            // UpdateParameters must run before TotalUnitNumPerSubField is read, because the value
            // is read from ScanBdCap afterwards.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
         
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            // If the units per subfield do not exceed ShiftUnitNum, the capability is recomputed
            // at 60. For example, 700 ≤ 768 triggers the retry. The retried result is used without
            // a further check.
            if (!(totalUnitNumPerSubField > scanBdProp.ShiftUnitNum))
            {
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }      

            ChipDP3369SRGBVExtendProperty chipDp3369SRgbVProperty = scanBdProp.ChipPropey as ChipDP3369SRGBVExtendProperty;
            if (chipDp3369SRgbVProperty != null)
            {
                chipDp3369SRgbVProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                // RefNumPerVs 130 is capped, so the extend property gets 128.
                chipDp3369SRgbVProperty.DisplayRefreshRate 
                    = (ushort) (scanBdProp.RefNumPerVs > 128 ? 128 : scanBdProp.RefNumPerVs);
            }

            // Replaces the default 606 with the computed units per subfield.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.SubFieldPart[0] = 16;  
            return true;
        }

        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ChipDP3369SInfo chipInfo = new ChipDP3369SInfo();
            // Same three-color condition as the scan-type step. It restores ShiftUnitNum to
            // channels × drivers; any other configuration leaves the property unchanged.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Partition_SerialData
                 && scanBdProp.StandardLedModuleProp.SerialColorNum == 3
                 && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1
                 && ((scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xf0) == 0x50))
            {
                scanBdProp.ShiftUnitNum = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the value from param unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Produces exactly one command: register high 0x200 and low 0x104, a 1000 ms delay,
            // and a single data byte left at zero by array initialization.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress addr = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress() { HightAddress = 0x200, LowAddress = 0x104 };
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = addr, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
            return true;
        }

        /// <summary>
        /// Non-serial decode types get 25. Serial decode uses the serial default floored at 25, so
        /// 18 becomes 25 and 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);
            }
            return blankTime;
        }

        /// <summary>
        /// Each call builds a new object, so no two properties share one instance. Register
        /// defaults are set before RedProperty.CopyTo(VRedProperty) runs, so the copy works from
        /// those defaults.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipDP3369SRGBVExtendProperty properyty = new ChipDP3369SRGBVExtendProperty();
            properyty.SetChipRegisterDefaultValue();
            properyty.RedProperty.CopyTo(properyty.VRedProperty);
            properyty.IsAdvancedMode = true;
            return properyty;
        }
    }
}
