/*
 * Derives CX5721 timing for a scan board from its settings and the field rate. The public
 * UpdateParameters stores the board, gets the shift units per sub-field from ChipCX5721Caculator,
 * copies any CX5721 extend property into its own instance and picks the blanking wait. The private
 * overload then computes the units per sub-field, the GCLK counts and the m2 transfer count, and
 * several results are written back onto the board. Results stay in fields between calls, so the
 * properties report 0 before the first update and the latest values afterwards.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public  class ChipCX5721ScannerCapability : ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;

        private float _fieldPeriod = 0.0f;      //场周期 ，单位为毫秒(ms)
        private int _shiftNumPerSubField = 0;   //每个子场移位点数
        private int _blackingTime = 0;          //消影时间（可配，支持0~255个Ref）

        private float _fieldWaitTime = 0.1f;      //二级数据消隐时间，单位毫秒(ms)
        private int _m1TranCntNum = 3;           //m1传输系数，取值范围1～255
        private int _m2TranCntNum = 3;           //m2传输系数，取值范围1～255
        
        /// <summary>
        /// Holds the board from the latest public call. The private overload reads and writes
        /// through it, so the public overload must set it first.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private ChipCX5721Caculator _chipCaculator = new ChipCX5721Caculator();
        /// <summary>
        /// Receives a copy of the board's extend property; if the board carries none, the values
        /// from an earlier update or the defaults stay in use.
        /// </summary>
        private ChipCX5721RGBExtendProperty _extendProperty = new ChipCX5721RGBExtendProperty();

        #region Membership
            protected int _totalUnitNumPerSubField = 0;
            private float _brightEfficiency = 0;
            protected int _gclkNumPerRef = 0;            //(1,496),每个gclk数。  = 得到的数值，表示为这么多个gclk周期为一个 lighttime
            protected int _refNumPerVs = 0;              //(1, 256) 一场刷新多少个亮灭行  = 结果值

            protected int _totalGclkUintNumPerScan;

        #endregion

            #region ctor
            public ChipCX5721ScannerCapability()
            {
            }
            #endregion

        #region IScanBoardNewCapability members

            #region Property
            public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
            /// <summary>
            /// Reported as three fewer than the total units per sub-field.
            /// </summary>
            public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }
            public float BrightEfficiency { get { return _brightEfficiency; } }
            public bool IsHasMinimumOE { get { return false; } }
            public int MinimumOE { get { return 0; } }

            /// <summary>
            /// 一个Ref结构的gclk个数
            /// </summary>
            public int GclkNumPerRef
            {
                get { return _gclkNumPerRef; }
            }

            /// <summary>
            /// 一场的Ref个数
            /// </summary>
            public int RefNumPerVs
            {
                get { return _refNumPerVs; }
            }

            public int TotalGclkUnitNumPerScan
            {
                get { return _totalGclkUintNumPerScan; }
            }

            /// <summary>
            /// CX5721 此值返回0，若需要获取每个GCLK的时间，请在父类中组合计算
            /// </summary>
            public int LightTimePerSubField { get { return 0; } }

            /// <summary>
            /// CX5721 此值返回0
            /// </summary>
            public int TotalLightCdfResault { get { return 0; } }

            /// <summary>
            /// CX5721 此值返回0
            /// </summary>
            public int LightTimeNum2 { get { return 0; } }

            #endregion

            public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
            {
                _scanBdProperty = scanBdProperty;
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
                if (_scanBdProperty.ChipPropey != null 
                 && _scanBdProperty.ChipPropey is ChipCX5721RGBExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipCX5721RGBExtendProperty).CopyTo(_extendProperty);
                }

                // Enabling blank-line clearing shortens the wait subtracted from the field period
                // from 0.1 ms to 0.03 ms.
                if (scanBdProperty.IsOpenClearBlankLine)
                {//置黑有效
                    _fieldWaitTime = 0.03f;
                }
                else
                {
                    _fieldWaitTime = 0.1f;
                }

                UpdateParameters(vsFreq, scanBdProperty.RefNumPerVs, ref scanBdProperty.GCLKRate);

                // The board gets back the computed totals, with m1 always 3 and m2 clamped between
                // 3 and 64.
                scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
                scanBdProperty.RefNumPerVs = _refNumPerVs;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                return true;
            }
            #endregion

            #region public Voids
            private void UpdateParameters(float vsFreq, int refNumPerVs, ref byte gclkRate)
            {
                // At 60 Hz the field period is 1000/60, about 16.667 ms.
                _fieldPeriod = 1000f / vsFreq;
                _refNumPerVs = refNumPerVs;

                _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                _gclkUnitCycle = _scanBdProperty.GCLKRate;
                _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;

                // A scan count of 1 fixes blanking at 5 and refs per field at 1, ignoring the
                // board's values.
                if (_scanCount == 1)
                {//单公共恒定，2019-02-13，更改长兴传统屏消影宽值，改为5个Ref
                    _blackingTime = 5;
                    _refNumPerVs = 1;
                }
                else
                {
                    _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
                }

                _m1TranCntNum = 3;
                _m2TranCntNum = 3;

                // The result depends on the field period, wait time, shift count, DCLK cycle, m1
                // and scan count, all of which are assigned above.
                _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();

                // The board's GclkNumPerScan and GrayDepth are overwritten with values derived
                // from the extend property.
                _scanBdProperty.GclkNumPerScan = (ushort)_chipCaculator.GetGclkNumPerScan(_extendProperty);
                _gclkNumPerRef = _scanBdProperty.GclkNumPerScan;
                _scanBdProperty.GrayDepth = _chipCaculator.GetGrayDepth(_extendProperty);

                //根据手册中的公式，求解灰度周期
                float tempA = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
                // Example with 60 Hz, a 0.1 ms wait, shift 512, DCLK 10, GCLK 16, 64 refs, scan
                // 64, blanking 10 and m1 = m2 = 3. tempA is about 2,070,833 and tempB is 5,452,
                // giving about 32,251.6 GCLKs per line. The GCLK units per scan are then
                // (int)(495.9 / 16) minus 10, which is 20.
                float tempB = (22 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m1TranCntNum + 1);
                float gclkNumPerLine = (tempA - tempB) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1);//每行gclk数
                _totalGclkUintNumPerScan = (int)((gclkNumPerLine / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle) - _blackingTime;

                // The ratio subtracts a fixed 0.1 ms from the field period, independent of the
                // chosen wait time. It then divides the GCLKs per ref by the scan units including
                // blanking.
                _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * _gclkNumPerRef / (_totalGclkUintNumPerScan + _blackingTime);

                tempA = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
                tempB = (22 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _gclkUnitCycle;
                float temp3 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                // In the same example, temp3 is 30 × 16 × 64 × 64 = 1,966,080, and the remainder
                // comes to about 90,033.
                float m2TranCntNumTemp = tempA - tempB - temp3 - (_gclkUnitCycle + 2 * _scanCount + 1) * _refNumPerVs - 4f;
                // Dividing by 64 + 2 × 64 × 64 + 4 = 8,260 gives 10, which lies inside the 3 to 64
                // clamp below. This m2 is computed after the GCLK count and does not feed back
                // into it.
                _m2TranCntNum = (int)(m2TranCntNumTemp / (_refNumPerVs + 2 * _scanCount * _refNumPerVs + 4));
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
                if (_m2TranCntNum > 64)
                {//如果调大灰度位扩或者增加高灰都需要改变此值
                    _m2TranCntNum = 64;
                }
            }

            #region oldlogic
            private int GetToalUnitShiftNumPerSubField()
            {
                // In the example, the period less 0.4 ms gives tempA of about 2,033,333, with
                // tempB = 10,636 and tempC = 14. Then ((2,022,697 / 64 − 14) / 16 − 4) / 10 is
                // about 197.0, which matches the default TotalUnitNum of 197 set during auto
                // setup.
                float tempA = System.Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime - 0.3f) * 1000);
                float tempB = (22 + 2 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
                float tempC = _dclkUnitCycle + (_m1TranCntNum + 1);

                int result = (int)((((tempA - tempB) / _scanCount - tempC) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
                // A scan count of 1 takes a further 160 off the result.
                if (_scanCount == 1)
                {
                    result = result - 160;
                }
                return result;
            }
            #endregion
        #endregion
    }
}
