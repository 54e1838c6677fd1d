/*
 * Computes CFD465A scan-board capability figures for a vertical sync frequency and stores them.
 * The public UpdateParameters resets both transfer counts to 3, picks the field wait time and runs
 * the calculation. Unless the subfield lookup throws InvalidOperationException, it then copies
 * unit, GCLK and transfer counts into the ScanBoardProperty. The calculation chains units per
 * subfield, GCLKs per scan, refresh cycles, GCLK units per scan, a recomputed MUX2 count and
 * brightness efficiency, each reading fields set by the step before. Gray depth then comes from a
 * ChipCFD465ACaculator instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    
    public class ChipCFD465AScannerCapability : IScanBoardNewCapability
    {
        private float _brightEfficiency;

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        private int _blackingTime;
        private float _vsFreq = 60f;
        private float _fieldWaitTime = 0.1f;
        private int _gclkNumPerScan;
        private int _m1TranCntNum =3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty;
        private ChipCFD465ACaculator _chipCaculator = new ChipCFD465ACaculator();
        public int TotalUnitNumPerSubField { get { return this._totalUnitNumPerSubField; } }
        
        /// <summary>
        /// Three units below the per-subfield total; for example, 2020 units report 2020 − 3 =
        /// 2017.
        /// </summary>
        public int MaxLoadedPixels  { get { return _totalUnitNumPerSubField - 3; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        public int GclkNumPerRef { get { return this._gclkNumPerRef; } }
        public int RefNumPerVs { get { return this._refNumPerVs; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }
        public int LightTimePerSubField { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            this._scanBdProperty = scanBdProp;
            _m1TranCntNum = 3;
            // _m2TranCntNum enters the refresh formulas as 3 and is then overwritten by the
            // recomputed count. Without this reset, a second call would start from the previous
            // result.
            _m2TranCntNum = 3;
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            try
            {
                // GetF uses First, which throws InvalidOperationException for a combination it
                // does not list. The method then returns false before any of the results below are
                // copied into scanBdProp.
                UpdateParameters(vsFreq);
            }
            catch (InvalidOperationException)
            {
                return false;
            }

            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (UInt16) _totalGclkUintNumPerScan;
            scanBdProp.GclkNumPerScan = (UInt16) _gclkNumPerScan;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        private void UpdateParameters(float vsFreq)
        {
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _vsFreq = vsFreq;
            // With one scan line, the refresh count is forced to 1 in both the property and the
            // field, and the blanking time is the fixed 5.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _scanBdProperty.RefNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }
            // RefNumPerVs is passed by reference, so the computed refresh count is written
            // straight into the property.
            CaculateAllParameters(ref _scanBdProperty.RefNumPerVs, _scanBdProperty.SubFields);
            // Gray depth comes from the subfield count and the refresh count just computed; a
            // count of 0 gives 11 bits. The value is mirrored into the chip extension property.
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScale((_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).SubField, _refNumPerVs);
            (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
        }

        private void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            float nu;
            float de;
            float defValue;
            float temp;
            ChipCFD465ARGBVExtendProperty extendProp =(ChipCFD465ARGBVExtendProperty)_scanBdProperty.ChipPropey;
            var LineBlankingBeginTime = extendProp.LineBlankingBeginTime;
            temp =  Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - (5 * (_scanBdProperty.ShiftUnitNum + 8 + 20) + 9) * _dclkUnitCycle - _dclkUnitCycle - 12 * (_m1TranCntNum + 1));

            de = this._dclkUnitCycle + (_m1TranCntNum + 1);

            // Both transfer counts are 3 here. Example: 60 Hz, wait 0.1, DCLK 4, shift 16 and 16
            // scans. The numerator is 2,069,865 and de is 8, then (2,069,865 / 16 − 8) / 16 − 4 =
            // 8080.9 gives 8080, and 8080 / 4 = 2020.
            this._totalUnitNumPerSubField = (int)((temp / this._scanCount - de)/16 - (_m1TranCntNum + 1)) / _dclkUnitCycle;

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField = _totalUnitNumPerSubField- 160;
            }

            // GetF throws when no row matches, so no older _gclkNumPerScan is used.
            _gclkNumPerScan = (int)(Math.Pow(2, GetF(extendProp.SubField, extendProp.EnGCLKMutiRate, extendProp.GclkDoubleLine)) + 4 + GetM(extendProp.LowAshImport, extendProp.LowAshPaySetting, extendProp.GclkDoubleLine));
            
            
            if (_scanCount == 1)
            {
                // The caller has already set the property to 1, so the ref parameter and the field
                // agree.
                _refNumPerVs =  1;
            }
            else
            {
                temp = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9 * _dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 4 + LineBlankingBeginTime) * _gclkUnitCycle - _gclkUnitCycle - 3 * (_m2TranCntNum + 1));
                nu = (_gclkNumPerScan + (_scanBdProperty.BlankUnitNumPerScan - 4+ LineBlankingBeginTime)) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1);
                defValue = _gclkUnitCycle + (_m2TranCntNum + 1);
                _refNumPerVs = (int)(temp / (nu * _scanCount + defValue));
                // The clamped count goes into the property too; later formulas read refNumPerVs,
                // which now equals _refNumPerVs.
                _refNumPerVs = refNumPerVs = Math.Max(0, _refNumPerVs);
            }

            // On 0 this returns early. GCLK units per scan and brightness efficiency keep the
            // values from any earlier call, and _m2TranCntNum stays 3.
            if (0 == _refNumPerVs)
            {
                return;
            }

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = _gclkNumPerScan;
                _gclkNumPerRef = Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                temp = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9 * _dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan  - 4 + LineBlankingBeginTime) * _gclkUnitCycle - _gclkUnitCycle - 3 * (_m2TranCntNum + 1);
                nu =  _gclkUnitCycle + _m2TranCntNum + 1;
                // The per-cycle share of the budget is spread over the scan lines, less the blank
                // units: 68 for the sample numbers with 733 cycles.
                _totalGclkUintNumPerScan = (int)(((temp / refNumPerVs - nu) / this._scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 4 + LineBlankingBeginTime));
            }
            temp = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9 * this._dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 4 + LineBlankingBeginTime) * this._gclkUnitCycle - _gclkUnitCycle;
            nu = (this.TotalGclkUnitNumPerScan + (_scanBdProperty.BlankUnitNumPerScan - 4 + LineBlankingBeginTime)) * this._gclkUnitCycle * this._scanCount * refNumPerVs;
            defValue = refNumPerVs * this._gclkUnitCycle;
            de = (2 * this._scanCount + 1) * refNumPerVs + 3;
            // The public UpdateParameters copies this to M2TranCntNum. With the sample numbers it
            // comes out at 3, the value assumed above.
            _m2TranCntNum = (int)((temp - nu - defValue) / de - 1);

            temp = Convert.ToSingle((_fieldPeriod - 0.1) / _fieldPeriod);
            nu = Convert.ToSingle(Math.Pow(2, GetF(extendProp.SubField, extendProp.EnGCLKMutiRate, extendProp.GclkDoubleLine)) / (_totalGclkUintNumPerScan + (_scanBdProperty.BlankUnitNumPerScan - 4 + LineBlankingBeginTime)));
            // Share of the field outside 0.1 ms times 2^F over the line time in GCLKs: about 0.757
            // for the sample numbers.
            _brightEfficiency = temp * nu;

        }

        /// <summary>
        /// No row has both flags set, so that combination also throws here.
        /// </summary>
        private byte GetF(int reg1, bool reg2, bool reg3)
        {
            return new List<Tuple<int, bool, bool, byte>>
            {
                new Tuple<int, bool, bool, byte>(4, false, false, 8),  // 4场
                new Tuple<int, bool, bool, byte>(8, false, false, 7),  // 8场
                new Tuple<int, bool, bool, byte>(16, false, false, 6),  // 16场
                new Tuple<int, bool, bool, byte>(32, false, false, 5),  // 32场

                new Tuple<int, bool, bool, byte>(4, true, false, 7),  // 4场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(8, true, false, 6),  // 8场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(16, true, false, 5),  // 16场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(32, true, false, 4),  // 32场，启用GCLK倍频

                new Tuple<int, bool, bool, byte>(4, false, true, 6),  // 4场，启用双行发送
                new Tuple<int, bool, bool, byte>(8, false, true, 5),  // 8场，启用双行发送
                new Tuple<int, bool, bool, byte>(16, false, true, 4),  // 16场，启用双行发送
                new Tuple<int, bool, bool, byte>(32, false, true, 3)   // 32场，启用双行发送
            }.First(x => x.Item1 == reg1 && x.Item2 == reg2 && x.Item3 == reg3).Item4;
        }

        /// <summary>
        /// Returns 0 unless double-line mode is on; otherwise the last matching row sets the
        /// result.
        /// </summary>
        private int GetM(int item1, int item2, bool item3)
        {
            var rt = 0;
            if (item3)
            {
                List<Tuple<int, int, Action>> valueTypes = null;
                (valueTypes = new List<Tuple<int, int, Action>>
                {
                    new Tuple<int, int, Action>(1, 1, () => rt = 1),
                    new Tuple<int, int, Action>(1, 2, () => rt = 2),
                    new Tuple<int, int, Action>(1, 7, () => rt = 3),

                    new Tuple<int, int, Action>(2, 1, () => rt = 2),
                    new Tuple<int, int, Action>(2, 2, () => rt = 3),
                    new Tuple<int, int, Action>(2, 3, () => rt = 4),
                    new Tuple<int, int, Action>(2, 4, () => rt = 5),
                    new Tuple<int, int, Action>(2, 7, () => rt = 6),

                    new Tuple<int, int, Action>(3, 1, () => rt = 4),
                    new Tuple<int, int, Action>(3, 1, () => rt = 4),
                    new Tuple<int, int, Action>(3, 2, () => rt = 5),
                    new Tuple<int, int, Action>(3, 3, () => rt = 6),
                    new Tuple<int, int, Action>(3, 4, () => rt = 7),
                    new Tuple<int, int, Action>(3, 5, () => rt = 8),
                    new Tuple<int, int, Action>(3, 5, () => rt = 8),
                    new Tuple<int, int, Action>(3, 6, () => rt = 10),
                    new Tuple<int, int, Action>(3, 7, () => rt = 12)
                }).ForEach(item =>
                {
                    if (item1 == item.Item1 && item2 == item.Item2)
                    {
                        item.Item3();
                    }
                });
            }
            return rt;
        }

        /// <summary>
        /// Returns 20 for 0. For 1 it returns 5 when both flags are set and 10 otherwise. Any other
        /// value gives 0.
        /// </summary>
        private int GetN(int item1, bool item2, bool item3)
        {
            var rt = 0;
            if (item1 == 0) return 20;

            if (item1 == 1)
            {
                if (item2)
                {
                    if (!item3)
                    {
                        return 10;
                    }
                }
            }

            if (item1 == 1)
            {
                if (item2)
                {
                    if (item3)
                    {
                        return 5;
                    }
                }
            }
            if (item1 == 1)
            {
                if (!item2)
                {
                    return 10;
                }
            }
            return rt;
        }
    }
}
