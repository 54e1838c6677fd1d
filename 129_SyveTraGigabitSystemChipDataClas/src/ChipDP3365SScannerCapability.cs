using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3365S 扫描板能力 (written for the build: the tree does not hold it): the capability of its
    /// sibling DP3368 (121's ChipDP3368ScannerCapability) over ChipDP3365SCaculator, whose results
    /// are written back into the scan board property (PLACEHOLDER timing, see the calculator).
    /// </summary>
    public class ChipDP3365SScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipDP3365SCaculator _calculator = new ChipDP3365SCaculator();
        private int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        private int _gclkNumPerRef;
        private int _totalGclkUnitNumPerScan;

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField + 3; } }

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
                // DP3368和DP3365 装配直驱模组SPLC16D时，和LW1617采用相同的计算方法
                if (moduleProp.ScreenDriveType == ScreenDriveType.SPLC16D)
                {
                    shiftNum *= moduleProp.SerialColorNum;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftNum /= 2;
                }
            }

            ChipDP3365SRGBVExtendProperty extendProp = scanBdProp.ChipPropey as ChipDP3365SRGBVExtendProperty ?? new ChipDP3365SRGBVExtendProperty();
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, shiftNum);
            _gclkNumPerRef = _calculator.GetGclkUnitsPerScan(extendProp, extendProp.LineGraydepth + 1);
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            int refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            _totalGclkUnitNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _brightEfficiency = _calculator.GetBrightEfficiency(extendProp);
            scanBdProp.MaxGammaValue = 4 * extendProp.LineGraydepth * extendProp.DisplayRefreshRate - 1;

            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.RefNumPerVs = refNumPerVs;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M2TranCntNum = _calculator.GetM2TranCntNum();
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(scanBdProp.MaxGammaValue);
            return true;
        }
    }
}
