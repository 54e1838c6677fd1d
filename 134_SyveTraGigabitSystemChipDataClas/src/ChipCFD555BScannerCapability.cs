using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD555B 扫描板能力 (written for the build: the tree does not hold it): the capability of its
    /// sibling CFD955C (159) over ChipCFD555BCaculator, whose results are written back into the scan
    /// board property (PLACEHOLDER timing, see the calculator).
    /// </summary>
    public class ChipCFD555BScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipCFD555BCaculator _calculator = new ChipCFD555BCaculator();
        private int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        private int _gclkNumPerRef;
        private int _totalGclkUnitNumPerScan;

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
            LEDModuleProperty moduleProp = scanBdProp.StandardLedModuleProp;
            int shiftNum = scanBdProp.ShiftUnitNum;
            if (!scanBdProp.IsIrRegular)
            {
                shiftNum = _calculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols, moduleProp.ModulePixelRows, moduleProp.TotalPointInTable,
                    moduleProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (moduleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shiftNum *= moduleProp.SerialColorNum;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftNum /= 2;
                }
            }

            ChipCFD555BRGBVExtendProperty extendProp = scanBdProp.ChipPropey as ChipCFD555BRGBVExtendProperty ?? new ChipCFD555BRGBVExtendProperty();
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, shiftNum);
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendProp);
            int refNumPerVs = _calculator.GetRefNumPerVs();
            _totalGclkUnitNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            int brightGclkNumPerScan = _calculator.GetBrightGclkNumPerScan(extendProp);
            _brightEfficiency = _calculator.GetBrightEfficiency(brightGclkNumPerScan);
            int m2TranCntNum = _calculator.GetM2TranCntNum();
            scanBdProp.MaxGammaValue = _calculator.GetMaxGamma(extendProp, brightGclkNumPerScan);

            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProp.RefNumPerVs = refNumPerVs;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = m2TranCntNum;
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(extendProp, scanBdProp);
            return true;
        }
    }
}
