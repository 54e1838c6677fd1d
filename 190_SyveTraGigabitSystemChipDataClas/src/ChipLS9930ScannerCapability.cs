/*
 * Works out LS9930 scan-board timing from a ScanBoardProperty and a frame rate and writes results
 * back into that property. The public UpdateParameters fixes the shift-unit count, the field wait
 * time and the transfer counts, then hands clock cycles, scan count, blank units and subfield
 * figures to the private overload, which derives the minimum OE, units per subfield and bright
 * efficiency. CaculateAllParameters derives the refresh count per frame, GCLK units per scan and
 * the M2 transfer count, using the calculator's fixed GCLK table. All results sit in instance
 * fields, so the read-only properties return the values from the latest call.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9930ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Set by both calculation methods and zeroed when the private UpdateParameters fails.
        /// </summary>
        protected int _totalUnitNumPerSubField;
        /// <summary>
        ///总时钟=每一行刷新周期
        /// </summary>
        private int _minOE;
        private float _vsFreq = 60f;
        /// <summary>
        /// Chosen by the public UpdateParameters from IsOpenClearBlankLine and subtracted from
        /// _fieldPeriod in CaculateAllParameters.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        public static float SUBDIFF = 0.15f;
        private int _m1TranCntNum = 3;
        /// <summary>
        /// CaculateAllParameters uses the current value and then replaces it, never below 3, so its
        /// result depends on the previous call.
        /// </summary>
        private int _m2TranCntNum = 3;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;//74HC595芯片个数/子场
        protected static readonly int BLACKTIME_STATIC = 5;
        private float _brightEfficiency = 0f;//白平衡系数
        private int _blackingTime; //必要黑点数

        private Common.ScanBoardProperty _scanBdProperty;
       ChipLS9930Caculator _chipCaculator = new ChipLS9930Caculator();
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }


        public int MaxLoadedPixels
        {
            get
            {
                // 200 units give 197; after a failed calculation the unit count is 0, so this
                // returns -3.
                return _totalUnitNumPerSubField - 3;
            }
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
            get { return _minOE; }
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
        public int LightTimeNum2
        {
            get { return 0; }
        }
        #region
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        public bool UpdateParameters(Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            Common.LEDModuleProperty modPop = scanBdProperty.StandardLedModuleProp;
            // ShiftNumPerSubField
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum
                    (modPop.ModulePixelCols, modPop.ModulePixelRows,
                    modPop.TotalPointInTable,
                    modPop.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);
                // For this driver the count is multiplied by the serial colour count: 3 colours
                // and 8 units give 24.
                if (modPop.ScreenDriveType == Common.ScreenDriveType.DriverIC_SM16137)
                {
                    int scienChipNumPerShiftDataPin = modPop.SerialColorNum;
                    _shiftNumPerSubField = scienChipNumPerShiftDataPin * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving rounds down, so 9 becomes 4.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;// 一个扫描板的74芯片
            }
            #region 预留使用
            _scanBdProperty = scanBdProperty;
            // Both branches enable the transfer counts and set both to 3; only the wait time
            // differs, 0.030 against 0.1.
            if (_scanBdProperty.IsOpenClearBlankLine)// 开关回到顶部显示画面黑条功能
            {
                _fieldWaitTime = 0.030f; //扫描等待时间 s
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                _fieldWaitTime = 0.1f; //扫描等待时间 s
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            #endregion
            // RefNumPerVs and GrayDepth are passed by reference, but the private overload does not
            // assign them, so they keep their incoming values.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                    scanBdProperty.GCLKRate,
                    (int)(scanBdProperty.StandardLedModuleProp.ScanType),
                    vsFreq,
                    scanBdProperty.BlankUnitNumPerScan,
                    scanBdProperty.SubFields,
                    scanBdProperty.SubFieldPart[0],
                    ref scanBdProperty.RefNumPerVs,
                    ref scanBdProperty.GrayDepth
                    );
            // A zero refresh count returns before the per-scan GCLK count and transfer counts are
            // written.
            if (scanBdProperty.RefNumPerVs == 0)
            {
                return false;
            }
            // The cast keeps only the low 16 bits.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        #endregion
        /// <summary>
        /// 计算芯片的各个参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK的周期cycle个数</param>
        /// <param name="gclkUnitCycle">GCLK的周期cycle个数</param>
        /// <param name="scanCnt">行扫数</param>
        /// <param name="vsFreq">场 频率</param>
        /// <param name="blackTime">必要黑点周期个数cycle</param>
        /// <param name="partNumPerRef">一个扫描板所有物理行的数 </param>
        /// <param name="subfieldNumPerPart">一个logic扫描板的子场数</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, byte subfieldNumPerPart, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;//扫描数
            // Field period in milliseconds: 60 Hz gives about 16.67.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;//necessary blackTime

            #region 计算toe 和 必要黑点数的方法
            try
            {
                // When the divisor is zero, the integer division throws. The catch then
                // clears the OE, unit count and efficiency values.
                float x = ((int)((_fieldPeriod - 0.30f) * 125 * 1000 / dclkUnitCycle) - refNumPerVs * partNumPerRef * blackTime * _scanCount) / ((partNumPerRef * subfieldNumPerPart * _scanCount + 1) * refNumPerVs);
                // With the example above, (15038 - 13) * 4 / 32 truncates to 1878.
                _minOE = (int)((x - 13) * dclkUnitCycle / 32f);
                _totalUnitNumPerSubField = (int)x;
                // The denominator is integer, but the division is in float, so a zero unit count
                // or part count yields Infinity or NaN here, not an exception.
                _brightEfficiency = _scanCount * (_totalUnitNumPerSubField - 13) * (7.171875f + 2 * partNumPerRef + 0.65625f * partNumPerRef) / (_scanCount * partNumPerRef * _totalUnitNumPerSubField * 3);
            }
            catch
            {
                _minOE = 0;
                _totalUnitNumPerSubField = 0;
                _brightEfficiency = 0f;
            }
            #endregion

        }
        /// <summary>
        /// 计算 RefNum 跟 TotalGclkUnitNumPerScan
        /// </summary>
        /// <param name="refNumPerVs"></param>
        private void CaculateAllParameters(ref int refNumPerVs)
        {
            // Uses the field period net of _fieldWaitTime, unlike the fixed 0.30 margin in the
            // private UpdateParameters.
            float Tvs = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);//一场像素时钟数(每个cycle有32个像素时钟)
            float BCLT = (5 * (_shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * _dclkUnitCycle + _dclkUnitCycle + 14 * (_m1TranCntNum + 1) + 14;
            float LLT = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;
            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            // _scanBdProperty must already be set by the public UpdateParameters, and the table is
            // chosen from that property's RefNumPerVs, the value before this method computes a new
            // one.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            // Per-line time after fixed frame overhead, per-line overhead and transfer count, in
            // DCLK units; Convert.ToInt32 rounds to nearest, ties to even.
            _totalUnitNumPerSubField = Convert.ToInt32((((((float)Tvs - BCLT) / _scanCount) - LLT) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);


            float Tvs_GCLK = 125 * (_fieldPeriod - _fieldWaitTime) * 1000; //一场时钟数 每个cycle有32个时钟（GCLK）
            float GCLK_blank = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
            float RefNumTime = (gclkNumPerScan + _blackingTime) * _scanCount * _gclkUnitCycle + (_m2TranCntNum + 1 + 1) * 2 * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;
            float Result = (Tvs_GCLK - GCLK_blank) / RefNumTime;
            // The refresh count is the whole number of refresh periods that fit in the frame's
            // GCLK time after blanking, floored at 0 and written to the caller before the early
            // return.
            _refNumPerVs = (int)Result;
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            if (_refNumPerVs == 0)
            {
                return;
            }

            Tvs_GCLK = 125 * (_fieldPeriod - _fieldWaitTime) * 1000; //一场时钟数 每个cycle有32个时钟（GCLK）
            GCLK_blank = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
            // The time of one refresh period, after its per-refresh overhead.
            float Scan1Time = (Tvs_GCLK - GCLK_blank) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1) - 1;
            // Per-scan GCLK units: the refresh time split across the scans, less transfer overhead
            // and blanking.
            _totalGclkUintNumPerScan = (int)((Scan1Time / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);
            // Uses the table's valid count: 2 refreshes at 512 give 1024.
            _gclkNumPerRef = _refNumPerVs * validGclkNumPerScan;
            float Tvs_GCLK_Remind = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
            float GCLK_used = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
            float TranDivisor = 4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;
            // The M2 count spreads the GCLK time left over after all refreshes across the transfer
            // slots, less 2.
            _m2TranCntNum = (int)((Tvs_GCLK_Remind - GCLK_used) / TranDivisor - 2);
            if (_m2TranCntNum < 3)
            {
                _m2TranCntNum = 3;
            }

            // The share of the frame not spent waiting, times the bright GCLK count over the
            // per-scan units plus blanking.
            _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * brightGclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime);
        }

    }
}
