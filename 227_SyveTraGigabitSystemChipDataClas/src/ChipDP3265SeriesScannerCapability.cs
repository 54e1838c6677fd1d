/*
 * Turns a scan board's module layout and this chip's extension settings into timing figures and
 * writes them back onto the board property. UpdateParameters derives the shift units and passes
 * them, with the board, to a private calculator. It then runs the calculator in a fixed order and
 * copies the results to the board and to fields behind the read-only properties. The calculator
 * lives as long as this instance, so values written to the board in one call are reloaded by
 * UpdateCalParameters on the next.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3265SeriesScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField = 0;


        protected float _brightEfficiency = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _lightTimeNum2 = 0;
        protected int _totalGclkUintNumPerScan;
        protected int _m2TranCntNum = 3;
        protected byte _grayScale = 0;

        protected int _shiftNumPerSubField = 0;
        protected ScanBoardProperty _scanBdProperty = null;

        private ChipDP3265SeriesCaculator _calculator = new ChipDP3265SeriesCaculator();

        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three more than the units per subfield.
            get { return _totalUnitNumPerSubField + 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }


        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// Always returns true; an irregular board uses its own ShiftUnitNum instead of the module
        /// layout.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum
                    (ledModuleProp.ModulePixelCols
                     , ledModuleProp.ModulePixelRows
                     , ledModuleProp.TotalPointInTable
                     , ledModuleProp.DataDirectType
                     , scanBdProperty.Width
                     , scanBdProperty.Height);
                // SDTW multiplies by SerialColorNum before any halving, e.g. 3072 × 3 = 9216.
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.SDTW)
            {
                int multiple = ledModuleProp.SerialColorNum;
                _shiftNumPerSubField = multiple * _shiftNumPerSubField;
            }
                //如果输出对称 则移位位数除以2
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division: 9216 becomes 4608, an odd 3073 becomes 1536.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Default extension settings are used when the board has none or holds another type.
            ChipDP3265SeriesRGBVExtendProperty extendProp = new ChipDP3265SeriesRGBVExtendProperty();
            ChipDP3265SeriesRGBVExtendProperty tempExtendProp;
            if (scanBdProperty.ChipPropey != null && (tempExtendProp = scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty) != null)
            {
                extendProp = tempExtendProp;
            }  
            // Must come before CalculateAllParameters, which reads the shift count and timing
            // copied here.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);

            CalculateAllParameters(scanBdProperty, extendProp);

            UpdateScanBdProperty(scanBdProperty);

            return true;
        }

        /// <summary>
        /// Order matters: the mode-0 GCLK count needs the refresh count, mode-1 refresh needs the
        /// GCLK count, and brightness and M2 need both.
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipDP3265SeriesRGBVExtendProperty extendProp)
        {

            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();

            _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);

            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendProp);

            if (extendProp.HighGrayIndependentRefresh==1)
            {
                _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            }
            _brightEfficiency = _calculator.GetBrightEfficiency(extendProp);

            // Uses the DisplayRefreshRate just set, or the previous one in mode 3. Example: depth
            // 15 and rate 64 give 4 × 16 × 64 − 1 = 4095, which maps to gray depth 12.
            scanBdProperty.MaxGammaValue = 4 * (extendProp.LineGraydepth + 1) *extendProp.DisplayRefreshRate - 1;

            _m2TranCntNum = _calculator.GetM2TranCntNum();

            _grayScale = _calculator.GetGrayDepth(scanBdProperty.MaxGammaValue);
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // In an unchecked context, values above 65535 keep only their low 16 bits.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }


        #endregion
    }
}
