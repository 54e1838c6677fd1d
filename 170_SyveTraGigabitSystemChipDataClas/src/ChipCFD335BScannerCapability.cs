using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// CFD335B接收卡能力, after its CFD955C sibling (159): the shift count from the module, the
    /// GCLKs per scan from the chip's sub-fields, the refreshes and GCLK units per scan that the
    /// field leaves and the lit share of the field; written back to the board.
    /// </summary>
    public class ChipCFD335BScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipCFD335BCaculator _caculator = new ChipCFD335BCaculator();
        private float _brightEfficiency;

        public int TotalUnitNumPerSubField { get; private set; }

        public int MaxLoadedPixels { get { return TotalUnitNumPerSubField - 3; } }

        public float BrightEfficiency { get { return _brightEfficiency; } }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE { get { return 0; } }

        public int LightTimePerSubField { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        public int TotalGclkUnitNumPerScan { get; private set; }

        public int GclkNumPerRef { get; private set; }

        public int RefNumPerVs { get; private set; }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                int shift = CommonCaculator.CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows,
                    module.TotalPointInTable, module.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shift /= 2;
                }
                scanBdProp.ShiftUnitNum = shift;
            }
            TotalUnitNumPerSubField = scanBdProp.ShiftUnitNum;

            int gclk, valid, bright;
            _caculator.GetGclkInfoByPartNumPerRef(scanBdProp, out gclk, out valid, out bright);
            GclkNumPerRef = gclk;
            RefNumPerVs = _caculator.GetRefNumPerVs(scanBdProp, vsFreq, gclk);
            TotalGclkUnitNumPerScan = RefNumPerVs > 0 ? _caculator.GetTotalGclkUnitNumPerScan(scanBdProp, vsFreq, RefNumPerVs) : 0;
            float fieldPeriod = 1000f / vsFreq;
            int perScan = TotalGclkUnitNumPerScan + scanBdProp.BlankUnitNumPerScan;
            _brightEfficiency = perScan > 0 ? (fieldPeriod - 0.1f) / fieldPeriod * bright / perScan : 0;

            scanBdProp.GclkNumPerScan = (ushort)gclk;
            scanBdProp.RefNumPerVs = RefNumPerVs;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;
            return true;
        }
    }
}
