/*
 * Fills a scan board property with fixed defaults for one chip type, then adjusts it during the
 * auto-set steps. FillScanBdPropDefaultContent runs the base fill first and then overwrites most
 * timing, gray and register fields with constants. Two fields depend on whether the drive type is
 * stacked scan. The step overrides copy caller values (AddrExtend, TotalPointInTable) or derive
 * values from the chip's channel count. Every override returns true.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class CabinetToolChipAutoSetProperty : ChipAutoSetFactoryBase 
    {
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// Minimum OE value reported to the scanner property accessor; the base class decides how
        /// it is used.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE { get { return 22; } }

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first, so every assignment below overrides whatever it set.
            FillScanBdPropBase(param, ref scanBdProp);
            var screenDrviveType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_32;

            // DecType is read after the base fill, so this branch sees whatever value that call
            // left.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.decode10to512)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 0xF;
                scanBdProp.StartScan2 = 0x1F;
            }
           scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            if (screenDrviveType == ScreenDriveType.StackedScan)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                // Must stay after the assignment of PhysicalDataGroupNum: non-stacked drives copy
                // it (16), while stacked drives use 32.
                scanBdProp.LogicalDataGroupNum = scanBdProp.PhysicalDataGroupNum;
            }
           scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.GrayMode2;
            scanBdProp.RefNumPerVs = 32;
            scanBdProp.BlankUnitNumPerScan = 8;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 128;
            // Evaluates to 376.
            scanBdProp.TotalUnitNum = 8 * 47;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 0x0a;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 0x5;
            scanBdProp.GCLKDuty = 0x5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = (byte)(DriverFunctionType.通信异常检测 | DriverFunctionType.CRC校验 | DriverFunctionType.变刷新频率 | DriverFunctionType.Gclk2多参考点);
            // Zeroes every SubFieldPart entry so that only index 0 (16) is non-zero. Array.Clear
            // throws on a null array, and index 0 needs a non-empty array.
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.CtrlEndPoint = 0x14;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.None;
            if (screenDrviveType == ScreenDriveType.StackedScan)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                // Stacked scan gets 512; otherwise this copies ShiftUnitNum, so it must stay after
                // the assignment of 128 above.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 4;
            scanBdProp.DrivedDclkMode = 1;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.LatchDclkMode = 1;
            scanBdProp.RegCgfMode = 1;

            scanBdProp.RegGroupCnt = 21;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 8;
            // A fresh register object with its default values is built and attached on each call,
            // so no instance is shared between boards.
            var chipPropey = new CabinetToolChipRGBVExtendProperty();
            chipPropey.SetChipRegisterDefaultValue();

            scanBdProp.ChipPropey = chipPropey;
            return true;
        }

        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        public override bool IsSupportScanType(AutoSetParam param)
        {
             // The scan type is supported only if it is in the list returned for 64 and 1, the
             // same numbers the two show-high setters return.
             if (GetSupportScanType(64, 1).Contains(param.ScanType))
             {
                 return true;
             }
            return false;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            var chipInfo = new CabinetToolChipInfo();
            // A chip info object is built only to read ChannelNumPerChip (16 by default). The
            // result of CalculateAfterScanCount is ignored.
            CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // AddrExtend is copied before SetDecodeParams, so that call sees the caller's value.
            scanBdProp.AddrExtend = param.AddrExtend;
            SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the caller's count through unchanged, rather than the 128 written by the
            // default fill.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
    }
}
