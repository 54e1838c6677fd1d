/*
 * Computes the UCS5603's maximum loaded pixel count from the field frequency and the clock-cycle
 * byte, and writes a value derived from it back into the board property. The public
 * UpdateParameters first stores the scan count, clock byte and field period. It then calls the
 * private overload, which reads those fields, and finally sets TotalGclkUnitNumPerScan and clears
 * the blank-line option on the caller's property. Most other numeric properties report zero, and
 * the minimum-OE flag is false.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

public class ChipUCS5603ScannerCapability : IScanBoardNewCapability
    {
        #region ISpecialScanBoardCapability Members

        public static float SUBDIFF = 0.15f;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan;
        protected static readonly int BLACKTIME_STATIC = 5;

        private byte _dclkUnitCycle = 0;
        private int _scanCount = 0;
        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;
        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0;
        /// <summary>
        /// 单像素加载最大个数
        /// </summary>
        private int _maxLoadedPixels = 0;
        private float _fieldWaitTime = 0.1f;
        ScanBoardProperty _scanBdProperty = null;
        ChipUCS5603Caculator _chipCaculator = new ChipUCS5603Caculator();

        /// <summary>
        /// Sub Field要求一个子场最少的点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return this._totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get { return this._maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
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
            get
            {
                return this._gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return this._totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {
                return false;
            }

            try
            {
                LEDModuleProperty standLedModuleProp = scanBdProperty.StandardLedModuleProp;
                this._scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                this._dclkUnitCycle = scanBdProperty.DclkUnitCycle;
                // Field period in milliseconds. For example, 60 Hz gives 16.667.
                this._fieldPeriod = 1000.0f / vsFreq;
                
                //计算各种参数
                UpdateParameters();

                // This stores the pixel count minus 3, truncated to ushort. At 60 Hz with bit 7
                // set, 385 × 3 = 1155 gives 1152; with bit 7 clear, 192 × 3 = 576 gives 573.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(this._maxLoadedPixels - 3);
                scanBdProperty.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is written to debug output and reported as false. The property may
                // already be partly updated by then.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
        }
        //更新参数
        private void UpdateParameters()
        {
            // At 60 Hz, 16.667 × 1,000,000 / 43200 ≈ 385.8, which truncates to 385.
            this._maxLoadedPixels = (int)(this._fieldPeriod * 1000000.0f / 43200f);
            // When bit 7 of the clock byte is clear, the divisor doubles to 86400, roughly halving
            // the count (192 at 60 Hz).
            if ((_dclkUnitCycle & 0x80) != 0x80)
            {
                this._maxLoadedPixels = (int)(this._fieldPeriod * 1000000.0f / 86400f);
            }
            // The multiplication by three happens after truncation, so the result is always a
            // multiple of 3.
            this._maxLoadedPixels *= 3;
        }

        #endregion ISpecialScanBoardCapability Members
    }
}
