/*
 * Works out how many pixels the AP6111L scan board can load in one field and writes the resulting
 * GCLK unit count back into the scan-board property. UpdateParameters derives a field period from
 * the VS frequency and chooses a clock key from DclkUnitCycle and the GCLK rate. It then divides
 * the usable period by that key times the serial dots, and caches the result for MaxLoadedPixels
 * and TotalGclkUnitNumPerScan. The other capability values are fixed zeros or fields that
 * UpdateParameters does not assign.
 */
using System;


using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAP6111LScannerCapability : IScanBoardNewCapability
    {
        protected int _totalGclkUintNumPerScan;


        #region 速度计算
        protected int _totalUnitNumPerSubField = 0;

        protected int _gclkNumPerRef = 0;
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _refNumPerVs = 0;

        #endregion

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
                return _maxLoadedPixels;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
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
            get
            {
                return _totalGclkUintNumPerScan;
            }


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

        private byte _dclkUnitCycle = 0;
        private int key = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;//场周期

        private float _brightEfficiency = 0;
        private int _maxLoadedPixels = 0;

        private ChipAP6111LCaculator _chipCaculator = new ChipAP6111LCaculator();
        public bool UpdateParameters(Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
                return false;
            // Any exception gives false, and fields assigned before the failure keep their new
            // values.
            try
            {
                LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
                int scanHeight = scanBdProperty.GCLKRate;
                // Field period in milliseconds: 60 Hz gives about 16.667. A zero frequency gives
                // infinity, which is rejected below.
                _fieldPeriod = 1000 / vsFreq;
                // A GCLK rate of exactly 128 adds 255 to the key; any other rate uses
                // DclkUnitCycle as it is.
                if (scanHeight == 128)
                {
                    key = _dclkUnitCycle + 255;
                }
                else
                {
                    key = _dclkUnitCycle;
                }

                
                // Rejects a zero divisor for the next line and an infinite period.
                if (key * 8 * scanBdProperty.StandardLedModuleProp.SerialDotsNumPerColor == 0 || float.IsInfinity(_fieldPeriod))
                    return false;
                // 0.35 ms is taken off the field period, and the result is scaled by 1,000,000
                // before dividing. For example, 60 Hz, key 10 and 16 serial dots give (16.667 −
                // 0.35) × 1,000,000 / 1280 ≈ 12747.
                _maxLoadedPixels = (int)((_fieldPeriod - 0.35) * 1000000 / (key * 8 * scanBdProperty.StandardLedModuleProp.SerialDotsNumPerColor));
                // Three less than the pixel count, so 12747 becomes 12744. The ushort cast does
                // not clamp, so results outside 0–65535 do not keep their value.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
                // Read back from the property, so the cached value is the one after the ushort
                // cast.
                _totalGclkUintNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;

                // Cleared on every successful update.
                scanBdProperty.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
