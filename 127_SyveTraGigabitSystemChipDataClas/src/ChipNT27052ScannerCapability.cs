/*
 * Computes NT27052 scan-board timing from a ScanBoardProperty and writes the results back onto it.
 * UpdateParameters derives shift units per sub-field and passes them, with the VS frequency, to a
 * private calculator. CalculateAllParameters then reads the totals into fields, and
 * UpdateScanBdProperty copies them onto the board property. The read-only properties report those
 * fields. They keep their initial values until UpdateParameters has run (zero, with Checked true
 * and _m2TranCntNum 3), and each call replaces the previous results.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27052ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0f;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _lightTimeNum2 = 0;
        protected int _totalGclkUintNumScanPer = 0;
        protected byte _grayScale = 0;
        protected int _shiftNumPerSubField = 0;

        protected ScanBoardProperty _scanBdProperty = null;
        private ChipNT27052Caculator _calculator = new ChipNT27052Caculator();

        public ChipNT27052ScannerCapability()
        {
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Keeps a margin of 3 below the sub-field total; for example, 1000 units allow 997
                // loaded pixels, and a total under 3 gives a negative value.
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// Minimum OE, light time per sub-field and total light result are fixed at false or 0 for
        /// this chip, whatever was calculated.
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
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

        public int TotalGclkUnitNumScanPer
        {
            get { return _totalGclkUintNumScanPer; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // Regular cabinets derive shift units from module size, points per table, data
            // direction and cabinet size. The count is then multiplied by the serial colour count
            // under FourPixelOneOE and halved for symmetrical output, so 64 × 3 = 192 becomes 96;
            // halving truncates odd values. Irregular cabinets take ShiftUnitNum as already set.
            if (scanBdProperty.IsIrRegular == false)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(
                    ledModuleProp.ModulePixelCols, 
                    ledModuleProp.ModulePixelRows, 
                    ledModuleProp.TotalPointInTable, 
                    ledModuleProp.DataDirectType, 
                    scanBdProperty.Width, scanBdProperty.Height);

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.FourPixelOneOE)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField *= serialColorNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);


            // When the board's chip property is null or another type, a new default NT27052
            // property is used, so the calculator always receives an object.
            ChipNT27052RGBVExtendProperty ext_rgbv_prop = new ChipNT27052RGBVExtendProperty();
            if (null != scanBdProperty.ChipPropey )
            {
                ChipNT27052RGBVExtendProperty pConvt_ext_rgbv =
                    scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty;
                if (null != pConvt_ext_rgbv)
                {
                    ext_rgbv_prop = pConvt_ext_rgbv;
                }
            }

            // Calculation has to come first, because UpdateScanBdProperty copies the fields it
            // fills.
            CalculateAllParameters(scanBdProperty, ext_rgbv_prop );
            UpdateScanBdProperty(scanBdProperty, ext_rgbv_prop);

            return true;
        }

        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty,
            ChipNT27052RGBVExtendProperty extendRGBVProperty)
        {
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            // The calculator's blue-channel gclk count is rounded to the nearest integer before
            // being stored and compared.
            _gclkNumPerRef = (int)Math.Round(_calculator.GetGclkNumPerScan(extendRGBVProperty.BlueProperty, extendRGBVProperty));

            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty.BlueProperty, extendRGBVProperty);
            //判断设置的GCLK数量是否足够驱动
            Checked = _totalGclkUintNumPerScan >= _gclkNumPerRef;
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, 
            ChipNT27052RGBVExtendProperty extendRGBVProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Both gclk counts are narrowed to UInt16 when stored on the board.
            scanBdProperty.GclkNumPerScan = (UInt16)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

            // Transfer counting is switched on, with M1 taken from the board's DclkUnitCycle and
            // M2 from the calculator's last result.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }

        public static float SUBDIFF = 0.15f;  //子场差异
        protected static readonly int BLACKTIME_STATIC = 5;      //黑场时间  

        /// <summary>
        /// Outcome of the latest gclk sufficiency test; true until CalculateAllParameters first
        /// runs.
        /// </summary>
        public bool Checked = true;
        protected int _m2TranCntNum = 3; //传输计数
    }
}
