namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// TLC5945扫描板属性计算
    /// </summary>
    public class ChipTLC5945ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// The dclkUnitCycle
        /// </summary>
        private byte _dclkUnitCycle;

        /// <summary>
        /// The scanCount
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// The fieldPeriod
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// The shiftNumPerSubField
        /// </summary>
        private int _shiftNumPerSubField;

        /// <summary>
        /// The blackingTime
        /// </summary>
        private int _blackingTime;

        /// <summary>
        /// The scanBdProperty
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// The VsFreq
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// The fieldWaitTime
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// The totalUnitNumPerSubField
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// 每个子场数据装载移位次数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return this._totalUnitNumPerSubField; }
        }

        /// <summary>
        /// L：每刷新周期最大装载点数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units per subfield are kept back from loading, so 402 total units allow 399
            // loaded pixels.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// BE：亮度效率,当前情况下肯定为1
        /// </summary>
        private float _brightEfficiency;

        /// <summary>
        /// BE：亮度效率,当前情况下肯定为1
        /// </summary>
        public float BrightEfficiency
        {
            get { return this._brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// gclkNumPerRef
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// gclkNumPerRef
        /// </summary>
        public int GclkNumPerRef
        {
            get { return this._gclkNumPerRef; }
        }

        /// <summary>
        /// refNumPerVs
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// refNumPerVs
        /// </summary>
        public int RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }

        /// <summary>
        /// 总灰度数
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// TGCLK：每次扫描的灰度周期数。
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// RT：每刷新周期的GCLK个数
        /// </summary>
        private float _realTotalGclkUnitNumPerScan;

        /// <summary>
        /// RT：每刷新周期的GCLK个数
        /// </summary>
        public float RealTotalGclkUnitNumPerScan
        {
            get { return this._realTotalGclkUnitNumPerScan; }
        }

        /// <summary>
        /// TT：每次扫描的灰度周期数
        /// </summary>
        protected float _tTotalGclkUintNumPerScan;

        /// <summary>
        /// TT：每次扫描的灰度周期数
        /// </summary>
        public float TTotalGclkUnitNumPerScan
        {
            get { return this._tTotalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每个子场的光强时间LightTimePerSubField
        /// </summary>
        public int LightTimePerSubField => 0;

        /// <summary>
        /// 总光强合成结果
        /// </summary>
        public int TotalLightCdfResault => 0;

        /// <summary>
        /// 50A-PWM芯片的消隐时间
        /// </summary>
        public int LightTimeNum2 => 0;

        /// <summary>
        /// The m1TranCntNum
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// The m2TranCntNum
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// The chipCaculator
        /// </summary>
        private ChipTLC5945Caculator _chipCaculator = new ChipTLC5945Caculator();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="scanBdProperty"> 扫描板全属性。</param>
        /// <param name="vsFreq"> 场频。</param>
        /// <returns>结果。</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The property is stored before the private overload runs, because that overload and
            // GetToalUnitShiftNumPerSubField read it from the field.
            _scanBdProperty = scanBdProperty;
            // The shift count must be known before the total unit count is computed, since the
            // data generation time depends on it.
            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // With blank line clearing on, the reserved wait per field drops from 0.1 ms to
                // 0.03 ms, leaving more time for shifting.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // refNumPerVs and gclkRate are passed by reference; only the single-scan branch
            // assigns refNumPerVs, setting it and the local refresh field to one.
            UpdateParameters(vsFreq, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GCLKRate);

            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The cast to ushort keeps only the low 16 bits, but this class never assigns the
            // source field, so the value written is whatever the field holds, 0 by default.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// 根据场频计算相关扫描板属性
        /// </summary>
        /// <param name="vsFreq"> 场频。</param>
        /// <param name="refNumPerVs"> 每场刷新次数。</param>
        /// <param name="gclkRate"> GCLK频率</param>
        private void UpdateParameters(float vsFreq, ref int refNumPerVs, ref byte gclkRate)
        {
            // vsFreq must be non-zero; 60 Hz gives a field period of about 16.667 ms.
            _fieldPeriod = 1000 / vsFreq;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            // The scan count comes from the ScanType enum's numeric value and is used as a divisor
            // below, so it must not be zero.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _vsFreq = vsFreq;

            // Single-scan boards use a fixed blanking of 5 units and one refresh per field instead
            // of the board's blank setting.
            if (_scanCount == 1)
            {
                _blackingTime = 5;
                _refNumPerVs = refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // Must run after the blanking, transfer counts and field period are set, since the
            // calculation reads all of them.
            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();

            // 芯片PWM模式，每个灰度范围
            _gclkNumPerRef = 4096;

            _brightEfficiency = 1;
        }

        /// <summary>
        /// 每个子场数据装载移位次数。
        /// </summary>
        /// <returns>移位次数。</returns>
        private int GetToalUnitShiftNumPerSubField()
        {
            // Field time in ms is converted to timing units at 125 per microsecond: (16.667 - 0.1)
            // * 1000 * 125 is about 2,070,833.
            float vsFieldLengthUs = System.Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);

            // Example with DclkUnitCycle 10, transfer count 3 and 320 shift units: 10 + 8 + 328 *
            // 12 = 3954.
            float dataGenerationLengthUs = (_dclkUnitCycle + 2 * (_m1TranCntNum + 1) + (_shiftNumPerSubField + 8) * 12);
            float minimumBlankingTimeUs = (_dclkUnitCycle + (_m1TranCntNum + 1));
            float minRefLengthUs = (3 * (_m1TranCntNum + 1) + 6 * _dclkUnitCycle);

            // Remaining time is divided by refreshes per field and by scans, then converted to
            // 12-cycle shift units; the cast truncates before division, and a zero RefNumPerVs or
            // DclkUnitCycle makes the result depend on float infinity or integer divide by zero.
            int totalUShiftNumPerSubField = (int)(((vsFieldLengthUs - dataGenerationLengthUs) / _scanBdProperty.RefNumPerVs - minimumBlankingTimeUs) / _scanCount - minRefLengthUs) / (_dclkUnitCycle * 12) - _blackingTime;

            if (_scanCount == 1)
            {
                // Single-scan boards give up a further 160 units; the result can go negative when
                // the board is overloaded.
                totalUShiftNumPerSubField -= 160;
            }

            return totalUShiftNumPerSubField;
        }
    }
}
