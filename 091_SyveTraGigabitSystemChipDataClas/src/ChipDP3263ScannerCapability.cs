using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3263带载能力 (written for the build: the tree does not hold it). The field time, less the
    /// wait and the once-a-field data shift, as in the DP3264 and DP3153 siblings
    /// (125 x (T - wait) x 1000 / DCLK cycle - 30 - (shift + 8)), is shared by every scan line of
    /// every refresh: TotalUnitNumPerSubField is the DCLK units a line gets per refresh, which the
    /// page wants above 128 (64 with GCLK doubling). BrightEfficiency is the GCLKs a line needs per
    /// refresh over those it gets (doubled with GCLK doubling), scaled by the lit share of the field;
    /// above 1 the settings do not fit. The formula is this chip's placeholder: no file gives it.
    /// </summary>
    public class ChipDP3263ScannerCapability : IScanBoardNewCapability
    {
        private int _totalUnitNumPerSubField;
        private int _totalGclkUnitNumPerScan;
        private int _gclkNumPerRef;
        private float _brightEfficiency;
        private readonly ChipDP3263Caculator _caculator = new ChipDP3263Caculator();

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUnitNumPerScan; } }
        public int LightTimePerSubField { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            int shiftNum = scanBdProp.ShiftUnitNum;
            if (!scanBdProp.IsIrRegular)
            {
                int modules = module.DataDirectType == DataDirectionType.Horizontal
                    ? scanBdProp.Width / module.ModulePixelCols
                    : scanBdProp.Height / module.ModulePixelRows;
                shiftNum = modules * module.TotalPointInTable;
                if (module.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shiftNum *= module.SerialColorNum;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftNum /= 2;
                }
            }

            float fieldPeriod = 1000f / vsFreq;
            float fieldWaitTime = scanBdProp.IsOpenClearBlankLine ? 0.03f : 0.1f;
            int scanCount = Math.Max(1, (int)module.ScanType);
            int refNumPerVs = Math.Max(1, scanBdProp.RefNumPerVs);
            float units = 125f * (fieldPeriod - fieldWaitTime) * 1000f / scanBdProp.DclkUnitCycle - 30 - (shiftNum + 8);
            _totalUnitNumPerSubField = (int)(units / (scanCount * refNumPerVs));
            _totalGclkUnitNumPerScan = _totalUnitNumPerSubField - scanBdProp.BlankUnitNumPerScan;

            int validGclk, brightGclk;
            _caculator.GetGclkInfoByPartNumPerRef(scanBdProp, out _gclkNumPerRef, out validGclk, out brightGclk);
            ChipDP3263RGBVExtendProperty chip = scanBdProp.ChipPropey as ChipDP3263RGBVExtendProperty;
            int gclkPerUnit = (chip != null && chip.GCLKMutiRateEn) ? 2 : 1;
            _brightEfficiency = _totalGclkUnitNumPerScan > 0
                ? (fieldPeriod - fieldWaitTime) / fieldPeriod * brightGclk / (_totalGclkUnitNumPerScan * gclkPerUnit)
                : float.MaxValue;

            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)Math.Max(0, _totalGclkUnitNumPerScan);
            scanBdProp.MaxGammaValue = (1 << scanBdProp.GrayDepth) - 1;
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;
            scanBdProp.IsEnableTranCntNum = true;
            return _totalUnitNumPerSubField > 0;
        }
    }
}
