/*
 * Computes SCL8080 scan timing from a scan-board property and a frame rate. The public
 * UpdateParameters copies the clock cycles, scan count and field period into fields, then calls
 * CaculateAllParameters to fill the per-scan unit counts and the GCLK count per refresh. It then
 * writes gray depth, total GCLK units per scan and shift unit count back into the same property
 * object. The getters return whatever the last update stored and read zero before any update, so
 * read them only after UpdateParameters has run.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSCL8080ScannerCapability:ChipInterface.IScanBoardNewCapability
    {
        /// <summary>
        /// Stays zero until CaculateAllParameters runs; TotalGclkUnitNumPerScan reads it.
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0.0f;
        private float _vsFreq = 60.0f;
        private float _usBlackTime = 0.0f;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;


        public static float SUBDIFF = 0.15f;
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        private ChipSCL8080Caculator _chipSCL8080Caculator = new ChipSCL8080Caculator();
        protected static readonly int BLACKTIME_STATIC = 5;//静态最小BLACKING

        public ChipSCL8080ScannerCapability()
        {

            // Replaces the 0.1 field initializer. The wait time is subtracted from the field
            // period in milliseconds before the unit counts are worked out.
            _fieldWaitTime = 0.05f;
        }

        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大的装载像素数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Keeps three units in reserve; for example, 808 units per subfield gives 805 pixels.
            get { return _totalUnitNumPerSubField - 3; }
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
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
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

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// Mutates scanBdProperty in place and always returns true; any problem surfaces as an
        /// exception instead of false.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = scanBdProperty.GCLKRate;
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            // Float division gives milliseconds: 60 Hz gives 16.667 ms. A vsFreq of 0 yields
            // infinity, and the later Convert.ToInt32 then throws OverflowException.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
            }
            else
            {
                _blackingTime = scanBdProperty.BlankUnitNumPerScan;
            }
            // Must come before the next two lines, because they read _gclkNumPerRef and
            // _totalGclkUintNumPerScan. RefNumPerVs is passed by ref and comes back as 1.
            CaculateAllParameters(ref scanBdProperty.RefNumPerVs);
            scanBdProperty.GrayDepth = _chipSCL8080Caculator.GetGrayScaleByGclkNumPerRef(scanBdProperty, _gclkNumPerRef);
            // In the default unchecked context, values above 65535 wrap when cast to UInt16.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;
            _shiftNumPerSubField = CaculateShiftUnitNum(scanBdProperty.ICNumber);
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;
            return true;
        }

        private int CaculateShiftUnitNum(byte icNum)
        {
            // 18 shift units per IC; 4 ICs give 72. The byte is widened to int, so even 255 ICs
            // (4590) cannot overflow.
            return icNum * 18;
        }

        /// <summary>
        /// Private overload that returns the refresh count and gray scale through ref parameters
        /// instead of writing them into a property. It reads _scanBdProperty rather than a
        /// passed-in property.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _refNumPerVs = 1;
                refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.05f;
            }
            CaculateAllParameters(ref refNumPerVs);
            grayScale = _chipSCL8080Caculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// Example with 60 Hz, wait 0.05, dclk 4, scan 16: tmp1 = 125·16.617·1000 ≈ 2,077,083 and
        /// tmp2 = 2560, so units ≈ 811.4 − 3 → 808. GCLK per ref = (125/4·4)·1000·60 = 7,500,000. A
        /// zero dclk or scan count produces infinity, and the conversion throws.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs)
        {
            float tmp1, tmp2;
            // Forces one refresh per VS, whatever value the caller passed in.
            _refNumPerVs = refNumPerVs = 1;
            tmp1 = (float)(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            tmp2 = _dclkUnitCycle * _scanCount * 40;
            // Convert.ToInt32 rounds to the nearest integer, sending exact .5 ties to the even
            // number, rather than truncating.
            _totalGclkUintNumPerScan = Convert.ToInt32(tmp1 / tmp2 - 3);
            _totalUnitNumPerSubField = Convert.ToInt32(tmp1 / tmp2 - 3);
            _gclkNumPerRef = Convert.ToInt32((125f / _dclkUnitCycle * 4) * (1000) * _vsFreq);
            _brightEfficiency = 0.99f;
        }
        #endregion
    }
}
