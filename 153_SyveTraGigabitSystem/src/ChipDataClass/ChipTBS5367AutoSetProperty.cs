/*
 * Drives the auto-set wizard for the TBS5367 chip, exported through MEF as a
 * ChipAutoSetFactoryBase. GetNextStep orders the wizard steps, and FillScanBdPropDefaultContent
 * seeds a ScanBoardProperty with fixed chip defaults and a fresh register extension. The later
 * step handlers then refine that same property by reference: the scan-type step derives points per
 * table and shift units from module geometry, the point-distribute step sizes units per sub-field
 * through the chip's scanner capability, and the end step sets blanking for serial decoding. The
 * scan-type step expects the extension attached by the defaults step to still be there, since it
 * casts to it.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ParamsCalc;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipTBS5367AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 类变量

        #endregion

        #region 构造析构
        public ChipTBS5367AutoSetProperty()
        { }
        #endregion

        #region  属性
        public override bool IsUseNewModule
        {
            get { return true; }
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
            get { return ChipType.Chip_TBS5367; }
        }
       
        /// <summary>
        /// Used only by the defaults step; its stored gray depth is set solely by its
        /// UpdateCalParameters, which this class never calls.
        /// </summary>
        private ChipTBS5367Caculator _calculator { get; set; } = new ChipTBS5367Caculator();
        #endregion 

        /// <summary>
        /// Orders the wizard as Constructure or ScanMethodSetting, then SerialDataGroup, DataGroup,
        /// RGBSequence, DotsDistribute and ScanType. Any step not listed, ScanTypeStep included,
        /// yields Complete, and the method always returns true.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.Complete;
            switch (curStep)
            {
                case AutoSetStepType.Constructure:
                    nextStep = AutoSetStepType.SerialDataGroupSettingStep;
                    break;
                case AutoSetStepType.ScanMethodSettingStep:
                    nextStep = AutoSetStepType.SerialDataGroupSettingStep;
                    break;
                case AutoSetStepType.SerialDataGroupSettingStep:
                    nextStep = AutoSetStepType.DataGroupSettingStep;
                    break;
                case AutoSetStepType.DataGroupSettingStep:
                    nextStep = AutoSetStepType.RGBSequenceSettingStep;
                    break;
                case AutoSetStepType.RGBSequenceSettingStep:
                    nextStep = AutoSetStepType.DotsDistributeStep;
                    break;
                case AutoSetStepType.DotsDistributeStep:
                    nextStep = AutoSetStepType.ScanTypeStep;
                    break;
                case AutoSetStepType.IrregularModuleSetupStep:
                    break;
            }
            return true;
        }


        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reuses the chip extension already attached when it has this chip's type, otherwise
            // starts from a fresh default. It feeds only the RefNumPerVs, GCLK and SubFields values below,
            // because the whole extension is replaced at the end.
            ChipTBS5367RGBVExtendProperty extendProp = new ChipTBS5367RGBVExtendProperty();
            ChipTBS5367RGBVExtendProperty temp = scanBdProp.ChipPropey as ChipTBS5367RGBVExtendProperty;
            if (temp != null)
            {
               extendProp = temp; 
            }
            // Base defaults are written first, so every assignment below overrides whatever the
            // base set for the same field.
            FillScanBdPropBase(param, ref scanBdProp);
            Byte serialColorNum = param.SerialColorNum;
            Byte serialDotsNum = param.SerialDotsNumPerColor;
            Byte dotsNum = param.PixColsInMod;
            Byte rowNum = param.PixRowsInMod;
            Byte dataGroup = param.DataGroup;
            Byte repeatTime = param.EnterRepeatTimes;
            Byte moduleLoadMode = (Byte)param.ScannerLoadColumn;
            Byte moduleLoadCommandOE = (Byte)param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            extendProp.IsGrayClockCalcByDclk = param.Reg0xSixteenToCalGrayClock;
            //不需要记录共阳发光还是共阴
            ScreenDriveType driveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oeType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeDiretion = param.ModCascadeType;
            Byte sequenceType = (Byte)param.DataGroupOutPutType;
            // The defaults assume a 60-scan layout with 16 physical groups and 128 points per
            // table and per driver. The scan-type step later recomputes these from the real
            // module.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType._60Scan;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            // Static serial drive doubles the logical data groups to 32, and every other drive
            // type keeps 16. The real physical group count then copies the logical one.
            if (driveType == ScreenDriveType.StaticSerial)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.ShiftUnitNum = 320;
            // Shift units start at 320. Static serial scales them by color count: 960 for three
            // serial colors and 1280 for any other count.
            if (driveType == ScreenDriveType.StaticSerial)
            {
                if (serialColorNum == 3)
                    scanBdProp.ShiftUnitNum = 960;
                else
                    scanBdProp.ShiftUnitNum = 1280;
            }
            if (driveType == ScreenDriveType.StaticSerial)
            {
                scanBdProp.TotalUnitNum = 964;
            }
            scanBdProp.TotalUnitNum = 324;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.GrayMode2;

            // Uses the extension's PartNumPerRef and RefNumPerVs with the calculator's stored gray
            // depth, not the GrayDepth of 13 assigned just above.
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            scanBdProp.BlankUnitNumPerScan = 10;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            // Adds the extension's three register fields to 1024 / 2^PartNumPerRef and truncates
            // the sum to UInt16.
            scanBdProp.GclkNumPerScan = (UInt16)_calculator.GetGclkNumPerScan(extendProp);
            // The remaining timing fields are fixed: 10 blank units, DCLK cycle 10 with phase 2
            // and high 5, GCLK rate 16 with phase and duty 5, and light time 2500 at a 100 percent
            // ratio.
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 197;
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 16;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            // Taken from the extension chosen above, which is never null.
            scanBdProp.SubFields = extendProp.PartNumPerRef;
            // Driver function 3 matches ChipTBS5367Info.DriverFunction and the CX5721
            // configuration hook.
            scanBdProp.DriverFucntion = 3;

            // Zeroes every sub-field part before setting the first one to 16, so nothing from an
            // earlier configuration survives in the rest of the array.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 40;
            scanBdProp.CtrlEndPoint = 9;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LogicalShiftUnitNum = 320;

            scanBdProp.MBI515xDhT = 0;
            scanBdProp.TotalLightCdfResault = 0;
            scanBdProp.RegGroupCnt = 40;

            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DrivedDclkMode = 1;
            scanBdProp.FirstGclkScanAdjust = 0;
            scanBdProp.RegCgfMode = 1;  
            scanBdProp.BadPointEn = 4; 
            scanBdProp.BadPointNum = 3;  

            scanBdProp.ChipPropey = GetChipExtendProperty();
            return true;
        }

        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular and RGB wizard pages all use a display height of 60,
            // matching the 60-scan default; the scan-type page uses 1.
            showHigh = 60;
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
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Accepts a scan type only when it is a defined ScanType value from 2 up to _60Scan. Any
        /// type whose numeric value is below 2 or beyond _60Scan is rejected.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType type = param.ScanType;
            List<ScanType> supportList = GetSupportScanType();
            if (supportList.Contains(type))
            {
                return true;
            }
            return false;
        }


        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            Boolean isNornalModule = param.IsNornalModule;
            // A fresh info object is built here only for its fixed 16 channels per chip.
            ChipTBS5367Info  chipInfo = new ChipTBS5367Info();
            // The enum's numeric value is taken as the scan count. It divides the pixel area below
            // and is stored on the extension as a byte.
            int scanType = Convert.ToInt32(param.ScanType);
            int driverNumPerScan = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // Cabinet size in pixels is the module count times the module pixels, in each
            // direction.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //计算物理组数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRight || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightLeft)
            {
                // A horizontal cascade stacks each module row's data groups, so physical groups
                // are DataGroup × ModuleRows. A vertical cascade uses ModuleCols instead, e.g. 2
                // groups × 3 columns = 6.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)
            {
                int pixelArea = 0;
                // For a normal module, the data groups and scan lines share the pixel area evenly,
                // e.g. a 64×32 module with DataGroup 2 at 16 scan gives 2048 / 32 = 64 points per
                // table. A zero product throws DivideByZeroException.
                int totalGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                pixelArea = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixelArea / totalGroup;
            }
            else
            {
                // Irregular static modules (scan type 1) take all logical pixels. Scanned ones
                // take 16 channels per chip times drivers per color, divided by the serial color
                // count for static serial when that count is nonzero.
                if (scanType == 1)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = param.LogicalPixColsInMod * param.LogicalPixRowsInMod;
                }
                else
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = driverNumPerScan * driverNumPerColor;
                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.StaticSerial && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = driverNumPerScan * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRight || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightLeft)
            {
                // Shift units chain the table points of every module along the cascade direction,
                // e.g. 64 points × 4 module columns = 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.StaticSerial)
            {


                // Static serial keeps the per-color chain length as the logical shift units, then
                // multiplies the physical shift units by the serial color count, e.g. 256 × 3 =
                // 768.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Points per driver end up equal to the final shift unit count in every drive type.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            // SubFields is refreshed only when a TBS5367 extension is attached. The two casts
            // below assume that same extension: they throw InvalidCastException for another type,
            // or NullReferenceException when none is attached.
            if (scanBdProp.ChipPropey is ChipTBS5367RGBVExtendProperty)
            {
                scanBdProp.SubFields = ((ChipTBS5367RGBVExtendProperty)scanBdProp.ChipPropey).PartNumPerRef;
            }
            ((ChipTBS5367RGBVExtendProperty)scanBdProp.ChipPropey).ScanType = (byte)scanType;
            ((ChipTBS5367RGBVExtendProperty)scanBdProp.ChipPropey).IsGrayClockCalcByDclk = param.Reg0xSixteenToCalGrayClock;
            return true;

        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            Boolean isNovaMode = param.SmartSetMode == SmartSetMode.SmartMode;
            Byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            DecodeType type = scanBdProp.StandardLedModuleProp.DecType;

            // Only serial decode types get a new blank time, looked up from the scan type and the
            // serial decode repeat count. Other decode types keep the current BlankUnitNumPerScan.
            if (CustomTransform.IsSerialDecode(type))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            // Recomputes the capability's timing for this board at the wizard's field rate, then
            // reads TotalUnitNumPerSubField from it.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // When a sub-field has no more units than the shift chain needs, RefNumPerVs is set to
            // 30 and the capability is recomputed at 60 Hz.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // Takes the unit count read after the last update.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;

            // Only the first sub-field part is set; the rest of the array keeps its current
            // values.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }


        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }



        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Returns a single register write to high address 0x0200, low 0x0104. It carries a
            // one-byte payload left at its default zero and a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            ChipCommonData.RegisterAddress Address = new ChipCommonData.RegisterAddress { HightAddress = 0x0200, LowAddress = 0X0104 };
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = Address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });
            return true;
        }
        #region 私有方法

        /// <summary>
        /// 根据Chip，获取支持的扫描类型
        /// </summary>
        /// <returns> 支持的扫描类型集合 </returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidate integers run from 2 through the numeric value of _60Scan. Enum.IsDefined
            // drops the gaps, so only declared members are returned, in ascending numeric order.
            List<Int32> iList = new List<Int32>();
            for (Int32 i = 2; i <= (Int32)ScanType._60Scan; i++)
            {
                iList.Add(i);
            }
            //查看整数转换为枚举型的值，存储到Scantype集合里边
            List<ScanType> scantypes = new List<ScanType>();
            foreach (Int32 i in iList)
            {
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    //转换成具有的枚举型
                    scantypes.Add((ScanType)(Enum.Parse(typeof(ScanType), i.ToString())));
                }

            }
            return scantypes;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call builds a fresh extension with the chip's register defaults and advanced
            // mode on, so no two boards share one instance.
            ChipTBS5367RGBVExtendProperty chipExtendProp = new ChipTBS5367RGBVExtendProperty();
            chipExtendProp.SetChipRegisterDefaultValue();
            chipExtendProp.IsAdvancedMode = true;
            return chipExtendProp;
        }
        #endregion 
    }
}
