/*
 * Turns a scan board's settings and a frame rate into CS2066 timing figures and writes them back
 * onto the board's ScanBoardProperty. The public UpdateParameters stores the board and picks a
 * field wait time. It then calls the private UpdateParameters, which loads the clock cycles, scan
 * count and reference count into fields and runs CaculateAllParameters. That method derives units
 * per subfield, GCLKs per scan, reference pulses per frame, the line-blank transfer count and
 * brightness efficiency, using GetF for the subfield exponent. Results live in instance fields
 * shared by these methods and the read-only properties, which show the latest update and start
 * from zero-initialised fields.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 用途：计算扫描参数
    /// </summary>
    public class ChipCS2066ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle = 0;    // DCLK时钟周期(ns)
        private byte _gclkUnitCycle = 0;    // GCLK时钟周期(ns)
        private int _scanCount = 0;         // 扫描线数
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;         // 每场消隐时间
        /// <summary>
        /// Wait time in ms subtracted from each frame period; the public UpdateParameters
        /// overwrites it with 0.03 or 0.1 before every calculation.
        /// </summary>
        private float _fieldWaitTime = 0.1f; // 场间隔时间，单位ms
        private int _gclkNumPerScan = 0;
        //行消隐参数
        private int _m1TranCntNum = 3;
        /// <summary>
        /// Both transfer counts start at 3. Only this one is recomputed, in CaculateAllParameters,
        /// while _m1TranCntNum is passed back to the board unchanged.
        /// </summary>
        private int _m2TranCntNum = 3;
        // 扫描板变量
        private ScanBoardProperty _scanBdProperty = null;
        // 芯片变量
        private ChipCS2066Caculator _chipCaculator = new ChipCS2066Caculator();
        //消隐时间
        protected static readonly int BLACKTIME_STATIC = 5;

        #region IScannerCapability 成员

        public ChipCS2066ScannerCapability()
        {
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）屏内总驱动点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）场内最多可以加载的有效像素点数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units fewer than the per-subfield total; before any update this is -3,
                // because the total starts at 0.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// 获取是否有最低OE倍率
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取扫描板最低OE倍率
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）一个参考点（DE）周期内GCLK个数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）一个场周期内的参考点（DE）个数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 获取某屏属性双扫结构中的第一个扫描板（即屏内第二块扫描板）一扫描周期内的GCLK总数.
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        /// <summary>
        /// 获取亮时间,1220扫描板ic特有
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取亮时间总结果,1220扫描板ic特有
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 设置、获取 SCLK60个数
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Kept in a field because the private overloads and CaculateAllParameters read the
            // board's clock, blank and subfield settings from it. A null board throws on the next
            // line.
            _scanBdProperty = scanBdProperty;
            // When IsOpenClearBlankLine is set, only 0.03 ms of each frame period is held back
            // instead of 0.1 ms, which leaves more time for the formulas that follow.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            UpdateParameters(vsFreq);
            // Results are copied onto the board only after the calculation has run; the GCLK
            // counts are narrowed to ushort.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            // Every path that completes returns true; a failure inside the calculation surfaces as
            // an exception rather than false.
            return true;
        }

        #endregion

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="vsFreq">场频率(Hz)</param>
        private void UpdateParameters(float vsFreq)
        {
            // Frame period in ms, e.g. 1000/60 ≈ 16.667 at 60 Hz. A vsFreq of 0 gives infinity in
            // float arithmetic rather than an exception here.
            _fieldPeriod = 1000 / vsFreq;
            // The scan type enum's integer value is used directly as the number of scan lines in
            // every formula below.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _vsFreq = vsFreq;
            // A scan count of 1 is static drive: blanking time is fixed at BLACKTIME_STATIC, and
            // one reference pulse per frame is forced on both the field and the board.
            if (_scanCount == 1)        // 静态
            {
                _blackingTime = BLACKTIME_STATIC;
                _scanBdProperty.RefNumPerVs = _refNumPerVs = 1;//静态显示，一场只有一个DE。
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            // The board's own RefNumPerVs field is passed by ref, so the reference count worked
            // out below lands on the board directly.
            CaculateAllParameters(
                _scanBdProperty.StandardLedModuleProp.DriverChipType,
                ref _scanBdProperty.RefNumPerVs,
                _scanBdProperty.SubFields);

            // Gray depth is computed last because it needs the reference count that
            // CaculateAllParameters has just produced.
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScale(_scanBdProperty.SubFields, _refNumPerVs);
        }
        /// <summary>
        /// 更新参数
        /// </summary>
        private void UpdateParameters(
            ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
            ref int refNumPerVs, ref byte grayScale)
        {
            // This overload takes its inputs as arguments but still reads SubFields from
            // _scanBdProperty, and CaculateAllParameters reads the board too. The board must
            // therefore already have been stored by the public UpdateParameters.
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            if (_scanCount == 1)   // 静态
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;//静态显示，一场只有一个DE。
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
            grayScale = _chipCaculator.GetGrayScale(
                    _scanBdProperty.SubFields, refNumPerVs);
        }

        /// <summary>
        /// 计算所有参数（静态也可以计算）
        /// </summary>
        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            float temp1 = 0F;
            float temp2 = 0F;

            //前置数据，先算出1行的点数
            temp2 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000F / _dclkUnitCycle);
            // Example: 60 Hz, a 0.1 ms wait and an 8 ns DCLK give temp2 ≈ 125*16.567*1000/8 ≈
            // 258,854. With ShiftUnitNum 0 and 16 scan lines, (258,854 − 59)/256 ≈ 1010.9, which
            // Convert.ToInt32 rounds to 1011. A DCLK cycle of 0 makes temp2 infinite, and
            // Convert.ToInt32 then throws OverflowException.
            _totalUnitNumPerSubField = Convert.ToInt32((temp2 - 51 - (_scanBdProperty.ShiftUnitNum + 8)) / (16 * _scanCount));

            if (_scanCount == 1)
            {
                // Static drive loses a further 160 units from the per-subfield total.
                _totalUnitNumPerSubField -= 160;
            }
            byte division = 1;   // PLL分频系数
            byte multiplier = 1; // PLL倍频系数
            float resault = 0;
            try
            {
                // The board's chip properties are read as ChipCS2066RGBVExtendProperty. If
                // ChipPropey is null or of another type, the as cast gives null and the member
                // access throws. The empty catch then leaves division and multiplier at 1, and
                // _gclkNumPerScan at its previous value (0 on a fresh instance).
                division = (byte)((_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDivision + 1);
                multiplier = (byte)((_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDoubling + 1);
                // Example: SubFields 4 gives f = 8, so (256 + 32) * 1 / 1 = 288 GCLKs per scan;
                // register fields of 1 and 0 (divide by 2, multiply by 1) give 576. The arithmetic
                // runs in double and is truncated by the int cast.
                _gclkNumPerScan = (int)((Math.Pow(2, GetF()) + 32) * division / multiplier);
            }
            catch
            {
            }
            if (_scanCount == 1)      // 静态
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Usable frame time left after the fixed DCLK overhead and one blank period.
                // Dividing it by temp1, the cost of one reference pulse across all scan lines,
                // gives how many pulses fit.
                temp2 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000F - 31 * _dclkUnitCycle) - _dclkUnitCycle - 20
                    - _scanBdProperty.BlankUnitNumPerScan * _dclkUnitCycle;
                temp1 = (_gclkNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * _scanCount * _dclkUnitCycle + 5 * _scanCount * 2 + (_dclkUnitCycle + 5);
                _refNumPerVs = (int)(temp2 / temp1);
                // Truncation and the clamp keep the count a non-negative whole number, which is
                // written back through the ref parameter. A budget too small for one pulse gives
                // 0; everything below is then skipped, and the GCLK, transfer-count and efficiency
                // fields keep their earlier values.
                _refNumPerVs = refNumPerVs = Math.Max(0, _refNumPerVs);
            }

            //--------------------------------
            if (_refNumPerVs == 0)
            {
                //row 和frame的值使用不变
            }
            else
            {
                //求出每个REF DE之间GCLK数
                //求出每行之间的GCLK数

                if (_scanCount == 1)  // 静态显示时，1个GCLK对应一个显示周期。
                {
                    _totalGclkUintNumPerScan = _gclkNumPerScan;
                    // 125F/_gclkUnitCycle is float division, and a GCLK cycle of 0 gives infinity,
                    // which Convert.ToInt32 rejects. Example: a 5 ns cycle at 60 Hz gives
                    // 25*1000000/60, about 416,667.
                    _gclkNumPerRef = Convert.ToInt32(125F / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    temp2 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000.0F - 31 * _dclkUnitCycle - _dclkUnitCycle * (1 + _scanBdProperty.BlankUnitNumPerScan)
                        - 20 - (_dclkUnitCycle + 5 + 5 * _scanCount * 2) * _refNumPerVs;
                    temp1 = _dclkUnitCycle * _scanCount * _refNumPerVs;
                    // The remaining time is spread over all scan lines and reference pulses;
                    // removing the blank units leaves GCLKs per scan, which the int cast truncates
                    // toward zero.
                    _totalGclkUintNumPerScan = (int)(temp2 / temp1 - _scanBdProperty.BlankUnitNumPerScan);
                }

                //---------------行消隐参数-------------------
                temp1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000.0F - 31 * _dclkUnitCycle - _dclkUnitCycle * (1 + _scanBdProperty.BlankUnitNumPerScan);
                temp2 = (_totalGclkUintNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * _dclkUnitCycle * _scanCount * _refNumPerVs;//dclk 和 Swclk.
                resault = 8 + (_dclkUnitCycle + 2 + 4 * _scanCount) * _refNumPerVs;
                float resault1 = 4 + (2 * _scanCount + 1) * _refNumPerVs;
                // Transfer count: time left after the GCLK and blank periods and a per-pulse
                // overhead, divided by a per-pulse unit that grows with the scan count, then
                // truncated.
                _m2TranCntNum = (int)((temp1 - temp2 - resault) / resault1);
                //参考f值计算亮度效率
                temp1 = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;
                temp2 = Convert.ToSingle(Math.Pow(2, GetF()) * division / multiplier) / (_totalGclkUintNumPerScan + _blackingTime);
                // Efficiency is the share of the frame outside the wait time, times the share of
                // each scan taken by the 2^f GCLKs scaled by the PLL ratio. E.g. 60 Hz with a 0.1
                // ms wait gives 0.994, and 256 GCLKs against 300 plus 20 blank gives 0.8, so about
                // 0.795 overall.
                _brightEfficiency = temp1 * temp2;
            }
        }
        /// <summary>
        /// 求f
        /// </summary>
        /// <returns></returns>
        private int GetF()
        {
            int f = 0;
            // Maps the subfield count to the exponent: 1→10, 2→9, 4→8, 8→7, so 2^f halves each
            // time subfields double. Any other count, including 0 or 16, falls back to 8.
            switch (_scanBdProperty.SubFields)
            {
                case 1:
                    {
                        f = 10;
                        break;
                    }
                case 2:
                    {
                        f = 9;
                        break;
                    }
                case 4:
                    {
                        f = 8;
                        break;
                    }
                case 8:
                    {
                        f = 7;
                        break;
                    }
                default:
                    {
                        f = 8;
                        break;
                    }
            }
            return f;
        }
    }
}
