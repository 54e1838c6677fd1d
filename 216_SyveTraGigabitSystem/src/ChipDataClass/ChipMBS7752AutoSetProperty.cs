/*
 * Supplies the MBS7752 defaults and per-step rules for the automatic scan-board setup, on top of
 * ChipAutoSetFactoryBase. FillScanBdPropDefaultContent runs the base fill and then puts a fresh
 * chip register object and fixed timing, gray and shift values into the ScanBoardProperty. The
 * later step overrides then recompute that same object from the user's module layout. They set the
 * pixel count per table, the shift units, the data groups and the subfield count. The order
 * matters: the point-distribution step reads the ChipPropey object that the default fill created.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBS7752的自动设置参数管理工厂类。
    /// </summary>
    public class ChipMBS7752AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 获取或设置当前是否使用第二套分析模块，
        /// 当重载为true时，反算将使用新的ChipDataClass/CommonProperty/ChipCommonData/ChipAutoSetFactoryBase.cs文件下的方法
        /// 当重载为false时，反算仍然使用以前的ChipCommonData.cs文件下的方法
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override ChipType ChipType
        {
            // A new ChipType is built on every get, so callers compare values rather than share
            // one instance.
            get { return new ChipType(409, false); }
        }

        #region 构造函数

        public ChipMBS7752AutoSetProperty()
        {
        }

        #endregion 构造函数

        #region 接口方法

        /// <summary>
        /// 填充计算参数方法
        /// </summary>
        /// <param name="param">自动计算参数</param>
        /// <param name="scanBdProp">输出扫描板参数</param>
        /// <returns>计算是否正常</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 基础代码不能修改

            // The base fill must run first, because every assignment below overwrites fields it
            // may have set.
            base.FillScanBdPropBase(param, ref scanBdProp);

            #endregion 基础代码不能修改

            // Each call attaches its own freshly built register object, so earlier edits to the
            // old ChipPropey are dropped.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // 设置默认电流
            ICurrentGainChip iCurrentChip = (scanBdProp.ChipPropey as ICurrentGainChip);
            // Only chip objects that implement ICurrentGainChip get their default gain copied into
            // the four channel gains; otherwise the gains stay as the base fill left them.
            if (iCurrentChip != null)
            {
                int minGain;
                int defaultGain;
                float maxGain;
                iCurrentChip.GetDefaultGain(out minGain, out defaultGain, out maxGain);
                scanBdProp.RedGain = defaultGain;
                scanBdProp.GreenGain = defaultGain;
                scanBdProp.BlueGain = defaultGain;
                scanBdProp.VRedGain = defaultGain;
            }
            var screenDriveType = param.ScrDriveType;
            scanBdProp.DclkHighRatio = 50;
            // Serial drive keeps 16 physical groups but reports 48 logical ones, three times as
            // many, which matches the 960 against 320 shift units set further down.
            if (screenDriveType == ScreenDriveType.eIncSerial1)
            {
                scanBdProp.LogicalDataGroupNum = 48;
                scanBdProp.PhysicalDataGroupNum = 16;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
                scanBdProp.PhysicalDataGroupNum = 16;
            }
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.eFStatValue16; ;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEPositive;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.DriverFucntion = 0x03;
            scanBdProp.GrayMode = GrayModeType.GrayModeStar;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LatDelay = 0;  // 输出延时LAT
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LowGrayCompensation = 0; // 输出灰度补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.OFF;

            // This writes back to the caller's param rather than to scanBdProp.
            param.FieldRate = 20;
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 9;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 4;

            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            if (screenDriveType == ScreenDriveType.eIncSerial1)
            {
                scanBdProp.ShiftUnitNum = 960;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
            }
            scanBdProp.LogicalShiftUnitNum = 320;
            scanBdProp.SubFields = 16;
            // 灰度
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            for (int i = 1; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 1;
            }

            scanBdProp.TotalUnitNum = 2704;
            scanBdProp.RefNumPerVs = 128;
            scanBdProp.TotalGclkUnitNumPerScan = 312;
            scanBdProp.GclkNumPerScan = 512;
            scanBdProp.GrayDepth = 16;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 18;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 5;
            scanBdProp.DrivedDclkModeContinuation = 21;

            scanBdProp.DataHighLow = true;

            // The division is done in double and then truncated by the byte cast; with
            // DclkUnitCycle 9, 837.5 / 9 = 93.05, which gives 93.
            scanBdProp.FirstGclkScanAdjust = (byte)(837.5 / scanBdProp.DclkUnitCycle);
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 18;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 5;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DrivedDclkMode = 1;
            scanBdProp.LatchDclkMode = 1;
            scanBdProp.DataHighLow = true;
            return true;
        }

        /// <summary>
        /// 获得芯片扩展参数
        /// </summary>
        /// <returns></returns>
        ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded before advanced mode is switched on, so the flag is not
            // reset by the default load.
            ChipMBS7752RGBVExtendProperty chipPropey = new ChipMBS7752RGBVExtendProperty();
            // 设置基本默认值
            chipPropey.SetChipRegisterDefaultValue();
            chipPropey.IsAdvancedMode = true;
            return chipPropey;
        }



        /// <summary>
        /// The height shown in the UI for the data-group step is fixed at 16 and does not depend on
        /// param.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;
            return true;
        }

        /// <summary>
        /// This shared helper stores the value and always reports success, so the callers below
        /// cannot fail.
        /// </summary>
        bool SetShowHigh(ref int showHigh, int value)
        {
            showHigh = value;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetShowHigh(ref showHigh, 16);
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetShowHigh(ref showHigh, 16);
        }

        /// <summary>
        /// The scan-type step shows a single row, unlike the 16 used by the other steps.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        // 判断扫描类型是否支持该扫描类型
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The list is rebuilt on every call, so this check does a linear search through at
            // most 16 entries.
            List<ScanType> scanTypeList = GetSupportScanType();
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        private List<ScanType> GetSupportScanType()
        {
            List<int> supportScanTypeIntCase = new List<int>();
            // Candidate scan types are the integers 1 to 16. Values with no matching ScanType
            // member are skipped, so gaps in the enum shrink the list.
            for (int i = 1; i <= 16; i++)
            {
                supportScanTypeIntCase.Add(i);
            }
            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (int item in supportScanTypeIntCase)
            {
                if (System.Enum.IsDefined(typeof(ScanType), item))
                {
                    // Parsing the decimal string of a defined value yields the same member as a
                    // direct cast would.
                    scanTypeList.Add((ScanType)System.Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return scanTypeList;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool normalModule = param.IsNornalModule;

            ChipMBS7752Info chipInfo = new ChipMBS7752Info();
            int scanTypeValue = (int)param.ScanType;
            int driveChannelNum = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // When modules cascade downward, the data groups stack once per module row. Otherwise
            // they stack once per module column.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.eDownZigzag || scanBdProp.ModCascadeType == ModuleCascadeDiretion.eDownTopToDown)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // 正常模块设置点分
            // 点分
            if (normalModule)
            {
                int totalPointInTable = 0;
                // For a normal module the points per table are the module's pixels divided by the
                // data groups times the scan value. For example, 64×32 pixels with 2 groups and
                // scan 16 gives 2048 / 32 = 64. Integer division truncates, and a zero group count
                // or scan value throws.
                int shiftCoupleOrangeNum = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                totalPointInTable = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointInTable / shiftCoupleOrangeNum;
            }
            else
            {
                // For an irregular module the table size comes from the chip's channel count times
                // the drivers per color. Serial drive with a non-zero color count divides it by
                // that count.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = driveChannelNum * driverNumPerColor;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.eIncSerial1 && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = driveChannelNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // Shift units run across the module direction opposite to the data-group stacking
            // above: columns for downward cascade, rows otherwise.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.eDownZigzag || scanBdProp.ModCascadeType == ModuleCascadeDiretion.eDownTopToDown)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols; // 所有实际像素
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows; // 所有实际像素
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;


            // For serial drive the per-color count becomes the logical shift count, and the
            // physical count is multiplied by SerialColorNum. For example, 64 with 3 colors gives
            // 192.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.eIncSerial1)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // The logical group number is derived last, after the physical groups and shift units
            // it may depend on are final.
            scanBdProp.LogicalDataGroupNum = SyveTra.GigabitSystem.Common.CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;
            // AddrExtend is copied into scanBdProp before the base decode setup runs, so it is
            // already in place when SetDecodeParams is called.
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.GrayModeStar;
            scanBdProp.GrayRealize = GrayRealizeType.PWMStyle;
            // The capacity object is first computed at the user's field rate, and
            // TotalUnitNumPerSubField is read from it afterwards.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If a subfield's unit total does not exceed the shift units, the setup switches to 64
            // subfields and 128 refreshes and recomputes at 60 Hz.
            if (totalPerSubField <= shiftUnitNum)
            {
                scanBdProp.SubFields = 64;
                scanBdProp.RefNumPerVs = 128;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
            }

            // If the chip object is the MBS7752 register type, the module scan type is copied into
            // it. SubFields is then reset to its SubField plus one, replacing any 64 set above.
            if (scanBdProp.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipMBS7752RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipMBS7752RGBVExtendProperty).ScanType
                    = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipMBS7752RGBVExtendProperty).SubField + 1;
            }
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // 设置查表点数
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            // Two register writes are built: 0x00 to the boundary address, then 0x01 to the reset
            // address. Each carries a 1000 ms delay and is added to the list in that order.
            Common.RegisterAddress scanBoundaryAddress = new Common.RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104,
            };
            Common.RegisterAddress resetAddress = new Common.RegisterAddress()
            {
                HightAddress = 0x100,
                LowAddress = 0x90,
            };

            ScanParamRegisterSendCmd scanParamSend = new ScanParamRegisterSendCmd();
            scanParamSend.Address = scanBoundaryAddress;
            scanParamSend.DelayTimeMilllSecond = 1000;
            scanParamSend.ScanParamDataBytes = new byte[] { 0x00 };
            scanParamList.Add(scanParamSend);

            ScanParamRegisterSendCmd scanParamSend1 = new ScanParamRegisterSendCmd();
            scanParamSend1.Address = resetAddress;
            scanParamSend1.DelayTimeMilllSecond = 1000;
            scanParamSend1.ScanParamDataBytes = new byte[] { 0x01 };
            scanParamList.Add(scanParamSend1);
            return true;
        }

        #endregion 接口方法
    }
}
