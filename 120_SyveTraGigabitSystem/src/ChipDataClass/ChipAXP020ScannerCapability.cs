/*
 * Works out how many pixels the chip can load in one frame and writes the result into the board
 * property. UpdateParameters reads the scan type, the refresh frequency and OneCodeCycle from the
 * RGBV extend property. From these it sets MaxLoadedPixels and TotalGclkUnitNumPerScan, fixes
 * GrayDepth at 16 and turns clear-blank-line off. The other capability getters return fixed zeros
 * or false, or the stored field values.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXP020ScannerCapability : IScanBoardNewCapability
    {
        #region //property region
        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        private int _scanCount;
        private float _fieldPeriod;
        private float _brightEfficiency;
        private int _maxLoadedPixels;

        public static float SUBDIFF = 0.15f;

        protected static readonly int BLACKTIME_STATIC = 5;


        #endregion

        #region IScanBoardNewCapability 成员
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }
        #endregion

        #region IScanBoardNewCapability 成员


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

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }
        #endregion

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (null == scanBdProperty)
            {
                return false;
            }
            try
            {
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                // Frame period in milliseconds; for example, vsFreq 60 gives about 16.67.
                _fieldPeriod = 1000.0f / vsFreq;


                // If ChipPropey is not a ChipAXP020RGBVExtendProperty, the as cast yields null and
                // reading OneCodeCycle throws; the catch turns that into a false return.
                ushort oneCodeCyle = (scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).OneCodeCycle;

                // Takes the period minus 0.1, scaled by a million, minus 24, and divides by 30 *
                // cycle * 8 * rows, truncating the result. For example, 60 Hz, cycle 0x301 (769)
                // and 16 rows give 16566643 / 2952960 ≈ 5.61, so MaxLoadedPixels is 5.
                _maxLoadedPixels = (int)(((_fieldPeriod - 0.1f) * 1000 * 1000 - 24) / (30 * oneCodeCyle * 8 * scanBdProperty.StandardLedModuleProp.ModulePixelRows));

                // checked makes a result below 0 or above 65535 throw OverflowException, which
                // happens when _maxLoadedPixels is under 3. The catch then returns false, leaving
                // IsOpenClearBlankLine and GrayDepth unset. In the worked example, 5 - 3 gives 2.
                scanBdProperty.TotalGclkUnitNumPerScan = checked((ushort)(_maxLoadedPixels - 3));
                scanBdProperty.IsOpenClearBlankLine = false;
                scanBdProperty.GrayDepth = 16;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        ChipAXP020Caculator _chipCaculator = new ChipAXP020Caculator();
    }
}
