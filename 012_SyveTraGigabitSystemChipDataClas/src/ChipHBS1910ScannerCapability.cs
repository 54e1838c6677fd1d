/*
 * Works out HBS1910 scanner timing figures from a ScanBoardProperty and a field frequency. The
 * public UpdateParameters stores the property and picks a field wait time from
 * IsOpenClearBlankLine. It then hands the timing inputs to the private overload, which calls
 * CaculateAllParameters to derive the unit count per subfield. Afterwards it writes
 * TotalGclkUnitNumPerScan and both transfer counts back into the property. The read-only
 * properties return cached fields, so they stay 0 until UpdateParameters has run.
 */
using System;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHBS1910ScannerCapability : IScanBoardNewCapability
    {
        #region
        protected int _totalUnitNumPerSubField = 0;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0.0f;
        /// <summary>
        /// Replaced on every update. The value 60 only matters before the first call.
        /// </summary>
        private float _vsFreq = 60;
        private float _brightEfficiency = 0.0f;
        private int _blackingTime = 0;
        /// <summary>
        /// This default equals the wait time chosen when clear-blank-line is off.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Both counts are reset to 3 on every update and copied into the ScanBoardProperty.
        /// </summary>
        int _m1TranCntNum = 3;
        int _m2TranCntNum = 3;

        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty = null;
        #endregion

        #region property

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
	
        public int MaxLoadedPixels
        {
            get { return _totalUnitNumPerSubField; }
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

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
	
        /// <summary>
        /// Nothing in this class assigns _refNumPerVs or _gclkNumPerRef, so both getters return 0.
        /// </summary>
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
	
        /// <summary>
        /// 返回0，无子场驱动时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }


        /// <summary>
        /// 返回0，无子场驱动时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }


        /// <summary>
        /// 返回0，无子场驱动时间
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }
        #endregion

        public bool UpdateParameters(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            this._scanBdProperty = scanBdProperty;

            // The wait time is subtracted from the field period in CaculateAllParameters, so the
            // 0.03 case leaves more time for units. A null argument throws here, after it has
            // already been stored.
            if (this._scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }else
            {
                _fieldWaitTime = 0.1f;
            }

            // RefNumPerVs and GrayDepth are passed by ref, so they must be fields of
            // ScanBoardProperty. Neither overload assigns them, so they come back unchanged.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                          vsFreq, scanBdProperty.BlankUnitNumPerScan,
                         scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // Three less than the unit count, cast to ushort. For example, 536 units gives 533. A
            // count below 3 would wrap to a large value.
            this._totalGclkUintNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(this.MaxLoadedPixels - 3);
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
                                          int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                          ref int refNumPerVs, ref byte grayScale)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // The period is in milliseconds, so 60 gives about 16.667. A vsFreq of 0 gives
            // infinity, because float division does not throw.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;

            CaculateAllParameters(ref refNumPerVs);
        }

        private void CaculateAllParameters(ref int refNumPerVs)
        {
            // At 60 Hz with a 0.1 wait this gives 125 × 16.5667 × 1000 ≈ 2,070,833.
            float totalFieldTime = Convert.ToSingle(125f * (this._fieldPeriod - this._fieldWaitTime) * 1000);

            float reservedTime = 11.520f * 1000;
            float glckTime = 3.840f * 1000;
            float preparmTime = 0.0f;

            // preparmTime is 0, so only the reserved 11,520 is removed. At 60 Hz that leaves about
            // 2,059,313.
            float realFieldTime = totalFieldTime - reservedTime - preparmTime;

            // Convert.ToInt32 rounds to the nearest integer. At 60 Hz, 2,059,313 / 3840 ≈ 536.28
            // gives 536. With the 0.03 wait it is about 538.56, which gives 539.
            this._totalUnitNumPerSubField = Convert.ToInt32(realFieldTime / glckTime);
        }
    }
}
