/*
 * Derives HX8128 scan-board timing from a ScanBoardProperty and a VS frequency, then writes the
 * results back into that property. UpdateParameters copies the board's cycle counts, scan count
 * and ref count into fields. It picks the blanking time and ref count by whether the scan count is
 * 1, then runs CaculateAllParameters. That method fills, in order, the total units per subfield,
 * the GCLK counts per scan, the M2 transfer count and the brightness efficiency, each step reading
 * fields set before it. An exception there sets _caculateFailed, and UpdateParameters then returns
 * false without writing results back; the properties hold meaningful values only after
 * UpdateParameters has run.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描卡上每行一个模组的时钟线的能力
    /// </summary>
    public class ChipHX8128AScannerCapability : IScanBoardNewCapability
    {
        private float _vsFreq = 60.0f;
        private float _fieldWaitTime = 0.08f;
        private int _m1TranCntNum = 10;
        private int _m2TranCntNum = 3;
        private float _shiftNumPerSubField = 128;
        private byte _dclkUnitCycle = 0; //一个dclk unit的cycle数
        private byte _gclkUnitCycle = 0; //一个gclk unit的cycle数
        private int _scanCount = 0;
        private float _fieldPeriod = 0.0f;
        private int _blackingTime = 0; //每扫描的空白周期数（gclk units）

        // 结果属性
        private int _gclkNumPerScan = 0;
        /// <summary>
        /// Reset at the start of every UpdateParameters call and set only by the catch block in
        /// CaculateAllParameters.
        /// </summary>
        private bool _caculateFailed = false;
        private ChipHX8128Caculator _chipCaculator = new ChipHX8128Caculator();

        ScanBoardProperty _scanBdProperty;
        protected int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        protected int _gclkNumPerRef; // 每ref中GCLK port上的脉冲数
        protected int _refNumPerVs;   // 输出VS的间隔中含有ref的个数
        protected int _totalGclkUintNumPerScan;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }
        public int RefNumPerVs { get { return _refNumPerVs; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }
        public int LightTimePerSubField { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        protected static readonly int BLACKTIME_STATIC = 5;//单次扫描空白GCLK个数

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;

            // Field period from the VS frequency: 60 Hz gives 1000 / 60 ≈ 16.67, and a zero
            // frequency gives float infinity here rather than an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _m2TranCntNum = scanBdProp.M2TranCntNum;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _m1TranCntNum = _scanBdProperty.DclkUnitCycle;
            _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _vsFreq = vsFreq;
            // A scan count of 1 uses the fixed BLACKTIME_STATIC and forces the ref count to 1,
            // writing that 1 to the property at once, even if the calculation later fails; other
            // scan counts take the blanking units from the board.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _refNumPerVs = 1;
                _scanBdProperty.RefNumPerVs = _refNumPerVs;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            _caculateFailed = false;
            CaculateAllParameters(_scanBdProperty.SubFields);
            if (_caculateFailed)
            {
                return false;
            }

            // Results are written back only after a successful calculation.
            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProp.RefNumPerVs = _refNumPerVs;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        protected virtual void CaculateAllParameters(int partNumPerRef)
        {
            try
            {
                #region _totalUnitNumPerSubField

                float fASICDownloadDataTime = 0;  //FIFO不空的时间
                float fGate2DataStartupTime = 0;  //Gclk进来的话数需要的时间 
                float fIntervalOfTwoGclkForScanner = 0;

                // If ChipPropey is not a ChipHX8128RGBVExtendProperty, the as-cast gives null and
                // the member access throws, which the catch turns into a failed calculation; the
                // ratio is P / (M × N).
                float CurPNRatio = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).P / (float)
                    ((_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).M * (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).N);
                float PixelGCLKRatioMax = 125.0f / _scanBdProperty.DclkUnitCycle;
                // With 60 Hz: 125 × (16.667 − 0.08) × 1000 ≈ 2,073,333, the budget that the
                // startup and per-scan costs are taken from.
                fASICDownloadDataTime = Convert.ToSingle((125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f));
                fGate2DataStartupTime = (30 + (this._shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 6 * (_m1TranCntNum + 1);
                fIntervalOfTwoGclkForScanner = _dclkUnitCycle + (_m1TranCntNum + 1);
                // The budget minus startup is split per scan, the GCLK interval removed, the rest
                // divided by 16, one M1 transfer (m1 + 1) removed, then divided by the DCLK unit
                // cycle and truncated; a scan count of 1 then loses a further 160 units.
                _totalUnitNumPerSubField = (int)((((fASICDownloadDataTime - fGate2DataStartupTime) / _scanCount - fIntervalOfTwoGclkForScanner) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
                if (_scanCount == 1)
                {
                    _totalUnitNumPerSubField -= 160;
                }

                #endregion

                #region _refNumPerVs 计算规则
                if (_scanCount == 1)
                {
                    _refNumPerVs = 1;
                }
                else
                {
                    // Multi-scan uses 32 refs per subfield step: SubField 1 gives 32 × 2 = 64,
                    // SubField −1 gives 0, and lower values are clamped to 0.
                    _refNumPerVs = 32 * ((_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).SubField + 1);
                    _refNumPerVs = Math.Max(0, _refNumPerVs);
                }
                #endregion

                // The early return leaves _caculateFailed false, so UpdateParameters still returns
                // true and writes back the values computed up to this point.
                if (_refNumPerVs == 0) return; // 避免除零引发的异常。可以暂时允许用户输入这种不合法的值，但依然无法输出显示。

                #region GCLK number per refresh

                _gclkNumPerScan = _chipCaculator.GetGclkNumPerScan(_scanBdProperty);

                #region 计算TotalGclkUintNumPerScan
                if (_scanCount == 1)
                {
                    _totalGclkUintNumPerScan = _gclkNumPerScan;
                    // 125.0f/_gclkUnitCycle keeps the fraction, so a unit cycle of 3 gives
                    // 41.67; a unit cycle of zero throws and is caught below.
                    _gclkNumPerRef = Convert.ToInt32((125.0f / _gclkUnitCycle) * 1000000 / _vsFreq);
                }
                else
                {
                    fASICDownloadDataTime = Convert.ToSingle((125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f));
                    fGate2DataStartupTime = 31 * (this._dclkUnitCycle) + this._gclkUnitCycle + 4 * (_m2TranCntNum + 1);
                    fIntervalOfTwoGclkForScanner = _gclkUnitCycle + _m2TranCntNum + 1;
                    // Budget minus startup is divided across refs, the GCLK interval removed, the
                    // rest divided across scans, two M2 transfers removed, divided by the GCLK
                    // unit cycle, and the blanking units taken off.
                    _totalGclkUintNumPerScan = (int)((((fASICDownloadDataTime - fGate2DataStartupTime) / _refNumPerVs - fIntervalOfTwoGclkForScanner) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);
                }
                #endregion

                #endregion

                #region 计算MCount1TranCntNum

                // The M2 transfer count is refitted to the time left after all GCLK units across
                // every scan and ref; on the scan-count-1 path fASICDownloadDataTime still holds
                // its first value. With 16 scans and 64 refs the divisor is 2 × 16 × 64 + 64 + 4 =
                // 2116.
                fGate2DataStartupTime = Convert.ToSingle((_totalGclkUintNumPerScan + _blackingTime) * _scanCount * _refNumPerVs * _gclkUnitCycle);
                fIntervalOfTwoGclkForScanner = _refNumPerVs * _gclkUnitCycle;
                float fDataStartupTime = (2 * _scanCount * _refNumPerVs + _refNumPerVs + 4);
                _m2TranCntNum = (int)Math.Floor((fASICDownloadDataTime - fGate2DataStartupTime - fIntervalOfTwoGclkForScanner) / fDataStartupTime - 1);
                #endregion

                // 计算亮度效率。
                _brightEfficiency = (float)(Math.Pow(2.0, _scanBdProperty.GrayDepth) / 4.0 * _scanCount *
                    (_vsFreq / (PixelGCLKRatioMax * CurPNRatio * 1000000)));
            }
            catch (Exception)
            {
                _caculateFailed = true;
            }
        }
    }
}
