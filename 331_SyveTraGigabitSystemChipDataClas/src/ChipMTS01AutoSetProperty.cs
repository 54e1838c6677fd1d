/*
 * Supplies the MTS01 defaults and step-by-step adjustments used by the auto-setup flow. MEF
 * exports it as a ChipAutoSetFactoryBase, so the host finds it alongside other chips and tells
 * them apart by ChipType. FillScanBdPropDefaultContent builds the starting ScanBoardProperty,
 * branching on whether the drive type is IndependentPanel. It also attaches a new MTS01 extended
 * register property whose scan type, sub-field count and gray depth are kept in step with the
 * board property. Later steps raise the gray depth, recompute timing through the chip's scanner
 * capability, and copy the address extension in the final scan-type step. Apart from
 * IsSupportScanType, every bool method here returns true.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipAutoSetFactoryBase))]
    public  class ChipMTS01AutoSetProperty : ChipAutoSetFactoryBase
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

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_MTS01;
            }
        }

        public ChipMTS01AutoSetProperty()
            : base()
        {

        }

        /// <summary>
        /// Fills every MTS01-specific default on top of the base defaults. IndependentPanel and the
        /// other drive types differ only in group count, shift and total units, light time and GCLK
        /// counts.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first, so each assignment below overrides whatever the base wrote
            // for the same field.
            FillScanBdPropBase(param, ref scanBdProp);
            ScreenDriveType screenType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan1d8;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            // IndependentPanel doubles the logical groups to 32. Every other drive type gets 16,
            // which equals PhysicalDataGroupNum.
            if (screenType == Common.ScreenDriveType.IndependentPanel)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            // RealPhysicalGroupNum follows the logical count (32 or 16), not PhysicalDataGroupNum,
            // which is always 16 here.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.GrayDepth = 10;
            scanBdProp.GrayMode = GrayModeType.SimpleMode;
            scanBdProp.RefNumPerVs = 10;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 2;
            scanBdProp.LineScanTime = 100;
            scanBdProp.LightTimeRatio = 100;
            if (screenType == Common.ScreenDriveType.IndependentPanel)
            {
                // For IndependentPanel, ShiftUnitNum is 1536 and TotalUnitNum is 1524. Other drive
                // types get 2048 and 2800.
                scanBdProp.ShiftUnitNum = 1024 + 512;
                scanBdProp.TotalUnitNum = 1520 + 4;
                scanBdProp.LightTime = 2500;
                scanBdProp.GclkNumPerScan = 513;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 2048;
                scanBdProp.TotalUnitNum = 2800;
                scanBdProp.LightTime = 25000;
                scanBdProp.GclkNumPerScan = 4096;
            }

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            // GCLKRate takes the DCLK unit cycle, so both are 10. The scanner capability later
            // reads GCLKRate as its GCLK unit cycle.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 1;
            scanBdProp.DriverFucntion = 0x23;
            // The array is cleared before slot 0 is set, so leftover values from an earlier fill
            // cannot remain in the later slots.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            scanBdProp.CtrlEndPoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            if (screenType == Common.ScreenDriveType.IndependentPanel)
            {
                // With IndependentPanel, the logical shift units equal the 1536 set above.
                // Otherwise both the logical and the real shift units are 2048.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.TotalGclkUnitNumPerScan = 516;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = 2048;
                scanBdProp.TotalGclkUnitNumPerScan = 4096;
            }
            scanBdProp.MBI515xDhT = 30;
            //////////配置扫描板扩展参数
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // GetChipExtendProperty always returns a ChipMTS01RGBVExtendProperty, so this cast
            // succeeds after the line above. The null check only guards the assignments.
            ChipMTS01RGBVExtendProperty c = scanBdProp.ChipPropey as ChipMTS01RGBVExtendProperty;
            if (null != c)
            {
                // These copy Scan1d8, the sub-field count 1 and the gray depth 10 into the
                // extended register property.
                c.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                c.FrequencyPclk = (byte)scanBdProp.SubFields;
                c.BitLevel = scanBdProp.GrayDepth;
            }
            return true;
        }

        /// <summary>
        /// The data-group, irregular data-group and RGB steps all report a show height of 32. The
        /// scan-type step reports 1.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Reports support only when the requested scan type is in the list the base builds from
        /// the arguments 32 and 1.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            List<ScanType> scanTypes = GetSupportScanType(32, 1);
            if (scanTypes.Contains(param.ScanType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A throwaway ChipMTS01Info is created only to read ChannelNumPerChip, which is 16 unless
        /// changed. That value is passed to the base scan-count calculation.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ChipMTS01Info chipInfo = new ChipMTS01Info();
            CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
            return true;
        }

        /// <summary>
        /// 执行最后一次执行ScanType里面改变的东西，点必须在前
        /// </summary>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only the address extension is copied here. Per the summary above, this runs as the
            // last scan-type step.
            scanBdProp.AddrExtend = param.AddrExtend;
            return true;
        }

        /// <summary>
        /// Switches the board to 13-bit gray with one sub-field and Lg gray realization. It then
        /// recomputes timing with the chip's scanner capability, using FieldRate as the frame
        /// frequency.
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float recvWidth = param.FieldRate;
            scanBdProp.GrayDepth = 13;

            scanBdProp.SubFields = 1;
            scanBdProp.GrayMode = GrayModeType.SimpleMode;
            scanBdProp.GrayRealize = GrayRealizeType.Lg;
            // Besides caching results, this call writes the board's TotalUnitNum. When the scan
            // count is 1, it also forces RefNumPerVs to 1.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, recvWidth);

            //在ScanBoardProperty中会用到，出现了DIV0ERROR
            int over = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int unit = scanBdProp.ShiftUnitNum;

            // If the usable units per sub-field do not exceed ShiftUnitNum, RefNumPerVs is set to
            // 30 and the timing is recomputed at a fixed 60 instead of FieldRate.
            if (over <= unit)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }

            // Keeps the extended register property in step with the new gray depth of 13. The scan
            // type and sub-field count are unchanged.
            ChipMTS01RGBVExtendProperty c = scanBdProp.ChipPropey as ChipMTS01RGBVExtendProperty;
            if (null != c)
            {
                c.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                c.BitLevel = scanBdProp.GrayDepth;
                c.FrequencyPclk = (byte)scanBdProp.SubFields;
            }
            return true;
        }

        /// <summary>
        /// Passes the table point count straight through from the request parameters.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return true;
        }

        /// <summary>
        /// Returns a single register write to high address 0x0200, low address 0x0104. It carries
        /// one zero byte and a 1000 ms delay.
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress addr = new RegisterAddress { HightAddress = 0x0200, LowAddress = 0x0104 };
            scanParamList.Add(new ScanParamRegisterSendCmd { Address = addr, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
            return true;
        }

        /// <summary>
        /// Builds the extended register property with its register defaults loaded and advanced
        /// mode switched on.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipMTS01RGBVExtendProperty chipBaseExtendPropey = new ChipMTS01RGBVExtendProperty();
            chipBaseExtendPropey.SetChipRegisterDefaultValue();
            chipBaseExtendPropey.IsAdvancedMode = true;
            return chipBaseExtendPropey;
        }
    }
}
