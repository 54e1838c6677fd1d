/*
 * Supplies the auto-set behaviour for one driver chip: a fixed order of setup steps, default
 * scan-board values, the display height for each step, and the sizes recomputed once a scan type
 * and module layout are chosen. Every fill or set method takes a ScanBoardProperty by ref and
 * changes the caller's object in place. FillScanBdPropDefaultContent replaces the chip extension
 * property with a fresh register-default object, and the later steps read scan settings back from
 * that object. SetAutoStepPointDistributeScanBoardDefaultParam depends on the capability object in
 * param.ChipInfo.ScanBdCap to compute pixel capacity and light time before the OE table file is
 * written.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Overrides of ChipAutoSetFactoryBase; the class keeps no state, so every result depends only
    /// on the arguments passed in.
    /// </summary>
    public class ChipRT5977AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// A fixed minimum OE value of 22 is reported, whatever the board settings are.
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
            // A new ChipType is built on each read, with the same arguments that the config-data
            // and special-IC classes use, so all three identify the same chip.
            get { return new ChipType(359, false); }
        }

        public ChipRT5977AutoSetProperty()
            : base()
        { }

        /// <summary>
        /// Maps the current step to the next one: None and LightTwiceRefTimesPerVs both lead to
        /// FreezeRefreshTimes, then ScanType, ShiftClock, GCLKSwitchDuringRefresh,
        /// MinimumBlankTimeBetweenGcLK and finally OEMemoryArea; the method returns true in every
        /// case.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Default for any step the switch does not list, including OEMemoryArea itself, so
            // asking for the step after OEMemoryArea gives OEMemoryArea again.
            nextStep = AutoSetStepType.AutoSetStepOEMemoryArea;
            switch (curStep)
            {
                case AutoSetStepType.AutoSetStepNone:
                    nextStep = AutoSetStepType.AutoSetStepFreezeRefreshTimes;
                    break;
                case AutoSetStepType.AutoSetStepLightTwiceRefTimesPerVs:
                    nextStep = AutoSetStepType.AutoSetStepFreezeRefreshTimes;
                    break;
                case AutoSetStepType.AutoSetStepFreezeRefreshTimes:
                    nextStep = AutoSetStepType.AutoSetStepScanType;
                    break;
                case AutoSetStepType.AutoSetStepScanType:
                    nextStep = AutoSetStepType.AutoSetStepShiftClock;
                    break;
                case AutoSetStepType.AutoSetStepShiftClock:
                    nextStep = AutoSetStepType.AutoSetStepGCLKSwitchDuringRefresh;
                    break;
                case AutoSetStepType.AutoSetStepGCLKSwitchDuringRefresh:
                    nextStep = AutoSetStepType.AutoSetStepMinimumBlankTimeBetweenGcLK;
                    break;
                case AutoSetStepType.AutoSetStepMinimumBlankTimeBetweenGcLK:
                    nextStep = AutoSetStepType.AutoSetStepOEMemoryArea;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 设置智能模式
        /// </summary>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return isChecked ? SmartSetRunMode.SmartSetRunOpen : SmartSetRunMode.SmartSetRunOff;
        }

        /// <summary>
        /// 设置ScanBoardProperty为默认参数
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            base.FillScanBdPropBase(param, ref scanBdProp);

            DecodeType decodeType = param.DecodeType;
            ScanType scanType = param.ScanType;
            byte enterRepeatTimes = param.EnterRepeatTimes;

            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.IsLightFrom1stGray = true;

            scanBdProp.StandardLedModuleProp.LineBias = 0;
            ScreenDriveType screenDriverType = param.ScrDriveType;

            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType16S;
            scanBdProp.RealPhysicalGroupNum = 10;
            scanBdProp.PhysicalDataGroupNum = 10;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 256;
            scanBdProp.PointNumberPerDriver = 256;

            // The choice reads the drive type already stored on the property, not
            // param.ScrDriveType: Normal gives 16 logical groups and any other type gives 32, and
            // RealPhysicalGroupNum then copies that value in place of the 10 set above.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Normal)
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 32;

            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.StandardGray;
            scanBdProp.RefNumPerVs = 64;
            scanBdProp.BlankUnitNumPerScan = 7;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.CtrlEndPoint = 6;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 38;
            scanBdProp.LightTimeRatio = 100;

            // This branch uses param.ScrDriveType; the HD_A values 864 and 909 are exactly three
            // times the 288 and 303 used otherwise.
            if (screenDriverType == ScreenDriveType.HD_A)
            {
                scanBdProp.ShiftUnitNum = 864;
                scanBdProp.TotalUnitNum = 909;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 288;
                scanBdProp.TotalUnitNum = 303;
            }

            scanBdProp.LogicalShiftUnitNum = 288;

            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 3;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 39;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 8;
            scanBdProp.SubFields = 14;

            scanBdProp.DriverFucntion = 3;

            // Every SubFieldPart entry is zeroed before the first is set to 16, so no entries from
            // an earlier configuration survive.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 48;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LogicalShiftUnitNum = 320;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.No;

            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            scanBdProp.BadPointEn = 4; //0x04即5977解码ram的备份行数               
            scanBdProp.RegGroupCnt = 94;
            scanBdProp.DataHighLow = true;
            scanBdProp.BadPointNum = 4;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.DrivedDclkModeContinuation = 0; //不显示在界面上，默认为关闭
            scanBdProp.DrivedDclkMode = 0; //不显示在界面上，默认为关闭

            ChipRT5977RGBVExtendProperty RT5977Properties = scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty;
            if (RT5977Properties != null)
            {
                RT5977Properties.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }                                 

            // A new extension object holding register defaults replaces whatever was attached; the
            // calculator later reads GclkTemp and the open-time registers from this object.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // The default gains are applied only when the new extension object implements
            // ICurrentGainChip; otherwise the gains set by the base fill stay as they are.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int redGain = 0;
                int grenGain = 0;
                float blueGain = 0;
             
                ICurrentGainChip propery = scanBdProp.ChipPropey as ICurrentGainChip;
                propery.GetDefaultGain(out redGain, out grenGain, out blueGain);
                scanBdProp.RedGain = grenGain;
                scanBdProp.GreenGain = grenGain;
                scanBdProp.BlueGain = grenGain;
                scanBdProp.VRedGain = grenGain;
            }

            return true;
        }

        /// <summary>
        /// The display height for this step and the two after it is fixed at 128, and the scan-type
        /// step below uses 1; none of the values read from param change the result.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode; ;
            ScreenDriveType driverType = param.ScrDriveType;

            showHigh = 128;

            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType driverType = param.ScrDriveType;

            showHigh = 128;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType driverType = param.ScrDriveType;

            showHigh = 128;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartMode = param.SmartSetRunMode;
            ScreenDriveType driverType = param.ScrDriveType;

            showHigh = 1;
            return true;
        }

        /// <summary>
        /// A scan type is accepted when its numeric value is defined in the ScanType enum and lies
        /// between 1 and 0x80; the list is rebuilt on every call.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            List<ScanType> listScanType = GetSupportScanType();
            if (listScanType.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recomputes the sizes in order: board width and height, physical data groups, points per
        /// table, shift units and finally logical data groups. Later values depend on earlier ones,
        /// so the order must be kept.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;

            ChipRT5977Info RT5977Info = new ChipRT5977Info();

            // The scan count is the enum's underlying integer value.
            int scanCount = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = RT5977Info.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;


            // In horizontal cascade the data groups stack once per module row; in any other
            // cascade they stack once per module column.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LINE_HORIZONTAL_INC_DIR
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LINE_HORIZONTAL_DEC_DIR)//水平级联
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else  //传统级联
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // Points per table for a normal module are module pixels divided by data groups times
            // scan count, using integer division. For example, a 64×32 module with 2 data groups
            // and a scan count of 16 gives 2048 / 32 = 64. A zero DataGroup or scan count would
            // throw DivideByZeroException here.
            if (isNormalModule)
            {
                int scrChannelsNum = 0;
                int chipsNumPerDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanCount;
                scrChannelsNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = scrChannelsNum / chipsNumPerDataGroup;
            }
            else
            {
                // For other modules the value is channels per chip times drivers per colour. For
                // HD_A it is further divided by SerialColorNum, and the non-zero check prevents a
                // division by zero.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.HD_A
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor
                                                                        / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // The shift units multiply along the opposite axis from the data groups: module
            // columns in horizontal cascade and module rows otherwise. For example, 64 points
            // times 4 module columns gives 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LINE_HORIZONTAL_INC_DIR
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LINE_HORIZONTAL_DEC_DIR)//水平级联
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // For HD_A the per-colour count is kept in PointNumberPerDriver and
            // LogicalShiftUnitNum before ShiftUnitNum is multiplied by SerialColorNum, so 256
            // points with 3 serial colours becomes 768.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.HD_A)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // This runs last so that the conversion sees the PhysicalDataGroupNum and ShiftUnitNum
            // just computed.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte smartMode = (byte)param.SmartSetMode;

            byte addrExtend = param.AddrExtend;
            // The address extension chosen in the dialog is copied onto the board property; the
            // method always returns true.
            scanBdProp.AddrExtend = addrExtend;


            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }

        /// <summary>
        /// For an ICN2038S driver, the method returns false before changing any field unless the
        /// scan type is 4S, 8S, 12S or 16S.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ScreenDriveType screenType = scanBdProp.StandardLedModuleProp.ScreenDriveType;
            if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.ICN2038S)
            {
                if (scanBdProp.StandardLedModuleProp.ScanType != ScanType.ScanType4S
                    && scanBdProp.StandardLedModuleProp.ScanType != ScanType.ScanType8S
                    && scanBdProp.StandardLedModuleProp.ScanType != ScanType.ScanType16S
                    && scanBdProp.StandardLedModuleProp.ScanType != ScanType.ScanType12S)
                {
                    return false;
                }

                if (scanBdProp.StandardLedModuleProp.ScanType == ScanType.ScanType12S)
                {
                    screenType = ScreenDriveType.HD_B;
                }
            }

            bool isOpenMinOE = param.ChipInfo.SupportMinOe;
            float fieldRate = param.FieldRate;

            // The grey settings must be fixed before the capability update, because that update
            // reads GrayDepth and SubFields from the property.
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.StandardGray;
            scanBdProp.GrayRealize = GrayRealizeType.Hardware;
            //根据增益参数更新像素点最大个数;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int maxLoadedPixels = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int currentPixels = scanBdProp.ShiftUnitNum;
            // When the computed capacity cannot hold the current shift units, refresh is reduced
            // to one per frame and the capability is recomputed at 60 Hz to get a corrected
            // maximum.
            if (maxLoadedPixels <= currentPixels)
            {
                scanBdProp.RefNumPerVs = 1;//刷新到一帧显示             
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);//修正最大点数
            }

            // The scan type is written into the chip extension as a byte so that it matches the
            // module property.
            if (scanBdProp.ChipPropey is ChipRT5977RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            List<byte> subFieldPartList = null;


            //计算软件矫正表
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
                                                  scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldPartList);

            // The light time per subfield is read from the capability as it stands after the last
            // UpdateParameters call.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // The OE table file is written while SubFields still holds its original count, because
            // the lines below reduce it to one.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                                            scanBdProp.SubFields);
            // After the table is written, the property takes the computed capacity and light time
            // and collapses to a single subfield whose first part is 16.
            scanBdProp.TotalUnitNum = maxLoadedPixels;
            scanBdProp.LightTime = lightTimePerSubField;
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count from the dialog parameters is passed through unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// Tries every integer from 1 to 128 and keeps those defined in ScanType; Enum.Parse on the
        /// number string gives the same value as a direct cast.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> allInts = new List<int>();
            for (int i = 1; i <= 0x80; i++)
            {
                allInts.Add(i);
            }

            List<ScanType> scanTypes = new List<ScanType>();
            foreach (int item in allInts)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    scanTypes.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }

            return scanTypes;
        }

        /// <summary>
        /// Each call returns a new object with register defaults and advanced mode switched on, so
        /// boards never share one extension instance.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipRT5977RGBVExtendProperty property = new ChipRT5977RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();
            property.IsAdvancedMode = true;
            return property;
        }
    }
}
