/*
 * Derives per-field timing figures for a scan board from the board's settings and the vertical
 * frequency, and writes them back onto that board. The public UpdateParameters stores the board,
 * gets the shift-unit count from the calculator, and copies the chip's extended property when it
 * has the matching type. The private overload then fills the shared fields in a fixed order: units
 * per subfield, GCLK figures from the calculator, GCLK units per scan, brightness efficiency, and
 * finally the M2 count. The public Get* methods read fields and the stored board, so
 * UpdateParameters must have run first.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;



namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5720ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Time in milliseconds taken off each field period before the rest is shared out;
        /// UpdateParameters sets it to 0.03 or 0.1 on each call.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftUnitNumPerSubField;
        private int _blackingTime;
        //连续M1的个数
        private int _m1TranCntNum = 3;
        //M2 TranCnt的个数
        private int _m2TranCntNum = 3;
        /// <summary>
        /// Board passed to the last UpdateParameters call; the Get* methods read scan type,
        /// blanking and clock rates from it.
        /// </summary>
        ScanBoardProperty _scanBdProperty;

        protected int _totalUnitNumPerSubField;

        private float _brightEfficiency;
        //-------------------------UI显示参数
        //每场行数
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUnitNumPerScan;
        
        private readonly ChipCX5720Caculator _chipCaculator = new ChipCX5720Caculator();
        /// <summary>
        /// Private copy of the extended settings. It keeps its previous values when a board carries
        /// no property of this type.
        /// </summary>
        private readonly ChipCX5720RGBVExtendProperty _extendProperty = new ChipCX5720RGBVExtendProperty();
        //-------------------------UI显示参数
        /// <summary>
        /// 总发码个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大加载行数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Keeps three units in reserve, e.g. 2019 total units gives 2019 - 3 = 2016.
            get { return TotalUnitNumPerSubField-3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE功能
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE值
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        
        /// <summary>
        /// 管理接口参数
        /// </summary>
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
            get { return _totalGclkUnitNumPerScan; }
        }

        /// <summary>
        /// 每个子场的灰度时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 除两场的灰度计算结果(value2)
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 除两场的灰度计算结果(value2)
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            _shiftUnitNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProp);

            // The type test also rejects null, so the copy runs only for a property of this exact
            // extended type.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is  ChipCX5720RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).CopyTo(_extendProperty);
            }
           
            // Less time is held back when clearing blank lines is on, which leaves more units for
            // the computations below.
            _fieldWaitTime = scanBdProp.IsOpenClearBlankLine ? 0.03f : 0.1f;
            
            // Fills the fields that the next lines copy onto the board.
            UpdateParameters(vsFreq, scanBdProp.RefNumPerVs, ref scanBdProp.GCLKRate);

            //单元板属性重新赋值
            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProp.RefNumPerVs = _refNumPerVs;

            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        private void UpdateParameters(float vsFreq, int refNumPerVs, ref byte gclkRate)
        {
            _fieldPeriod = 1000.0f / vsFreq;

            _refNumPerVs = refNumPerVs;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            
            // For single-scan boards refs are forced to 1 and blanking to 5 units. _refNumPerVs is
            // replaced again from the calculator further down.
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            
            _blackingTime =  _scanCount == 1 ? 5 : _scanBdProperty.BlankUnitNumPerScan;

            // The subfield and per-scan totals are computed with the base count of 3.
            // GetM2TranCntNum updates the M2 count only at the end, and those totals are not
            // recomputed.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            
            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField(vsFreq);
            

            _scanBdProperty.GclkNumPerScan = (ushort)_chipCaculator.GetGclkNumPerScan(_extendProperty);
            _scanBdProperty.RefNumPerVs = _chipCaculator.GetGclkNumPerRef(_extendProperty);
            _scanBdProperty.GrayDepth =  _chipCaculator.GetGrayDepth(_extendProperty);

            //更新参数
            _gclkNumPerRef = _scanBdProperty.GclkNumPerScan;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;

            // Needs _refNumPerVs from the calculator and _m2TranCntNum reset to 3 above.
            _totalGclkUnitNumPerScan = GetTotalGclkUnitNumPerScan(vsFreq);
            // Float division. E.g. 60 Hz with a 0.1 ms wait: (16.67-0.1)/16.67 ≈ 0.994, times GCLKs per ref over scan
            // units plus blanking.
            _brightEfficiency = ((_fieldPeriod - _fieldWaitTime) / _fieldPeriod) * _gclkNumPerRef / (_totalGclkUnitNumPerScan + _blackingTime);

            // Its return value is not used; the result lands in _m2TranCntNum, which the public
            // overload copies to the board.
            GetM2TranCntNum(vsFreq);
        }

        /*
         * vsFreq: 场频
         * */
        public int GetTotalUnitNumPerSubField(float vsFreq)
        {
            _fieldPeriod = 1000.0f / vsFreq;

            // Usable field time scaled by 125 × 1000; at 60 Hz with a 0.1 ms wait, 125000 × 16.567
            // ≈ 2,070,833.
            float v1 = System.Convert.ToSingle((125f * (_fieldPeriod - _fieldWaitTime)) * 1000);
            float v2 = ((22 + ((_shiftUnitNumPerSubField + 8)))) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            float v3 = _dclkUnitCycle + (_m1TranCntNum + 1);
            // Trace with shift 100, dclk 2, M1 3 and 32 scans: v2 = 130·2 + 2 + 16 = 278, v3 = 6;
            // (2,070,555/32 − 6)/16 − 4 ≈ 4039.7; divided by 2 and truncated toward zero gives
            // 2019.
            return (int)((((v1 - v2) / _scanCount - v3) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
        }

        public int GetTotalGclkUnitNumPerScan(float vsFreq)
        {
            _fieldPeriod = 1000.0f/vsFreq;
            // Re-reads the scan count and blanking so this method does not depend on earlier steps
            // for them.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            float gclkTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float gclkFirstTime = 22 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
            _blackingTime = _scanCount == 1 ? 5 : _scanBdProperty.BlankUnitNumPerScan;

            // Takes off the first-GCLK time, splits the rest over refs, removes each ref's
            // overhead, splits over scans, removes 2·(M2+1), converts to GCLK units, truncates,
            // and subtracts blanking.
            return (int)((((gclkTime - gclkFirstTime) / _refNumPerVs - (_gclkUnitCycle + (_m2TranCntNum + 1))) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle) - _blackingTime;
        }

        public int GetM2TranCntNum(float vsFreq)
        {
            _fieldPeriod = 1000.0f / vsFreq;

            float gclkTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float gclkFirstTime = 22 * _dclkUnitCycle + _gclkUnitCycle;
            // Time used by all GCLK units plus blanking over every scan and ref, plus one GCLK
            // cycle per ref.
            float time3 = (_totalGclkUnitNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs + _gclkUnitCycle * _refNumPerVs;
            // The time left over is split over refs × (1 + 2 × scans) and then shifted by +2.
            _m2TranCntNum = (int)((gclkTime - gclkFirstTime - time3) / (_refNumPerVs + 2 * _scanCount * _refNumPerVs) + 3 - 1);

            // Clamped to the range 3 to 64.
            if (_m2TranCntNum < 3)
                _m2TranCntNum = 3;

            if (_m2TranCntNum > 64)
                _m2TranCntNum = 64;

            return _m2TranCntNum;
        }
    }
}
