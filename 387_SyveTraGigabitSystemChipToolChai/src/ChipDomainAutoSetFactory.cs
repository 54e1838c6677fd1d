/*
 * Fills a scan-board property object with defaults for one chip family, refines it from the module
 * layout in later auto-set steps, and mirrors selected values into chip registers. All register
 * writes go through AutoSetChipProperty, which FillScanBdPropDefaultContent replaces with a fresh
 * object from MLCore. That method must therefore run before the other register-writing steps, or
 * SetRegValue dereferences a null property. Init must run before anything reads FixScanType.
 * FixScanType sets the default scan type, the supported scan-type range and the RGB and data-group
 * display heights. GetLastStep and GetNextStep chain FILE1 through POINT_DISTRIBUTE1..6 in order.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// Chip-specific auto-set factory that keeps two pieces of state across calls: FixScanType,
    /// loaded by Init, and AutoSetChipProperty, recreated by FillScanBdPropDefaultContent.
    /// </summary>
    public class ChipDomainAutoSetFactory : ChipAutoSetFactoryBase
    {
        #region Ml专用
        //单任务芯片的实际完成值
        public ScanType FixScanType { get; private set; }
        //初始修复默认值
        public void Init()
        {
            // Enum.Parse accepts either an enum name or a numeric string here; any other text
            // throws. Before this runs, FixScanType holds the enum's zero value.
            FixScanType = (ScanType)Enum.Parse(typeof(ScanType), MLCore.GetChipPropertyValue("infos_base/FixScanType").ToString());
        }
        #endregion

        #region 设置点分界1的信息     
        //设置最后一次试的屏参通过, 任务设置,填充修复必须控件
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Forces a 12-bit GRY/BRT setup with 138 GCLKs per scan and 8 subfields. It then asks
            // the chip capability object how many units fit per subfield and stores that count as
            // TotalUnitNum.
            float fieldRate = param.FieldRate;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.GRY;
            scanBdProp.GrayRealize = GrayRealizeType.BRT;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;
            IScanBoardNewCapability newCpb = MLCore.GetChipDomainCapability();
            newCpb.UpdateParameters(scanBdProp, fieldRate);
            int newShiftUnitNum = newCpb.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When the computed unit count does not exceed the current shift units, fall back to
            // 30 refreshes per frame at 60 and recompute. newShiftUnitNum is then read again, so
            // TotalUnitNum gets the recomputed value.
            if (newShiftUnitNum <= shiftUnitNum)//如果计算不够的话，就修复满
            {
                scanBdProp.RefNumPerVs = 30;
                newCpb.UpdateParameters(scanBdProp, 60);
                newShiftUnitNum = newCpb.TotalUnitNumPerSubField;
            }
            // Register 0x02 holds the scan type minus one, so a scan type whose numeric value is
            // 16 is written as 15.
            SetRegValue(0x02, (byte)(scanBdProp.StandardLedModuleProp.ScanType - 1), 5, 0);

            // Both registers receive the same fixed value.
            SetRegValue(0x07, 0x20, 7, 0);
            SetRegValue(0x08, 0x20, 7, 0);
            // Runs after the fallback, so when RefNumPerVs was forced to 30 the register receives
            // 29.
            SetRegValue(0x03, (byte)(scanBdProp.RefNumPerVs - 1), 6, 0);
            
            // Each of the three register-writing methods raises these two flags on the shared
            // property object.
            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr02 = true;
            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr1B = true;
            
            Console.WriteLine((byte)(scanBdProp.StandardLedModuleProp.ScanType - 1));//ML强制扫描

            // The board property keeps a reference to the shared object, so later SetRegValue
            // calls are also seen through scanBdProp.ChipPropey.
            scanBdProp.ChipPropey = AutoSetChipProperty;
            // Either the first computed count or, after the fallback, the recomputed one.
            scanBdProp.TotalUnitNum = newShiftUnitNum;
            // Matches the value FillScanBdPropDefaultContent puts in the first slot.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        #endregion

        #region 设置扫描板
        //设置点分界1之后的正确屏体参数设置,根据标准模组信息固定行 a ,设置扫描板信息 灌装数据                               
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Replaces the placeholder width, height, data-group and shift values set by
            // FillScanBdPropDefaultContent with values derived from the module size and module
            // counts.
            bool IsCommonModule = param.IsNornalModule;
            
            int m_totalScan = Convert.ToInt32(param.ScanType);
            // Channels per chip come from the chip's base info, not from param.
            int m_channel = MLCore.GetChipPropertyValue("infos_base/ChannelNumPerChip");
            int m_driverNumPerColor = param.DriverNumPerColor;
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Column cascades multiply data groups by module rows, and the other cascades multiply
            // them by module columns. For example, DataGroup 2 with 4 module rows gives 8.
            if( (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModCascade_ColumnFrist) ||
                (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModCascade_ColumnComp) )
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (IsCommonModule)
            {
                int totalPixelNumInGroup = 0;
                // For a common module, points per table are the module's pixels divided by data
                // groups times scan. For example, a 64×32 module with DataGroup 2 and scan 16
                // gives 2048 / 32 = 64. Integer division truncates, and a zero data group or scan
                // throws.
                int physicalDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * m_totalScan;
                totalPixelNumInGroup =  scanBdProp.StandardLedModuleProp.ModulePixelCols *
                                        scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPixelNumInGroup / physicalDataGroup;
            }
            else
            {
                // For other modules, points per table are channels times drivers per colour. For
                // example, 16 × 8 = 128. In STATE_9 mode with a nonzero colour count this is
                // divided by that count, so 128 / 3 = 42.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = m_channel * m_driverNumPerColor;
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.STATE_9)
                    && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (m_channel * m_driverNumPerColor)
                                                                            / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            // The axis is the opposite of the data-group step above: column cascades multiply by
            // module columns here.
            if( (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModCascade_ColumnFrist) ||
            (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ModCascade_ColumnComp) )
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            //扫描IC穿串时，设置串转并的芯片的整数据 串字节里面的展开
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.STATE_9)
            {
                // In STATE_9 mode LogicalShiftUnitNum keeps the per-colour count, and ShiftUnitNum
                // is scaled by the colour count. For example, 168 becomes 504 with 3 colours.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // PointNumberPerDriver always ends equal to the final ShiftUnitNum, which is the
            // scaled value in STATE_9 mode.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Runs after PhysicalDataGroupNum and the shift counts are final, so it receives the
            // updated property.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            
            // The scan type from param replaces the FixScanType default, and register 0x02 is
            // rewritten to match.
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
          
            SetRegValue(0x02, (byte)(scanBdProp.StandardLedModuleProp.ScanType - 1), 5, 0);

            Console.WriteLine((byte)(scanBdProp.StandardLedModuleProp.ScanType - 1));//ML强制扫描
            
            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr02 = true;
            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr1B = true;
            scanBdProp.ChipPropey = AutoSetChipProperty;
            return true;
        }      
        //修复扫描板参数默认信息
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 参数
            //新增参数
            byte serialColorNum = param.SerialColorNum;
            // Copies the wizard inputs into locals. Only some of them are used below; others are
            // read straight from param.
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;
            #endregion
            #region 默认参数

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

            // Most values below are fixed defaults. Width, Height, PhysicalDataGroupNum,
            // TotalPointInTable, ShiftUnitNum and LogicalDataGroupNum are later recomputed by
            // FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DataDirectionType_LFhost;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Reads FixScanType, so Init must have run first.
            scanBdProp.StandardLedModuleProp.ScanType = FixScanType;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Normal;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            // Only SERIAL_STANDARD_A changes these three fields; other decode types keep whatever
            // values the property already held.
            if(scanBdProp.StandardLedModuleProp.DecType == DecodeType.SERIAL_STANDARD_A) 
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            #region 
            uint s = 0x76543210;
            // The fixed word is handed to the helper, which fills DataGroupSequence in place.
            CustomTransform.IntToDataGroupSequence(s, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 0x10;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            if (scrDriveType == ScreenDriveType.STATE_9)
            {
                scanBdProp.LogicalDataGroupNum = 0x20;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 0x10;
            }
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.GRY;
            scanBdProp.RefNumPerVs = 32;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;                        
            scanBdProp.GclkNumPerScan = 0x8a;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 0x80;
            scanBdProp.TotalUnitNum = 0x178;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;


            scanBdProp.DriverFucntion = 35;
            // The whole SubFieldPart array is zeroed, so only the first entry is nonzero
            // afterwards.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            // Every entry of RowsCtrlByDataGroup ends as 16.
            for (int index=0; index < length; index++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[index] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 0x93;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.READ_FROM_BOX;
            //默认ABDE
            ulong abde = 0xFEDCBA9876543210;
            // Only SERIAL_STANDARD replaces the default code word; every other decode type gets
            // the first value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SERIAL_STANDARD)
            {
                abde = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(abde, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            //默认123
            byte rgb = 0xE4;
            CustomTransform.ByteToRGBCode(rgb, ref scanBdProp.StandardLedModuleProp.RGBCode);
            //默认扫描顺序调整不启用，顺序1234
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            scanBdProp.ScanSequenceAdjustEn = false;
            //修正系数
            scanBdProp.RedGain = 255;
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;
            scanBdProp.IsSymmetricalOutputMode = false;
            for (int i=0; i<scanBdProp.ColorMatrix.Length; i++)
            {
                // Indices 0, 5, 10, 15 and so on get 0x7FF, and every other entry is cleared.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            ushort HelpValue1 = 0x00;
            scanBdProp.RedNoCorrectionThreshold = HelpValue1;
            scanBdProp.GreenNoCorrectionThreshold = HelpValue1;
            scanBdProp.BlueNoCorrectionThreshold = HelpValue1;
            scanBdProp.VirRedNoCorrectionThreshold = HelpValue1;
            ushort HelpValue2 = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = HelpValue2;
            scanBdProp.GreenNoCorrectionAttenuation = HelpValue2;
            scanBdProp.BlueNoCorrectionAttenuation = HelpValue2;
            scanBdProp.VirRedNoCorrectionAttenuation = HelpValue2;
            scanBdProp.CtrlEndPoint = 0x14;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayQueryModeNormal;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Fills GroupSwapInfo with its own indices, so no group is swapped.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            #endregion

            #region 穿串参数
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            //9D模式，是串转并数，512特殊处理
            if (scrDriveType == ScreenDriveType.STATE_9)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            #endregion

            #region 1024扩展 5A芯片扩展
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            #endregion

            #region IR，相关参数
            scanBdProp.CabinetRotateAngle = RotateAngle.NOROTATE;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            #endregion
            #region 5A芯片配置时间（恒流芯片相关参数）

            scanBdProp.OperatingMode = ChipOperatingMode.OperatingMode;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ChipCfgCurrentRisingTimeNormal;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.ChipCfgCurrentRangeNormal;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DriverCurrentSpeedTypeMiddle;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DriverCurrentSpeedTypeMiddle;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DriverCurrentSpeedTypeMiddle;

            #endregion

            //扫描子场低灰增强补偿设置
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            //低灰次场补偿
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 8;
            scanBdProp.GclkFreqN = 1;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.RegGroupCnt = 0x2F;
            

            scanBdProp.BadPointEn = 0x4;
            #endregion

            #region ML芯片的原生类型
            // Discards the previous property object and any register values written through it. If
            // the returned object is not a ChipDomainChipProperty, the `as` cast yields null and
            // the SetRegValue calls below throw.
            AutoSetChipProperty = MLCore.GetNewChipDomainProperty() as ChipDomainChipProperty;
            #endregion

            #region ML修复成0的寄存器也设置掉，防止连接的时候跑到2行 
            // Register 0x02 gets FixScanType minus one, because ScanType was set from FixScanType
            // above.
            SetRegValue(0x02, (byte)(scanBdProp.StandardLedModuleProp.ScanType - 1), 5, 0);

            // With the defaults set above, registers 0x05, 0x04 and 0x06 receive 7, 8 and 1.
            SetRegValue(0x05, scanBdProp.GclkFreqP, 4, 0);
            SetRegValue(0x04, scanBdProp.GclkFreqM, 4, 0);
            // A GclkFreqN of 4 is written as 3; any other value is written unchanged.
            SetRegValue(0x06, (byte)((scanBdProp.GclkFreqN == 4) ? 3 : scanBdProp.GclkFreqN), 1, 0);

            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr02 = true;
            AutoSetChipProperty.IsAutoSetStep1ChipDomainObjAddr1B = true;
            #endregion

            #region  ML芯片的特征性参数


            scanBdProp.ChipPropey = AutoSetChipProperty;
            #endregion

            #endregion
            return true;
        }
        #region 临时所需数据
        /// <summary>
        /// Shared register state for all steps; null until FillScanBdPropDefaultContent assigns it.
        /// </summary>
        public ChipDomainChipProperty AutoSetChipProperty { get; private set; }
        #endregion
        #region 更改寄存器的值
        /// <summary>
        /// Computes the new value from the red array's current entry. It passes the value and the
        /// two bounds to UShortOperation.SetBitsValue, then stores the same result in the blue,
        /// green and red arrays, so G and B always end up matching R at that index.
        /// </summary>
        private void SetRegValue(int index, byte value, byte maxvalue, byte minvalue)
        {
            AutoSetChipProperty.TempRegArrB[index] = AutoSetChipProperty.TempRegArrG[index] = AutoSetChipProperty.TempRegArrR[index] = UShortOperation.SetBitsValue(AutoSetChipProperty.TempRegArrR[index], maxvalue, minvalue, value);
        }

        #endregion

        #region 设置点分界的表点  后期经过算法修正过的完成表点信息
        /// <summary>
        /// Makes no change and reports success.
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return true;
        }
        //check whether the scan type is supported
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type is supported only if its numeric value is between 1 and FixScanType and
            // defined in the enum. If Init has not run, the list is empty and this returns false.
            ScanType su = param.ScanType;
            List<ScanType> list = GetSupportScanType();
            return list.Contains(su);
        }
        //set point distribute scan type
        public override bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType)
        {
            return true;
        }
        //设置任务RGB界面的显示信息
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Shows the numeric value of FixScanType.
            showHigh = (int)FixScanType;
            return true;
        }
        //设置任务第几组data group界面的显示信息
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (int)FixScanType;
            return true;
        }

        //设置任务第几组data group界面的显示信息
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (int)FixScanType;
            return true;
        }

        //设置任务扫描方式界面的显示信息
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Always 1.
            showHigh = (5 - 4);
            return true;
        }

        //获取空白数默认值
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Starts at 25. For serial decode types it uses the helper's blank time, but never
            // less than 25. For example, 10 becomes 25 and 40 stays 40.
            int defaultBlinkTimes = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlinkTimes = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlinkTimes = Math.Max(defaultBlinkTimes, 25);
            }
            return defaultBlinkTimes;
        }
        //获取该IC支持的扫描方式
        private List<ScanType> GetSupportScanType()
        {
            // Values 1..FixScanType are filtered through Enum.IsDefined, so gaps in the enum are
            // skipped. Parsing the numeric string gives the same member as a direct cast.
            List<int> scanList = new List<int>();
            for (int i = 1; i <= (int)FixScanType; i++)
            {
                scanList.Add(i);

            }

            List<ScanType> result = new List<ScanType>();
            foreach (int scanValue in scanList)
            {
                if (Enum.IsDefined(typeof(ScanType), scanValue))
                {
                    result.Add((ScanType)Enum.Parse(typeof(ScanType), scanValue.ToString()));
                }
            }

            return result;
        }

        #endregion
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed minimum OE value for this chip.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        #region  Start Mode

        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)//废弃
        {
            return SmartSetRunMode.SupportSetInFaceFile;
        }

        //获得上一级自动设置步骤
		public override bool GetLastStep(AutoSetStepType curStep, out AutoSetStepType lastStep)
		{
			// Walks one step back along FILE1, POINT_DISTRIBUTE1..6. For example,
			// POINT_DISTRIBUTE3 gives POINT_DISTRIBUTE2. FILE1 and any unlisted step give
			// AutoSteptIndex, and the method returns true either way.
			lastStep = AutoSetStepType.AutoSteptIndex;
			switch (curStep)
			{
				case AutoSetStepType.POINT_DISTRIBUTE1:
					lastStep = AutoSetStepType.FILE1;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE2:
					lastStep = AutoSetStepType.POINT_DISTRIBUTE1;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE3:
					lastStep = AutoSetStepType.POINT_DISTRIBUTE2;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE4:
					lastStep = AutoSetStepType.POINT_DISTRIBUTE3;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE5:
					lastStep = AutoSetStepType.POINT_DISTRIBUTE4;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE6:
					lastStep = AutoSetStepType.POINT_DISTRIBUTE5;
					break;
			}
			return true;
		}

        //获得下一级自动设置步骤
		public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
		{
			// Walks one step forward along the same chain. POINT_DISTRIBUTE6 and any unlisted step
			// give AutoSteptIndex, and the method always returns true.
			nextStep = AutoSetStepType.AutoSteptIndex;
			switch (curStep)
			{
				case AutoSetStepType.FILE1:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE1;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE1:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE2;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE2:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE3;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE3:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE4;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE4:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE5;
					break;
				case AutoSetStepType.POINT_DISTRIBUTE5:
					nextStep = AutoSetStepType.POINT_DISTRIBUTE6;
					break;
			}
			return true;
		}
        //设置里层在分界第二次试的时候的表点修正           
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Takes the table point count from param unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }


        /// <summary>
        /// Always returns a list with exactly one command: address 0x200/0x104, a one-byte zero
        /// payload and a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress regPara1 = new RegisterAddress
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };
            //特殊包设置
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = regPara1,
                DelayTimeMilllSecond = 0x3E8,//设置延时--->先硬设置为1000毫秒
                ScanParamDataBytes = new Byte[1]//寄存器设置为0
            });//触发设置
            return true;
        }

        /// <summary>
        /// Copies AddrExtend from param. For serial decode types it recomputes the blank units from
        /// the final scan type and repeat count, and here the helper's result is used without the
        /// 25 minimum applied in GetDefaultBlinkTime.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.AddrExtend = param.AddrExtend;
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }
        #endregion

    }
}
