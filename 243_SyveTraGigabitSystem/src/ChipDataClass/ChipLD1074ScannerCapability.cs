/*
 * Derives LD1074 timing figures for a scan board from its properties and a field frequency. The
 * public UpdateParameters stores the board, works out shift units per sub-field from the module
 * geometry and forces the transfer counts. It then calls the private overload, which computes in
 * order the reference count per field, units per sub-field, gclk units per scan and brightness
 * efficiency. Several of these are written back onto the board, and the read-only properties
 * expose them, so they hold real values only after UpdateParameters has run.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 能力集类.
    /// </summary>
    public class ChipLD1074ScannerCapability : IScanBoardNewCapability
    {
        #region Data Members

        ChipLD1074Caculator _chipCaculator = new ChipLD1074Caculator();
        byte _dclkUnitCycle = 0;
        int _scanCount = 0;
        float _fieldPeriod = 0f; // 场周期单位ms
        float _vsFreq = 60;//场频
        int _blackingTime = 0; //消隐时间
        int _m2TranCntNum = 3;
        GrayRealizeType _grayRealize = GrayRealizeType.GrayScale_12b;
        private int _ctrlEndPoint;
        private int _grayDepth;
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;
        ScanBoardProperty _scanBdProperty = null;
        protected int _partNumPerRef;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0f;
        protected int _minOE = 0;
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>扫描一场的单位数。</summary>
        protected int _totalGclkUnitNumPerScan;
        public static float SUBDIFF = 0.1f;   // 预留给译码与基准计数器
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        #endregion

        #region IChipCapability Members
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units less than TotalUnitNumPerSubField; for example, 4041 gives 4038.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return true;
            }
        }

        public int MinimumOE
        {
            get { return _minOE; }
        }

        public int LightTimePerSubField
        { get; private set; } = 0;

        public int TotalLightCdfResault
        { get; private set; } = 0;

        public int LightTimeNum2
        { get; private set; } = 0;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// The board must be stored before the private overload runs, because that overload reads
        /// most of its inputs from _scanBdProperty. The method returns true in every case.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;

            LEDModuleProperty stdModule = _scanBdProperty.StandardLedModuleProp;
            // Regular boards compute the count from module and board size. A24sI8 drive multiplies
            // it by the serial colour count, and symmetrical output halves it with integer
            // division, so 33 becomes 16. Irregular boards take ShiftUnitNum as is.
            if (!_scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(stdModule.ModulePixelCols, stdModule.ModulePixelRows,
                    stdModule.TotalPointInTable, stdModule.DataDirectType, _scanBdProperty.Width, _scanBdProperty.Height);
                if (stdModule.ScreenDriveType == ScreenDriveType.A24sI8)
                {
                    int serialCortorNum = stdModule.SerialColorNum;
                    _shiftNumPerSubField = serialCortorNum * _shiftNumPerSubField;
                }
                // 增加对称模式
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
            // Both transfer counts are set to 3 on the board, matching the _m2TranCntNum of 3 used
            // in the formulas.
            _scanBdProperty.M1TranCntNum = 3;
            _scanBdProperty.M2TranCntNum = 3;
            // The overload writes the board's RefNumPerVs and sets its GrayDepth to 16 directly
            // through _scanBdProperty.
            UpdateParameters(_scanBdProperty.DclkUnitCycle, _scanBdProperty.GCLKRate,
                (int)_scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                _scanBdProperty.BlankUnitNumPerScan, _scanBdProperty.SubFields,
                ref _scanBdProperty.RefNumPerVs, ref _scanBdProperty.GrayDepth);
            //数据帧行间时间
            _scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
            //总消隐时间
            _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;



            return true;
        }

        /// <summary>
        /// Of its arguments, only gclkUnitCycle and vsFreq feed the formulas; the dclk cycle, scan
        /// count and blanking come from _scanBdProperty. The field period in ms is 1000/vsFreq,
        /// about 16.667 at 60 Hz. Each block below builds a clock budget of 125 * (period - 0.1) *
        /// 1000, about 2,070,833 at 60 Hz.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
           ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = (1000 / vsFreq);
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;
            _m2TranCntNum = 3;
            // The board's gray depth is captured into _grayDepth first, then overwritten with 16.
            _scanBdProperty.GrayDepth = 16;
            int gclkNumPerScan; int validGclkNumPerScan; int brightGclkNumPerScan;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            //计算参考数
            {
                // Single-scan boards take 64 directly. Otherwise the trimmed budget is divided by
                // the clocks per reference and capped at 64. For example, at 60 Hz with dclk 2,
                // gclk 2, no blanking, 1024 gclk and 16 scans: 2,070,751 / (2056 * 16 + 6) gives
                // 62.
                if (_scanCount == 1)
                    _refNumPerVs = 64;
                else
                {
                    float averageTime = (125 * (_fieldPeriod - SUBDIFF)) * 1000 - 9 * _dclkUnitCycle - 25 * gclkUnitCycle - gclkUnitCycle - 3 * (_m2TranCntNum + 1);

                    float averageTime_1 = ((gclkNumPerScan + _blackingTime) * gclkUnitCycle + 2 * (_m2TranCntNum + 1));

                    float averageTime_3 = gclkUnitCycle + _m2TranCntNum + 1; //上升沿和下降沿线间误差14个时钟

                    _refNumPerVs = (int)(averageTime / (averageTime_1 * _scanCount + averageTime_3));
                    _refNumPerVs = _refNumPerVs > 64 ? 64 : _refNumPerVs;
                }
                _scanBdProperty.RefNumPerVs = _refNumPerVs;
            }
            {
                // Subtracts the shift-data collection time from the budget, splits the rest over
                // scans and 16 sub-steps, and divides by the dclk cycle. For example, with 16
                // shift units, dclk 2 and 16 scans at 60 Hz, collection is 406. Then (2,070,427 /
                // 16 - 6) / 16 - 4 = 8083.2, and dividing by 2 gives 4041.
                float averageTime = (float)(125d * (_fieldPeriod - 0.1) * 1000d);//总时钟数
                float averageTime_1 = (20+_shiftNumPerSubField + 8 + 9 + 1 + 7+128*_shiftNumPerSubField/16) * _dclkUnitCycle + 7 * (_m2TranCntNum + 1);//采集时间
                float averageTime_totalGray = averageTime - averageTime_1;//总灰度时间
                float averageTime_3 = _dclkUnitCycle + (_m2TranCntNum + 1);//上升沿和下降沿线间误差14个时钟
                _totalUnitNumPerSubField = (int)(((averageTime_totalGray / (_scanCount) - averageTime_3) / (1 << 4) - (_m2TranCntNum + 1)) / _dclkUnitCycle);
            }
            {
                // Uses the reference count from the first block, so that block must run first.
                // Continuing the example with 62 references: (2,070,805 / 62 - 6) / 16 - 8
                // truncates to 2079. Integer division by gclk 2 gives 1039, minus blanking 0.
                float averageTime = 125 * (_fieldPeriod - SUBDIFF) * 1000 - 9 * _dclkUnitCycle - gclkUnitCycle - 2 * (_m2TranCntNum + 1);
                float averageTime_3 = gclkUnitCycle + (_m2TranCntNum + 1);
                _totalGclkUnitNumPerScan = (int)((averageTime / _refNumPerVs - averageTime_3) / _scanCount - (_m2TranCntNum + 1) * 2) / gclkUnitCycle - _blackingTime;
                // The usable share of the field period times lit units over lit plus blanking
                // units. At 60 Hz with no blanking this is 16.567 / 16.667, about 0.994.
                _brightEfficiency = (float)((_fieldPeriod - 0.1) / _fieldPeriod * (_totalUnitNumPerSubField * 16) / (_totalUnitNumPerSubField * 16 + _blackingTime));
            }
        }

        #endregion
    }
}
