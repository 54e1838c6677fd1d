/*
 * Supplies the LS9004 defaults and step handlers for the automatic scan-board setup, overriding
 * ChipLSAutoSetProperty. FillScanBdPropDefaultContent writes a fixed baseline into a
 * ScanBoardProperty and builds a ChipLS9004ExtendProperty through GetChipExtendProperty. It then
 * copies timing values from that chip object back into the board. The later step handlers
 * recompute geometry (width, height, data groups, points per table, shift units) from module
 * counts. They push scan type, shift length and gamma into the chip object held in
 * scanBdProp.ChipPropey and copy its refreshed phase, sub-frame and refresh values back. Those
 * steps read ChipPropey, so it must already hold an LS9004 property; when it does not, the
 * point-distribute steps return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9004芯片库版本
    /// </summary>
    public class ChipLS9004AutoSetProperty : ChipLSAutoSetProperty
    {
        #region CTOR
        public ChipLS9004AutoSetProperty()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Always true for this chip, whatever the board or parameters.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 获取扫描板 OE 最小值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed lower bound for the scanner OE value, independent of any parameter.
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.LS9004;
            }
        }

        /// <summary>
        /// Always reports library version 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Overwrites the board with a fixed LS9004 baseline, taking only module size, data groups,
        /// repeat count, drive, decode, cascade and output settings from param. Anything set
        /// earlier is replaced, and the method returns true in every case. The module grid is
        /// forced to 1×1 here, which the scan-type step later multiplies by pixel size.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the parameters into locals once so the rest of the method reads a single
            // snapshot of param.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            byte scannerLoadColumn = (byte)param.ScannerLoadColumn;
            byte scannerLoadRow = (byte)param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType drvType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oeType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeMode = param.ModCascadeType;
            DataGroupOutPutMode outputMode = param.DataGroupOutPutType;
            int nChipIP = param.ChipIP;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0xC;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = drvType;
            scanBdProp.Enable18BitModel = false;	  //是否打开18灰度
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x00;
            scanBdProp.LowAshCompensationTwo = 0x00;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Left;
            // Module pixel size comes from param, while ModuleCols/ModuleRows below are forced to
            // 1, so the later Width = ModuleCols × ModulePixelCols step yields the module width
            // itself.
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.Max;
            scanBdProp.IsStarSwipPoint = false;
            // The module is reset to Scan_1 here even though param carries a scan type; the real
            // scan type is applied by later steps.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.PositivePolarity;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // CustomTransform converts this packed constant into the DataGroupSequence array,
            // giving the default group order.
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = 0x01;
            scanBdProp.ModuleRows = 0x01;
            // Placeholder size only; FileAutoStepScanTypeScanBoardPropContent recomputes Width and
            // Height from module counts and pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.ModCascadeType = cascadeMode;
            scanBdProp.DataGroupOutPutType = outputMode;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            // The chip property is built here, after drive type, decode type and pixel size are
            // set, because GetChipExtendProperty reads the decode type from scanBdProp; moving it
            // earlier would read stale values. PhysicalDataGroupNum is set to 8 before this
            // call, so the port phase update inside it sees the default group count.
            scanBdProp.PhysicalDataGroupNum = 8;
            // A new chip property object is built on every call, so any chip settings left from an
            // earlier fill are discarded.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);
            // With this class's GetChipExtendProperty the object is always a
            // ChipLS9004ExtendProperty, so the copy below runs; if the cast fails, these board
            // fields keep their previous values.
            if (scanBdProp.ChipPropey != null && (scanBdProp.ChipPropey as ChipLS9004ExtendProperty) != null)
            {
                // Row-reverse output, GCLK phase and duty, sub-frame count and refresh factor are
                // all taken from the freshly read chip configuration rather than fixed here.
                scanBdProp.IsReverseScanOutput = (scanBdProp.ChipPropey as ChipLS9004ExtendProperty).GetRowReverseFlagSelf();   //是否行反扫
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9004ExtendProperty).PositiveScan;  //GCLK正扫

                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9004ExtendProperty).NegetiveScan;    //GCLK负扫

                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9004ExtendProperty).SubFrameNum;			//子帧数

                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9004ExtendProperty).Factor;				//刷新周期内刷新次数

                // ShiftUnitNum must be set here before LogicalShiftUnitNum copies it further down;
                // otherwise the logical count would carry the old value.
                scanBdProp.ShiftUnitNum = (scanBdProp.ChipPropey as ChipLS9004ExtendProperty).ShiftLenth;

                // Every entry of SubFieldPart gets the same bit count, truncated to a byte.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)(scanBdProp.ChipPropey as ChipLS9004ExtendProperty).BitsNum;
                }
            }

            // Provisional point counts; the scan-type step replaces both with values derived from
            // module or chip channel counts.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            //隔行特殊模式下检测点开启标志
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Switch_Off;
            //逻辑数据组数
            scanBdProp.LogicalDataGroupNum = 16;
            // Only this drive type doubles the logical group count to 32; every other type stays
            // at 16.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType._4SCANCONSISTENT32RGB)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.ConstantCurrent;
            // Uses the scan type from param, not the Scan_1 just written to the module. For
            // example, a serial decode whose default blank time is 12 yields 25, and one of 40
            // yields 40.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);   //消影时间

            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 0x05;
            scanBdProp.ABCDRollOver = false;	  //ABCD滚动关闭
            scanBdProp.ScanSequenceAdjustEn = false;
            // Only the LS9739 decode type gets the line blank voltage and the start chip indices
            // for the first and second scan boards.
            if (Common.DecodeType.LS9739 == scanBdProp.StandardLedModuleProp.DecType)
            {
                scanBdProp.LineBlankVoltage = 0x002;
                scanBdProp.StartScan1 = 0x00f;	 //9739第一扫描板起始芯片
                scanBdProp.StartScan2 = 0x01f;	 //9739第二扫描板起始芯片
            }
            scanBdProp.GclkNumPerScan = 138;			  // GCKL
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;			  //消影时间+逐行扫描时间*行数

            //==============OE 参数========
            scanBdProp.LightTime = 25000; //09-3-25脉宽参数 A
            scanBdProp.DclkUnitCycle = 10;								  //单位脉冲周期 B
            scanBdProp.DclkHigh = 5; //DCLK_highlevel长度A，
            scanBdProp.GCLKRate = 10; //GCLK,A/B的值
            scanBdProp.DriverFucntion = 0;
            // Every entry of RowsCtrlByDataGroup ends up as 0x10, regardless of the array length.
            int rowsCtrlLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCtrlLen);
            for (int rowIndex = 0; rowIndex < rowsCtrlLen; rowIndex++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[rowIndex] = 0x10;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.IsEnableCalibration = false;

            scanBdProp.CoefSourceType = CoefficientSourceType.ManuallySet;
            // The 64-bit code is handed to CustomTransform.IntToABCDCode, which fills
            // ScanABCDCode; only the LS9735 decode type replaces it with a different constant.
            UInt64 pAbcd = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.LS9735)
            {
                pAbcd = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(pAbcd, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A fresh array of MaxValue.MAX_SCAN_NEW entries replaces any existing one, and each
            // slot holds its own index, giving an identity scan order.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int scanIndex = 0; scanIndex < MaxValue.MAX_SCAN_NEW; scanIndex++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[scanIndex] = (byte)scanIndex;
            }
            scanBdProp.RedGain = 0x3F;
            scanBdProp.GreenGain = 0x3F;
            scanBdProp.BlueGain = 0x3F;
            scanBdProp.VRedGain = 0x3F;

            scanBdProp.IsSymmetricalOutputMode = false;
            // If ColorMatrix holds a 4×4 matrix in row-major order, indices 0, 5, 10 and 15 are
            // exactly the diagonal, so they get 0x7FF and all other entries get 0, forming a
            // diagonal matrix.
            for (int colorMatrixIndex = 0; colorMatrixIndex < scanBdProp.ColorMatrix.Length; colorMatrixIndex++)
            {
                if (0 == colorMatrixIndex % 5)
                {
                    scanBdProp.ColorMatrix[colorMatrixIndex] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[colorMatrixIndex] = 0x0;
                }
            }
            ushort noCorrectionThreshold = 0x0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;
            ushort noCorrectionAttenuation = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 24; //低灰数据控制点
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.T8888;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Each swap entry maps a group to itself, matching GroupSwapEnable being false.
            for (int groupIndex = 0; groupIndex < scanBdProp.GroupSwapInfo.Length; groupIndex++)
            {
                scanBdProp.GroupSwapInfo[groupIndex] = (byte)groupIndex;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // Runs after ShiftUnitNum was copied from the chip's ShiftLenth, so both counts start
            // out equal.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            scanBdProp.MBI515xDhT = 0x8;
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle270;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Default;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.T1;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Low;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Normal;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            // ROScale is set on the chip object after its values were copied to the board, so it
            // stays on the chip property and is not mirrored into scanBdProp here.
            ChipLS9004ExtendProperty ChipProperty = scanBdProp.ChipPropey as ChipLS9004ExtendProperty;
            if (ChipProperty != null)
            {
                ChipProperty.ROScale = 12;
            }
            
            return true;
        }

        /// <summary>
        /// Each of these show-high handlers ignores param, writes 1 and returns true.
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
        /// Derives board geometry from the module grid and cascade direction, then sets the points
        /// per table and the shift length. For an internal module, pixels per module are divided by
        /// data groups times the scan-type value. For an external module, the chip's channel count
        /// is multiplied by the drivers per color. Always returns true.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //判断模组类型(内置/外挂)
            bool isNormalModule = param.IsNornalModule;
            ChipLS9004Info chipInfo = new ChipLS9004Info();
            //获取当前扫描类型
            int nCurrFloorValue = Convert.ToInt32(param.ScanType);
            int nChipChannelNum = chipInfo.ChannelNumPerChip;
            //驱动IC位数
            int nMBIChipDigit = param.DriverNumPerColor;

            //物理屏宽
            scanBdProp.Width = scanBdProp.ModuleCols
                                                        * scanBdProp.StandardLedModuleProp.ModulePixelCols;

            //物理屏高
            scanBdProp.Height = scanBdProp.ModuleRows
                                                        * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //点分布重设
            if ((ModuleCascadeDiretion.Right == scanBdProp.ModCascadeType)
                || (ModuleCascadeDiretion.Left == scanBdProp.ModCascadeType))
            {
                // With left or right cascade, module rows stack their data groups; with any other
                // direction, module columns do. Example: DataGroup 8 and 2 module rows under right
                // cascade give 16 physical groups.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup
                                                                                    * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup
                                                                                    * scanBdProp.ModuleCols;
            }

            //内置模组屏
            if (isNormalModule == true)
            {
                int nModulePixelCount = 0;
                int nScanCount = scanBdProp.StandardLedModuleProp.DataGroup * nCurrFloorValue;
                //内置情况下模组必为1*1
                nModulePixelCount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Integer division truncates. Example: a 64×32 module (2048 pixels) with DataGroup
                // 8 and a scan value of 16 gives 2048 / 128 = 16 points. A zero data group or scan
                // value makes this throw DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nModulePixelCount / nScanCount;
            }
            else
            {
                // Example: if the chip reports 16 channels and DriverNumPerColor is 4, the table
                // holds 64 points.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nChipChannelNum
                                                                                                    * nMBIChipDigit;
                if ((ScreenDriveType._4SCANCONSISTENT32RGB == scanBdProp.StandardLedModuleProp.ScreenDriveType)
                    && (0 != scanBdProp.StandardLedModuleProp.SerialColorNum))
                {
                    // Multiplication happens before division, so 16 channels × 4 drivers with
                    // SerialColorNum 3 gives 64 / 3 = 21 after truncation; the nonzero check
                    // avoids dividing by zero.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = nChipChannelNum
                                                                                                        * nMBIChipDigit
                                                                                                        / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            if ((ModuleCascadeDiretion.Right == scanBdProp.ModCascadeType)
                || (ModuleCascadeDiretion.Left == scanBdProp.ModCascadeType))
            {
                // The shift length spans the modules along the cascade: columns for left or right,
                // rows otherwise. Example: 16 points with 2 module columns under right cascade
                // give 32.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable
                                                                    * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable
                                                                    * scanBdProp.ModuleRows;
            }
            // The chained assignment makes PointNumberPerDriver, LogicalShiftUnitNum and
            // ShiftUnitNum all equal after this step.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            return true;
        }

        /// <summary>
        /// Finishes the scan-type step by applying the address extension and recomputing the
        /// serial-decode blank time. It resets the logical group count and refreshes gamma and the
        /// scan number on the chip property. Always returns true, even when no LS9004 chip property
        /// is present.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isSmartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;
            int nChipAddrExtend = param.AddrExtend;             //地址扩展类型
            // The parameter is cast to byte, keeping only its low eight bits.
            scanBdProp.AddrExtend = (byte)nChipAddrExtend;

            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
            //联动修改串行数据的起始点
            if (CustomTransform.IsSerialDecode(decType))
            {
                // Unlike GetDefaultBlinkTime, this path applies no minimum of 25, and it uses the
                // module's current scan type and repeat count rather than values from param.
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            // Reset to 16 for every drive type here, including the one that received 32 during the
            // default fill.
            scanBdProp.LogicalDataGroupNum = 16;

            if (scanBdProp.ChipPropey != null && (scanBdProp.ChipPropey as ChipLS9004ExtendProperty) != null)
            {
                ChipLS9004ExtendProperty ChipProperty = scanBdProp.ChipPropey as ChipLS9004ExtendProperty;
                // Default gamma parameters are recomputed first, and then their start and length
                // values are pushed back into the chip object. After that, the board's current
                // scan type is written as the scan number.
                ChipProperty.GetDefaultGammaParaSelf();
                ChipProperty.UpdateGammaStartValue(ChipProperty.GammaStartValue);
                ChipProperty.UpdateGammaLengthValue(ChipProperty.GammaShift);
                ChipProperty.UpdateScanNum((int)scanType);
            }
            return true;
        }

        /// <summary>
        /// Pushes the current scan type and shift length into the chip property and derives
        /// compensation and clock phase from its defaults. It fixes the refresh limits, re-runs the
        /// update and initialization, and then copies phase, duty, sub-frames, refresh factor and
        /// bit count back into the board. Returns false when ChipPropey is not an LS9004 property;
        /// the OE polarity and logical group count are still updated before that.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.PositivePolarity;
            // The logical group count is recomputed from the board by
            // CustomTransform.RealDataGroupToLogical, replacing the fixed 16 set in the earlier
            // steps.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey != null && (scanBdProp.ChipPropey as ChipLS9004ExtendProperty) != null)
            {
                ChipLS9004ExtendProperty ChipProperty = scanBdProp.ChipPropey as ChipLS9004ExtendProperty;
                ChipProperty.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                ChipProperty.ShiftLenth = scanBdProp.ShiftUnitNum;
                ChipProperty.UpdateShiftLength(scanBdProp.ShiftUnitNum);
                ChipProperty.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);
                // The default compensation is computed once and both stored on the property and
                // applied through UpdateConpensate, so the two stay equal.
                double DeltaK9929Value = ChipProperty.GetDefaultDeltaK9929Self();
                ChipProperty.CompensateValue = DeltaK9929Value;
                ChipProperty.UpdateConpensate(DeltaK9929Value);
                // Refresh bounds are fixed for this chip, with a maximum of 420 and a start of 60,
                // and are not taken from param.
                ChipProperty.MaxRefreshRate = 420;
                ChipProperty.HighNumber = 4;
                ChipProperty.StarRefreshRate = 60;
                ChipProperty.UpdateShiftClock(ChipProperty.ShiftClock);
                int phase = ChipProperty.GetDefaultPhase9929Self();
                ChipProperty.ClockPhase = phase;
                ChipProperty.GetDefaultGammaParaSelf();
                // The read-back below comes after UpdateParamaters and Initailize, so scanBdProp
                // receives whatever values those calls leave on the chip property.
                ChipProperty.UpdateParamaters(true);
                ChipProperty.Initailize(false);
                scanBdProp.GCLKPhase = (byte)ChipProperty.PositiveScan;  //GCLK正扫

                scanBdProp.GCLKDuty = (byte)ChipProperty.NegetiveScan;    //GCLK负扫

                scanBdProp.SubFields = ChipProperty.SubFrameNum;			//子帧数

                scanBdProp.RefNumPerVs = ChipProperty.Factor;				//刷新周期内刷新次数

                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)ChipProperty.BitsNum;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies TotalPointInTable straight from param without recomputing it, and always returns
        /// true.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipLS9004Info chipInfo = new ChipLS9004Info();
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// Similar to the default-parameter handler, but the chip's scan type is set to the integer
        /// 1 rather than the board's scan type. Defaults for gamma, compensation and IC count are
        /// reloaded, and Initailize is called with true. Returns false, after updating OE polarity
        /// and the logical group count, when no LS9004 chip property is present.
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.PositivePolarity;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey != null && (scanBdProp.ChipPropey as ChipLS9004ExtendProperty) != null)
            {
                ChipLS9004ExtendProperty ChipProperty = scanBdProp.ChipPropey as ChipLS9004ExtendProperty;
                ChipProperty.ScanType = 1;
                ChipProperty.ShiftLenth = scanBdProp.ShiftUnitNum;
                ChipProperty.GetDefaultGammaParaSelf();
                ChipProperty.GetDefaultDeltaK9929Self();
                ChipProperty.GetDefaultConpensate();
                ChipProperty.GetDefaultICNum();
                ChipProperty.UpdateParamaters(true);
                ChipProperty.Initailize(true);
                scanBdProp.GCLKPhase = (byte)ChipProperty.PositiveScan;  //GCLK正扫

                scanBdProp.GCLKDuty = (byte)ChipProperty.NegetiveScan;    //GCLK负扫

                scanBdProp.SubFields = ChipProperty.SubFrameNum;			//子帧数

                scanBdProp.RefNumPerVs = ChipProperty.Factor;				//刷新周期内刷新次数

                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)ChipProperty.BitsNum;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取内置项目进入行浓缩模式的信息
        /// </summary>
        /// <param name="scanParamList">进入行浓缩模式的信息</param>
        /// <returns>是否将进入芯片内置模式看成了行浓缩模式</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Callers always get a null list and false from this chip.
            scanParamList = null;
            return false;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns 25 for non-serial decode types; for serial decode it takes the CustomTransform
        /// default for the scan type and repeat count, but never less than 25.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int nVal = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                nVal = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                nVal = Math.Max(nVal, 25);
            }
            return nVal;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 获取芯片专有属性
        /// </summary>
        /// <returns>芯片属性基类</returns>

        public override ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            ChipLS9004ExtendProperty chipProp = new ChipLS9004ExtendProperty();
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            int nIp = param.ChipIP;
            //驱动芯片类型
            chipProp._chipMemberIndex = scanBdProp.StandardLedModuleProp.DriverTypePro;

            //读取配置文件
            chipProp.ReadParamaters(true, decType, nIp);
            chipProp.Initailize(true);

            // Uses the board's PhysicalDataGroupNum as it stands when this is called, so the value
            // the caller set beforehand determines the port phase.
            chipProp.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            chipProp.Update9739Mode(decType);
            // The chip starts at Scan_1 and a gamma of 2.8 before its gamma parameters are
            // derived; later step handlers replace the scan type.
            chipProp.ScanType = (int)ScanType.Scan_1;
            chipProp.GammaValue = 2.8f;
            chipProp.GetGammaParam();
            chipProp.GetDefaultPhase9929Self();
            chipProp.GetBrightBFSelf();
            chipProp.GetICNumPerLine();
            chipProp.GetShiftLen6619Self();
            chipProp.Get16To16VersionSelf();
            // The new-PCB flag from param is applied last, just before UpdateParamaters(false)
            // recomputes the property.
            chipProp.SetNewPcbVersion(param.IsNewPcbVersion);
            chipProp.UpdateParamaters(false);
            //返回属性基类
            return chipProp;
        }
        #endregion
    }
}
