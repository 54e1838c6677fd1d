using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// The scan-board capability of the cabinet-tool chip. Its timing is computed by the chip
    /// tool (the fourth-generation chip page that LCTDataContext hosts) and comes back in the scan
    /// board's parameters, so the capability takes the scan board's unit counts as they stand and
    /// the GCLK counts from the chip's calculator (257 per scan, 256 bright); the brightness
    /// efficiency is the bright GCLKs over a scan's GCLK units and blanking. The minimum OE is the
    /// 22 of the chip's auto-set (CabinetToolChipAutoSetProperty).
    /// </summary>
    public class CabinetToolChipScannerCapability : IScanBoardNewCapability
    {
        private readonly CabinetToolChipCaculator _calculator = new CabinetToolChipCaculator();
        private int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        private int _gclkNumPerRef;
        private int _totalGclkUnitNumPerScan;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return true; }
        }

        public int MinimumOE
        {
            get { return new CabinetToolChipAutoSetProperty().GetScannerPropertyAccessorMinOE; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            _calculator.GetGclkInfoByPartNumPerRef(scanBdProp, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _gclkNumPerRef = gclkNumPerScan;
            _totalGclkUnitNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            _totalUnitNumPerSubField = scanBdProp.TotalUnitNum;
            int scanUnits = _totalGclkUnitNumPerScan + scanBdProp.BlankUnitNumPerScan;
            _brightEfficiency = scanUnits > 0 ? (float)System.Math.Min(brightGclkNumPerScan, _totalGclkUnitNumPerScan) / scanUnits : 0;
            return true;
        }
    }
}
