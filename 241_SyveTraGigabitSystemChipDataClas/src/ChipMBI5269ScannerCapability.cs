/*
 * Computes MBI5269 scan timing for one board and frame rate: shift units per subfield, GCLK counts
 * per scan, brightness efficiency and the M1/M2 transition counts. The public UpdateParameters
 * stores the board, counts shift units and copies the chip's extended clock settings. It then runs
 * the private overload, which calls GetBreakUpNumber and derives everything in 125 MHz ticks.
 * Results land in this object's fields and back on the ScanBoardProperty. Most getters read zero
 * until the first update.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    public class ChipMBI5269ScannerCapability : IScanBoardNewCapability
    {

        #region Paramater
        #region protected

        protected int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units fewer than the subfield total; before any update this is -3.
            get { return _totalUnitNumPerSubField - 3; }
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


        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        #endregion

        #region private~computing

        protected int _totalGclkUintNumPerScan = 0;
        private float _realTotalGclkUnitNumPerScan = 0.0f;
        protected float _tTotalGclkUintNumPerScan = 0.0f;

        private byte _dclkUnitCycle = 0;

        private int _scanCount = 0;

        private float _fieldPeriod = 0.0f;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;

        private ChipMBI5269Caculator _chipCaculator = new ChipMBI5269Caculator();

        private ChipMBI5269RGBVExtendProperty _extendProperty = new ChipMBI5269RGBVExtendProperty();

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public float RealTotalGclkUnitNumPerScan
        {
            get { return _realTotalGclkUnitNumPerScan; }
        }
        public float TTotalGclkUnitNumPerScan
        {
            get { return _tTotalGclkUintNumPerScan; }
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
        #endregion

        #region Funtion
        /// <summary>
        /// Order matters: _shiftNumPerSubField and _extendProperty must be set before the private
        /// overload, which reads both.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            // If the chip property is not the RGBV extend type, _extendProperty keeps whatever
            // values it already had.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipMBI5269RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).CopyTo(_extendProperty);
            }
            if (scanBdProperty.IsOpenClearBlankLine) _fieldWaitTime = 0.03f; //黑线专用
            else _fieldWaitTime = 0.1f;

            // RefNumPerVs and GCLKRate are passed by ref, so the overload sees GetBreakUpNumber's
            // write to RefNumPerVs and sets GCLKRate in place.
            UpdateParameters(vsFreq, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GCLKRate);
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The ushort cast keeps only the low 16 bits of the per-scan GCLK count.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            /* Dclk数由BrightE决定，所以当Dclk个数小于ApproximatGclkNum时，防止OE败笔，进行软件伪造的Gclk补足数*/
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // M2TranCntNum receives the value the overload recomputed and clamped, not the 3 it
            // started from.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        private void UpdateParameters(float vsFreq, ref int refNumPerVs, ref byte gclkRate)
        {
            // Frame period in milliseconds; for example, 60 Hz gives about 16.67 ms.
            _fieldPeriod = (1000.0f / vsFreq);
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _vsFreq = vsFreq;
            // A scan count of 1 uses a fixed blanking of 5 units; other scan types take the
            // board's blank units per scan.
            if (_scanCount == 1)
            {
                _blackingTime = 5;
                _refNumPerVs = 1;
            }
            else _blackingTime = _scanBdProperty.BlankUnitNumPerScan;

            _m1TranCntNum = 3; // _m2TranCntNum =1时有抖动
            _m2TranCntNum = 3;

            // Computed before GetBreakUpNumber, with _m1TranCntNum just reset to 3, so it does not
            // depend on the breakup result.
            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();
            // Its return value is not checked; an unknown gray depth still writes 64 refreshes and
            // 512 GCLKs.
            _chipCaculator.GetBreakUpNumber(_scanBdProperty);
            // refNumPerVs aliases the board's RefNumPerVs, so this reads the value
            // GetBreakUpNumber just stored.
            _refNumPerVs = refNumPerVs;

            _gclkNumPerRef = _scanBdProperty.GclkNumPerScan;
            /* TB6_4 = (M/(Div*P)) N*125MHz */
            float tb6_4 = 125.0f / (_scanBdProperty.DclkUnitCycle * 2.0f) * _extendProperty.M / (_extendProperty.N * _extendProperty.Div * _extendProperty.P);

            /* TGO = (Gclk214_del(8))+高有效补偿时间+1 */
            float tgo = (_gclkNumPerRef + _extendProperty.HighAshouplingLevel + 4 + _extendProperty.CompsentionTime + _extendProperty.GradientTransitionOptimizationTime) / tb6_4;
            _realTotalGclkUnitNumPerScan = tgo;

            /* X= 125 ( Period-Wait Time) - (十九种Tsp+Dclk 213 +Blank ) - 4 (M2_Tran_cnt_num +1) */
            /* Tgo_scan =[ ( X/Ref_num_per_vs - Dclk219-(M2_tran+1) )/Scan - 2(M2_tran +1)]/Din */
            float x = 125.0f * (_fieldPeriod - 0.1f) * 1000 - (_shiftNumPerSubField + 8 + _blackingTime + 9 + 1) * _dclkUnitCycle - 4 * (_m2TranCntNum + 1);
            // The remaining ticks are split across refreshes and scan lines. They are then turned
            // into GCLK units by dividing by the DCLK unit cycle, and the blanking is subtracted.
            _tTotalGclkUintNumPerScan = ((x / _refNumPerVs - _dclkUnitCycle - (_m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blackingTime;

            _totalGclkUintNumPerScan = (int)(_tTotalGclkUintNumPerScan);
            gclkRate = _dclkUnitCycle;

            /*  Bright** Efficiency= (period-waitTime)/period*Scan*N2*Gclk215**16/1024**(Din+Blank2 )  */
            /*  Bright** Efficiency=1-X(ms)/period */
            // 3263 M需要2倍计算
            x = _gclkNumPerRef * (float)(_extendProperty.N * _extendProperty.Div * _extendProperty.P) * 2 / _extendProperty.M;
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * (float)x / (_totalGclkUintNumPerScan + _blackingTime);

            //  m2_tran_cnt_num 125MHz = [( X/Ref_num_per_vs /1000 – Dclk219 -(M2_tran+1))/ Scan -2(M2_tran +1)]/Dclk219 
            //  % 
            //  例如  2 ms 场 ，非隔行，通道个数 1920  。有消隐 (对于640*480 测试屏等) X= 2ms*125MHz(n) *1000 – (1920+8+2+53)*2 -4*(1+1) 
            //  对于没有消隐得屏 X= 2ms*125MHz(n) *1000 – (1920+8+2+9)*2 -4*(1+1)  Blackingtime 就是消隐光的时间  
            //  如果是隔行扫描一个子场的时间时场时间的一半。即 X 的值减半。

            // 子场宽度等于子场时间减去间隔时间  X控制显示的子场时间,bit->ns
            x = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000 - ((_shiftNumPerSubField + 8) * 3 + _blackingTime + 9 + 1) * _dclkUnitCycle;
            // 每行所用时间，包括消隐时间
            float lineTime = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            //最后一个低Gclk时间
            float lastTime = _dclkUnitCycle * _refNumPerVs;
            //额外的时间
            float extraTime = 6 + (2 * _scanCount + 1) * _refNumPerVs;
            // The spare ticks left after all lines and the final low GCLK, divided by the
            // per-transition cost, give the M2 count; it is then clamped to 3–64.
            _m2TranCntNum = (int)((x - lineTime - lastTime) / extraTime - 1);
            if (_m2TranCntNum < 3) _m2TranCntNum = 3;
            if (_m2TranCntNum > 64) _m2TranCntNum = 64;
        }

        private int GetToalUnitShiftNumPerSubField()
        {
            //85H = M1_Tran_Cnt_Num （X(输出时间控制)-单元时间-M1_Tran_Cnt_num-3X移位时钟-Gclk119-1）/  X移位时钟 – M1_Tran_Cnt_Num -1
            float x = Convert.ToSingle((125.0f * (_fieldPeriod - _fieldWaitTime) * 1000));
            //BMA010的Gclk214(原来Gclk113)
            float timeCount = (9 + (20 + _shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            float unitTime = _dclkUnitCycle + (_m1TranCntNum + 1);
            // Ticks left after the fixed overhead are divided per scan line, then by 16, then
            // converted to DCLK units; MaxLoadedPixels and the board's TotalUnitNum both derive
            // from this.
            int ret = (int)((((x - timeCount) / _scanCount - unitTime) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            // Static scans (scan count 1) lose a further 160 units.
            if (_scanCount == 1) ret = ret - 160;
            return ret;
        }
        #endregion
    }
}
