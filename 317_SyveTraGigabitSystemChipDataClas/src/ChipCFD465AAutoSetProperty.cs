/*
 * Supplies the auto-set behaviour for the CFD465A chip by overriding ChipAutoSetFactoryBase hooks.
 * GetNextStep fixes the step order from SetStart through ScanType, PointPerSpiBus, RGB, Decode and
 * PointDistribute to SetEnd. Each step hook fills part of a ScanBoardProperty passed by ref.
 * FillScanBdPropDefaultContent seeds fixed defaults and a chip extended-property object in
 * ChipPropey. The scan-type hooks then derive geometry and shift-unit counts from the module
 * layout. The point-distribute hooks compute timing through param.ChipInfo.ScanBdCap, write it
 * back into ChipPropey and the board, and save a temporary OE table file.
 */
using System;
using System.Collections.Generic;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// Auto-set factory for the CFD465A chip. It holds no fields of its own, so every hook works
	/// only on the AutoSetParam and ScanBoardProperty it is given.
	/// </summary>
	public class ChipCFD465AAutoSetProperty : ChipAutoSetFactoryBase
	{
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

        #region ChipAutoSetFactoryBase 成员

        public override ChipType ChipType
        {
            get
            {
                return CFD465ADefine.ChipType;
            }
        }
       
        #endregion
       
        public ChipCFD465AAutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// Maps each step to its successor in a fixed linear chain; PointDistribute leads to
        /// SetEnd.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            AutoSetStepType errorType = AutoSetStepType.Error;
            // Any step not listed in the switch, including SetEnd itself, leaves nextStep as
            // Error.
            nextStep = errorType;

            switch (curStep)
            {
                case AutoSetStepType.SetStart:
                    nextStep =  AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.PointPerSpiBus;
                    break;
                case AutoSetStepType.PointPerSpiBus:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.Decode;
                    break;
                case AutoSetStepType.Decode:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
                case AutoSetStepType.PointDistribute:
                    nextStep = AutoSetStepType.SetEnd;
                    break;
            }

            // The return value is true for every input, so callers have to check nextStep for
            // Error rather than rely on the result.
            return true;
        }

        /// <summary>
        /// 将各属性设置默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Values from param are read into locals first and written into scanBdProp further
            // down; the serial colour values are only restored near the end, after the fixed
            // defaults.
            byte oldSerialColorNum = param.SerialColorNum;
            byte oldSerialColor = param.SerialDotsNumPerColor;
            byte pixCols = param.PixColsInMod;
            byte pixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;
            bool bPolarity = param.IsGhostSignalNegation;
            SyveTra.GigabitSystem.Common.ScreenDriveType driveType = param.ScrDriveType;
            SyveTra.GigabitSystem.Common.DecodeType DecodeType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode DataGroupOutPutType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            #region 智能设置树参数
            // Fixed starting values for the smart-set tree; brightness channels all start at the
            // maximum byte value 255.
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            #endregion
            #region 模组调整箱体滤波
            // Drive type, pixel size, decode type, data group, module counts, cascade direction,
            // output mode and ghost-signal polarity come from param; every other value in this
            // region is a constant.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Right;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRows;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_128;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.LEVEL_LOW;
            scanBdProp.StandardLedModuleProp.DecType = DecodeType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            // Width and Height are placeholders here; FileAutoStepScanTypeScanBoardPropContent
            // recomputes them from module counts times module pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = ModCascadeType;
            scanBdProp.DataGroupOutPutType = DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = bPolarity;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            #endregion

            #region 单箱体过车板加载
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.FullColor_1_4_1_4;
            scanBdProp.BrightPriorityMode = PriorityMode.RefreshRatePriority;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.DriverFucntion = 3;            
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayMode = GrayModeType.Fixed;
            scanBdProp.BlankUnitNumPerScan = 25;   
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.ShiftUnitNum = 128;
            scanBdProp.TotalUnitNum = 303;
            scanBdProp.GclkNumPerScan = 36;
            scanBdProp.RefNumPerVs = 74;
            scanBdProp.TotalGclkUnitNumPerScan = 40;
            scanBdProp.GrayDepth = 14;
            // This comparison runs after ShiftUnitNum is set above, so the non-scan branch copies
            // 128. A SCREEN_SCAN drive gets 512 instead.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SCREEN_SCAN)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 4;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 2;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.SubFields = 1;
            // SubFieldPart is zeroed so that only entry 0, set to 16 next, carries a value.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);

            scanBdProp.SubFieldPart[0] = 16;
            // Every entry of RowsCtrlByDataGroup ends as 16, whatever its length.
            int maxOeLine = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, maxOeLine);
            for (int nIndex = 0; nIndex < maxOeLine; nIndex++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[nIndex] = 16;
            }

            #endregion

            #region 箱体校正参数
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.FromFile;
            #endregion

            #region 扫描译码参数
            ulong nBit64Value = 0xFEDCBA9876543210;
            // TLC59731 decoding swaps in a different 64-bit ABCD code constant before the
            // conversion below; every other decode type uses the default constant.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.TLC59731)
            {
                nBit64Value = 8925707706986036190ul;
            }
            CustomTransform.IntToABCDCode(nBit64Value, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.TLC59731)
            {
                // For TLC59731, each pass writes four entries, so ScanType/4 passes fill ScanType
                // entries. For a ScanType whose numeric value is 128, 32 passes fill entries 0 to
                // 127 with the repeating pattern 14, 13, 11, 7.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[0 + i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[1 + i * 4] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[2 + i * 4] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[3 + i * 4] = 7;
                }
            }
            else
            {
                // Every other decode type gets a straight identity sequence, so entry i holds i.
                // For example, entry 5 holds 5.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)(i);
                }
            }
            CustomTransform.ByteToRGBCode(228, ref scanBdProp.StandardLedModuleProp.RGBCode);
            #endregion

            #region 老矫正参数
            scanBdProp.IsSymmetricalOutputMode = false;
            // Indices divisible by 5 (0, 5, 10, …) get 2047 and all others get 0, across the whole
            // ColorMatrix length.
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
            // A threshold of 0 is applied to all four colour channels, red, green, blue and
            // virtual red.
            ushort noCRThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCRThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCRThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCRThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCRThreshold;
            
            ushort noCAForBrightness13 = 1883;
            scanBdProp.RedNoCorrectionAttenuation = noCAForBrightness13;
            scanBdProp.GreenNoCorrectionAttenuation = noCAForBrightness13;
            scanBdProp.BlueNoCorrectionAttenuation = noCAForBrightness13;
            scanBdProp.VirRedNoCorrectionAttenuation = noCAForBrightness13;
            #endregion

            #region 芯片相关参数
            scanBdProp.IsIrRegular = false;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = SyveTra.GigabitSystem.Common.LowGrayQueryMode.HighGray;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;

            // GroupSwapInfo is filled with its own indices, so entry i maps to i. GroupSwapEnable
            // is false just above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            #endregion

            #region 串并转换参数
            // The serial colour count and dots per colour come back from the values captured at
            // the start of the method.
            scanBdProp.StandardLedModuleProp.SerialColorNum = oldSerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = oldSerialColor;
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            #endregion
            #region 箱体摆放方向
            scanBdProp.CabinetRotateAngle =   RotateAngle.Rotation270;
            #endregion

            scanBdProp.IsOpen5958Exchange = false;            
            scanBdProp.OperatingMode = ChipOperatingMode.Mode2; 
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.RisingTime_1_u;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentRange_1x;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Slow5ns;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Slow5ns;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Slow5ns;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            #region 芯片特有参数
            // ChipPropey always receives a fresh CFD465A extended-property object; later steps
            // cast it back to update its scan type and gray depth.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                // Only the second out value of GetDefaultGain is used, and it is given to all four
                // colour gains; the first and third out values are read but not used.
                int gainValue2 = 0;
                int gainValue3 = 0;
                float GainRateValue4 = 0;
                ((scanBdProp.ChipPropey as ICurrentGainChip)).GetDefaultGain(out gainValue2, out gainValue3, out GainRateValue4);
                scanBdProp.RedGain = gainValue3;
                scanBdProp.GreenGain = gainValue3;
                scanBdProp.BlueGain = gainValue3;
                scanBdProp.VRedGain = gainValue3;
            }
            #endregion
            return true;
        }

        /// <summary>
        ///生成各芯片特有参数对象
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are applied first, so the ScanType and IsAdvancedMode values set
            // after them are not overwritten.
            ChipCFD465ARGBVExtendProperty chipExtendSet = new ChipCFD465ARGBVExtendProperty();
            chipExtendSet.SetChipRegisterDefaultValue();
            chipExtendSet.ScanType = 128;
            chipExtendSet.IsAdvancedMode = true;
            return chipExtendSet;
        }
        #region ChipSetPipeBase 成员

        /// <summary>
        /// The show-height hooks ignore param and return fixed values: 128 for data-group,
        /// irregular data-group and RGB steps, and 1 for the scan-type step.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// A scan type is supported only if it appears in the list built by GetSupportScanType.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType setType = param.ScanType;
            if (GetSupportScanType().Contains(setType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the candidate values 65 through 128 and keeps only those defined in ScanType, so
        /// undefined numbers in that range are dropped.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> totalScanType = new List<int>();

            for (int i = 65; i <= 128; i++)
            {
                totalScanType.Add(i);
            }

            List<ScanType> ret = new List<ScanType>();
            foreach (int val in totalScanType)
            {
                if (Enum.IsDefined(typeof(ScanType), val))
                {
                    // Parsing the decimal string of a defined value gives the same enum member as
                    // a direct cast of val.
                    ret.Add((ScanType)(Enum.Parse(typeof(ScanType), val.ToString())));
                }
            }

            return ret;
        }
        /// <summary>
        /// Derives board geometry and shift-unit counts for the scan-type step. It reads
        /// ModuleCols, ModuleRows and ModCascadeType that FillScanBdPropDefaultContent copied from
        /// param.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp)
        {
            bool IsNormalModule = param.IsNornalModule;
            ChipCFD465AInfo chipInfo = new ChipCFD465AInfo();
            int nScanType = System.Convert.ToInt32(param.ScanType);
            int ChipChannelNumPerChip = chipInfo.ChannelNumPerChip;
            int DriverNumPerColor = param.DriverNumPerColor;
            // Width and height follow from module counts times module pixel size. For example, 2
            // columns of 64-pixel modules give a Width of 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Cascading ByRow or ByRowByRow multiplies the data groups by ModuleRows; every other
            // direction multiplies by ModuleCols. With DataGroup 16 and 2 module rows by row, this
            // gives 32.
            scanBdProp.PhysicalDataGroupNum = scanBdProp.ModCascadeType == ModuleCascadeDiretion.ByRow || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ByRowByRow ? scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows : scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            if (IsNormalModule)
            {
                //理论单个串行公式：(行数*列数)/(串行数乘以通路数)= 单个串行通路下芯片个数                                            
                int nNum = 0;
                // Integer division below. For example, a 128×128 module with DataGroup 16 and scan
                // 64 gives 16384 / 1024 = 16 points. A DataGroup or scan value of 0 makes nChannel
                // 0 and the division throws.
                int nChannel = scanBdProp.StandardLedModuleProp.DataGroup* nScanType;
               
                nNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                scanBdProp.StandardLedModuleProp.TotalPointInTable = nNum / nChannel;
            }
            else
            {
                // Other module types size the table from chip channels times drivers per colour.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChipChannelNumPerChip * DriverNumPerColor;
                if (ScreenDriveType.SCREEN_MULTI_SERIAL == scanBdProp.StandardLedModuleProp.ScreenDriveType
                     && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // Multi-serial drive divides this by the serial colour count; the non-zero
                    // check keeps the division from failing. For example, 48 / 3 = 16.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChipChannelNumPerChip * DriverNumPerColor
                                                                            / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            scanBdProp.ShiftUnitNum = scanBdProp.ModCascadeType == ModuleCascadeDiretion.ByRow || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ByRowByRow ? scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols : scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            // Copied before the multi-serial scaling below, so PointNumberPerDriver keeps the
            // unscaled count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //多串行方式下，设置移位单元
            if (ScreenDriveType.SCREEN_MULTI_SERIAL == scanBdProp.StandardLedModuleProp.ScreenDriveType)
            {
                // The logical count keeps the per-colour value and the physical count is scaled.
                // For example, 32 with SerialColorNum 3 gives LogicalShiftUnitNum 32 and
                // ShiftUnitNum 96.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Computed last so the conversion sees the final shift-unit and data-group values set
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            scanBdProp.SmartSetMode = smartSetMode;
            scanBdProp.AddrExtend = param.AddrExtend;

            // The decode parameters are applied after SmartSetMode and AddrExtend are copied from
            // param.
            base.SetDecodeParams(ref scanBdProp);
            #region 根据译码方式设置相关界面上的数据
            // Assigned after SetDecodeParams, so 25 is the value that stays, whatever that call
            // wrote to this property.
            scanBdProp.BlankUnitNumPerScan = 25;
            #endregion

            return true;
        }

        /// <summary>
        /// Returns a single register command to send on entering point distribution: address high
        /// 0x200, low 0x104, one zero data byte, and a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress addr = new RegisterAddress()
            {
                HightAddress = 0x200, LowAddress = 0x104
            };
            ScanParamRegisterSendCmd cmd = new ScanParamRegisterSendCmd();
            cmd.Address = addr;
            cmd.DelayTimeMilllSecond = 1000;
            cmd.ScanParamDataBytes = new byte[] { 0x00};
            scanParamList.Add(cmd);
            return true;
        }

        /// <summary>
        /// Computes timing for the point-distribute step. It sets a fixed gray mode, asks ScanBdCap
        /// for unit counts at the requested field rate, syncs the chip extended property, saves the
        /// OE table, and stores the results on the board.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float FieldRate = param.FieldRate;

            scanBdProp.GrayMode = GrayModeType.Fixed;
            scanBdProp.GrayRealize = GrayRealizeType.Native;
            // UpdateParameters fills ScanBdCap from the current board values;
            // TotalUnitNumPerSubField and LightTimePerSubField are read from it afterwards.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, FieldRate);
            int nTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int nShiftUnitNum = scanBdProp.ShiftUnitNum;
            // If the total units per sub-field do not exceed the shift units, RefNumPerVs drops to
            // 1 and the capacity is recomputed at a field rate of 60 instead of param.FieldRate.
            if (nTotalUnitNum <= nShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                nTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }


            // The type check keeps a ChipPropey of another type from being cast; only the CFD465A
            // extended property receives scan type, gray depth and the GCLK flags.
            if (scanBdProp.ChipPropey is ChipCFD465ARGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty).EnGCLKMutiRate = false;
                 (scanBdProp.ChipPropey as ChipCFD465ARGBVExtendProperty).GclkDoubleLine = true;
            }

            List<byte> subFieldNumPerRef;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
            scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields,
            out subFieldNumPerRef);

            int nLightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // The OE table file is written with the same pre-update SubFields and the split
            // computed just above.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
              scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                    scanBdProp.SubFields, subFieldNumPerRef);
            // TotalUnitNum and LightTime come from the last UpdateParameters call, which may be
            // the 60 Hz recomputation.
            scanBdProp.TotalUnitNum = nTotalUnitNum;
            scanBdProp.LightTime = nLightTimePerSubField;
            // SubFields becomes 32 only after the OE table has been saved with the earlier value.
            scanBdProp.SubFields = 32;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            bool IsNormalModule = param.IsNornalModule;
            ChipCFD465AInfo chipInfo = new ChipCFD465AInfo();
            if (IsNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }
        /// <summary>
        /// Returns a blank time of at least 25. Serial decode types use the helper's value for the
        /// scan type and repeat count; other decode types get 25 directly.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            //最小值，以前逻辑里也有限制，这里重新定义一个，避免使用别的时候出错
            int minBlankTime = 25;

            //具体译码方式有关
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                minBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // The helper's value is clamped up to 25. For example, 18 becomes 25, while 40
                // stays 40.
                minBlankTime = Math.Max(minBlankTime, 25);
            }
            return minBlankTime;

        }
        #endregion
	}
}
