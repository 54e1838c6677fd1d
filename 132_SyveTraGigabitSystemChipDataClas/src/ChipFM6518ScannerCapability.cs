/*
 * Computes the FM6518 scan timing for a scan board at a given vertical-sync frequency. The public
 * UpdateParameters gets the shift count and picks a field wait time, then the private overload
 * stores the timing inputs and CaculateAllParameters derives the refreshes per VS, GCLK units per
 * scan, the M2 transition count, GCLKs per reference and the brightness efficiency. Results are
 * written back into the ScanBoardProperty. The getters only return cached fields, so they reflect
 * the last update and read zero (or the field's default) before one.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6518ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField = 0;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // This is three less than the unit count, so it reads -3 before any update.
            get { return (_totalUnitNumPerSubField - 3); }
        }


        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }


        public bool IsHasMinimumOE
        {
            get { return false;}
        }


        public int MinimumOE
        {
            get { return 0; }
        }

        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        protected int _refNumPerVs = 0;
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        protected int _totalGclkUintNumPerScan;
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


        //更新参数
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The shift count must be set before the private overload, because
            // CaculateAllParameters uses it in refMin. _scanBdProperty must also be set first,
            // since the calculator calls inside read it.
            _shiftNumPerSubField = _chipCaculator.GetShiftNumPerSubField(scanBdProperty);
            _scanBdProperty = scanBdProperty;

            // The wait time is in milliseconds and is subtracted from the field period: 0.03 ms
            // when blank-line clearing is on, otherwise 0.1 ms.
            if (_scanBdProperty.IsOpenClearBlankLine == true)
            {
                _fieldWaitTime = (float)0.030;
            }
            else
            {
                _fieldWaitTime = (float)0.100;
            }

            // RefNumPerVs and GrayDepth are passed by ref, so the overload writes straight into
            // those fields of the property.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                             scanBdProperty.GCLKRate,
                             (int)scanBdProperty.StandardLedModuleProp.ScanType,
                             vsFreq,
                             scanBdProperty.BlankUnitNumPerScan,
                             scanBdProperty.SubFields,
                             ref scanBdProperty.RefNumPerVs,
                             ref scanBdProperty.GrayDepth);


            // The cast to UInt16 is unchecked, so a unit count above 65535 wraps.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // The maximum gamma value equals the GCLKs per reference computed in the last pass.
            scanBdProperty.MaxGammaValue = _gclkNumPerRef;

            return true;
        }


        private void UpdateParameters(byte dclkUnitCycle,
                                      byte gclkUnitCycle, 
                                      int scanCnt,
                                      float vsFreq,
                                      int blackTime,
                                      int partNumPerRef,
                                      ref int refNumPerVs,
                                      ref byte grayScale)
        {

            // Both transition counts reset to 3 on every call. CaculateAllParameters overwrites
            // _m2TranCntNum, and this reset keeps one call from feeding into the next.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in ms, for example 60 Hz gives about 16.667 ms. A vsFreq of 0 gives
            // infinity in float arithmetic.
            _fieldPeriod = 1000 / vsFreq;

            _vsFreq = vsFreq;
            _blackingTime = blackTime;
            
            CaculateAllParameters(ref refNumPerVs);

            //根据"GCLK"个数与参考时间算出亮度灰度
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }


        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;        
        private float _fieldPeriod = 0;  //单位毫秒(ms)
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        float _brightEfficiency = 0;
        int _blackingTime = 0;

        float _fieldWaitTime = (float)0.1;        

        int _m1TranCntNum = 3;                       //M1过渡周期数
        int _m2TranCntNum = 3;                       //M2过渡周期数       
        private void CaculateAllParameters(ref int refNumPerVs)
        {
            int gclkNumPerScan;
            int validGclkNumPerScan;
            int brightGclkNumPerScan;

            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            // The usable field time is scaled by 125 * 1000. Example: 60 Hz with a 0.1 ms wait
            // gives (16.667 - 0.1) * 125000 ≈ 2,070,833.
            float refPulseMaxWidth = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            float refMin = (5 * (_shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * _dclkUnitCycle + _dclkUnitCycle + 14 * (_m1TranCntNum + 1) + 14;
            float m10 = _dclkUnitCycle * 1 + (_m1TranCntNum + 1) * 1 + 1;
            // Convert.ToInt32 rounds to the nearest integer. A zero _scanCount or _dclkUnitCycle
            // makes the float result infinite, and the conversion then throws OverflowException.
            _totalUnitNumPerSubField = Convert.ToInt32((((refPulseMaxWidth - refMin) / _scanCount - m10) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

            float granularityRefWidth = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            float grrm0 = 48 * _dclkUnitCycle + _gclkUnitCycle * 1 + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;

            float grrm1 = (gclkNumPerScan + _blackingTime) * _scanCount * _gclkUnitCycle + (_m2TranCntNum + 1 + 1) * 2 * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;

            float refGran = (granularityRefWidth - grrm0) / grrm1;
            // Truncates toward zero and clamps at 0. A result of zero returns early, leaving every
            // value below unchanged from the earlier call.
            _refNumPerVs = (int)refGran;
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            if (_refNumPerVs == 0)
            {
                return;
            }

            float w0 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            //(刷新数 + 1)个M2过渡周期.
            float K0 = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;   //包括48写命令, 4级的M2过渡周期数，4个同步脉冲宽度

            float I3 = (w0 - K0) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1) - 1;

            // Splits each refresh's budget across the scan lines and subtracts the blanking units
            // to get the GCLK units per scan.
            _totalGclkUintNumPerScan = (int)((I3 / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

            w0 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
            K0 = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
            float w1 = (4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount);
            // Recomputes the M2 transition count from the time left over, with a floor of 3. This
            // value is what the public method copies to M2TranCntNum.
            _m2TranCntNum = (int)((w0 - K0) / w1 - 2);
            if (_m2TranCntNum < 3)
            {
                _m2TranCntNum = 3;
            }

            // Example: 20 refreshes × 64 valid GCLKs = 1280, which maps to a gray depth of 11.
            _gclkNumPerRef = _refNumPerVs * validGclkNumPerScan;

            //亮度效率(扣除清消隐区域)
            _brightEfficiency = ((_fieldPeriod - _fieldWaitTime) / _fieldPeriod) * brightGclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime);
        }


        private ChipFM6518Caculator _chipCaculator = new ChipFM6518Caculator();

        private ScanBoardProperty _scanBdProperty = null;
    }
}
