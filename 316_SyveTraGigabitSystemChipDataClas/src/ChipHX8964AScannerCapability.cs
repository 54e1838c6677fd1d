/*
 * Computes the HX8964 scan-board timing for one field rate and writes the results back into the
 * ScanBoardProperty it is given. The public UpdateParameters first copies clock, scan and blanking
 * settings into fields. The private overload then runs CaculateAllParameters, which derives the
 * units per sub-field, the refreshes per frame, the GCLK counts and a theoretical brightness
 * efficiency, and asks ChipHX8964Caculator for the gray depth. Finally the public method copies
 * the results onto the same property object. The instance keeps everything from its last call, so
 * read the getters only after UpdateParameters returns.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片A计算规则类
    /// </summary>
    /// <notes>
    /// 为方便，所有Chip类中的局部变量、局部property均采用首字母大写的命名规则
    /// </notes>
    public class ChipHX8964AScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Blanking units assumed for static scan (scan count 1), where the board's
        /// BlankUnitNumPerScan is not read; this value feeds only the efficiency denominator.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _blackingTime = 0;
        /// <summary>
        /// Milliseconds subtracted from the field period before the usable time is computed; at 60
        /// Hz the 16.667 ms period becomes 16.587 ms.
        /// </summary>
        private float _fieldWaitTime = 0.08f;
        private int _gclkNumPerScan = 0;

        /// <summary>
        /// Written to the board as M1TranCntNum; it is reset to 3 at the start of every calculation
        /// and not changed afterwards.
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// Reset to 3 on each calculation, then raised in the multi-scan branch according to the
        /// time that is left over.
        /// </summary>
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;

        private ChipHX8964Caculator _chipCaculator = new ChipHX8964Caculator();

        /// <summary>
        /// Set by CaculateAllParameters and copied to ScanBoardProperty.TotalUnitNum by the public
        /// UpdateParameters.
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;//TcntA+TcntB

        private float _brightEfficiency = 0;

        /// <summary>
        /// 获取时分场 TOTAL_UNIT_NUM 的值(1/power(2,Sub场数))
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 获取最大加载多少个灰度的像素
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Example: 2024 units per sub-field gives 2021.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 获取理论计算出的发光效率
        /// </summary>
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

        /// <summary>
        /// This property and the two after it always return 0 for this chip.
        /// </summary>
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
        
        /// <summary>
        /// scanBdProp.ChipPropey must be a ChipHx8964RgbvExtendProperty, because the calculation
        /// reads its P, M, N and SubField; otherwise the calculation stops inside its catch and the
        /// values copied back are those from an earlier call. Returns true in every case.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;

            _fieldPeriod = 1 * 1000.0f / vsFreq;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;

            // The GCLK unit cycle is also taken from DclkUnitCycle, so both cycles hold the same
            // value in every formula below.
            _gclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _vsFreq = vsFreq;

            if (_scanCount == 1)//静态扫描时不能有blanking；
            {
                _blackingTime = BLACKTIME_STATIC;//扫描板配置进去的还是0，为了能理论计算其发光效率配了个默认值
                // Writes 1 to both the field and the board property; the board value is what the
                // calculation receives by ref.
                _scanBdProperty.RefNumPerVs = _refNumPerVs = 1; // 静态就1个ref
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            // Must run after the assignments above, because the calculation reads _fieldPeriod,
            // both cycles, _scanCount and _blackingTime.
            UpdateParameters(vsFreq);

            // In an unchecked context the ushort casts below keep only the low 16 bits of counts
            // above 65535.
            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// 扫描板优化配置升级计算方案：计算REFNUM及AUTO时间
        /// </summary>
        private void UpdateParameters(float vsFreq)
        {
            //计算TOTAL_UNIT_NUM、GAMMA参数。
            CaculateAllParameters(ref _scanBdProperty.RefNumPerVs, _scanBdProperty.SubFields);

            //计算驱动芯片灰度，重新计算灰度级
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _refNumPerVs);

        }

        /// <summary>
        /// 根据M获取1个场刷完所有灰度数据的时间，原子操作
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Any exception, for example from a null produced by the as casts when ChipPropey is
            // another type, is caught and ignored, and the fields set so far stay in place.
            try
            {
                float tcntA, tcntB, tcntC, tcntD, tcntE, dotClkScale, codeCharForShortRow;
                int dText;

                // Both counts start from 3 on every run; only M2 can change later.
                _m1TranCntNum = _m2TranCntNum = 3;

                tcntA = 0;
                tcntB = 0;
                tcntC = 0;
                tcntD = 0;
                tcntE = 0;

                // The cast applies to P, so the division is done in float; for example P=1, M=2,
                // N=1 gives 0.5.
                dotClkScale = (float)((_scanBdProperty.ChipPropey as ChipHx8964RgbvExtendProperty).P) / ((_scanBdProperty.ChipPropey as ChipHx8964RgbvExtendProperty).M * ((_scanBdProperty.ChipPropey as ChipHx8964RgbvExtendProperty).N));
                // Usable field time in DCLK units: at 60 Hz with a cycle of 4, 125 × 16.587 × 1000
                // / 4 ≈ 518,333.
                tcntA = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 / _dclkUnitCycle);

                // Example: with ShiftUnitNum 0 and 16 scans, (518,333 − 49 − 8) / 256 truncates to
                // 2024.
                _totalUnitNumPerSubField = (int)((tcntA - 49 - (_scanBdProperty.ShiftUnitNum + 8)) / (16 * _scanCount));

                if (_scanCount == 1)
                {
                    // Static scan subtracts a further 160 units.
                    _totalUnitNumPerSubField = _totalUnitNumPerSubField - 160;
                }

                codeCharForShortRow = 0;
                // The row code length is keyed on the chip property's SubField, not on the board's
                // SubFields used further down. Values other than 1, 2, 4 or 8 leave it at 0.
                // SubField 8 gives 162 at scale 1 and 324 at scale 0.5.
                dText = ((_scanBdProperty.ChipPropey as ChipHx8964RgbvExtendProperty).SubField);
                switch (dText)
                {
                    case 1:
                        codeCharForShortRow = (float)Math.Ceiling(1058 / dotClkScale);
                        break;
                    case 2:
                        codeCharForShortRow = (float)Math.Ceiling(546 / dotClkScale);
                        break;
                    case 4:
                        codeCharForShortRow = (float)Math.Ceiling(324 / dotClkScale);
                        break;
                    case 8:
                        codeCharForShortRow = (float)Math.Ceiling(162 / dotClkScale);
                        break;
                    default:
                        break;
                }

                if (_scanCount == 1) // 静态扫描
                {
                    _refNumPerVs = 1;
                }
                else
                {
                    // Here the time is kept in raw units and is not divided by the cycle: about
                    // 2,073,333 at 60 Hz.
                    tcntA = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
                    tcntB = 30 * _gclkUnitCycle + 12;
                    tcntC = (codeCharForShortRow + _scanBdProperty.BlankUnitNumPerScan) * _gclkUnitCycle + 8;
                    tcntD = _gclkUnitCycle + 3 + 1;

                    // Example with cycle 4, SubField 8, scale 1, blank 10 and 16 scans: tcntB is
                    // 132, tcntC is 696 and tcntD is 8, so floor(2,073,201 / 11,144) = 186
                    // refreshes.
                    _refNumPerVs = (int)Math.Floor((tcntA - tcntB) / (tcntC * _scanCount + tcntD));

                    // Negative results are clamped to 0. Because refNumPerVs is the board's
                    // RefNumPerVs passed by ref, this assignment also writes the count back to the
                    // board.
                    refNumPerVs = _refNumPerVs = Math.Max(0, _refNumPerVs);
                }

                // With no refresh, the GCLK counts and the efficiency keep their values from the
                // previous call.
                if (_refNumPerVs == 0) return;

                // Uses the board's SubFields: 1024 / 8 = 128.
                _gclkNumPerScan = _chipCaculator.GetGclkNumPerScan(_scanBdProperty.SubFields);

                if (_scanCount == 1) // 静态扫描
                {
                    //静态扫描时一个场只能刷一行灰度
                    _totalGclkUintNumPerScan = _gclkNumPerScan;

                    // 125f / _gclkUnitCycle is float division, so a cycle of 4 gives 31.25. At 60 Hz
                    // the result is then 31,250,000 / 60 ≈ 520,833.
                    _gclkNumPerRef = Convert.ToInt32(125f / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    // Continuing the example: tcntE = 186 × 11,144 + 132 = 2,072,916, which leaves
                    // tcntC2 ≈ 417 spare units.
                    tcntE = _refNumPerVs * (tcntC * _scanCount + tcntD) + tcntB;
                    var tcntC2 = tcntA - tcntE;
                    // 417 / (186 × 16 × 4) ≈ 0.035, plus 162, floors to 162 GCLK units per scan.
                    _totalGclkUintNumPerScan = (int)Math.Floor(tcntC2 / (refNumPerVs * _scanCount * _gclkUnitCycle) + codeCharForShortRow);
                    // In the example, 186 × 128 = 23,808.
                    _gclkNumPerRef = _refNumPerVs * _chipCaculator.GetGclkNumPerScan(_scanBdProperty.SubFields);

                    // tcntB is reused for the time left after the GCLK units; in the example this
                    // is 417 − 0 = 417.
                    tcntB = tcntC2 -
                            _scanCount * refNumPerVs * (_totalGclkUintNumPerScan - codeCharForShortRow) *
                            _gclkUnitCycle;
                    // In the example, 417 / (16 + 186 × 33) + 3 floors to 3.
                    _m2TranCntNum = (int)Math.Floor(tcntB / (16 + refNumPerVs * (2 * _scanCount + 1)) + 3f);
                }


                // Share of the field period that is usable: 16.587 / 16.667 ≈ 0.995.
                tcntB = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;
                // In the example, 128 / 1 / (162 + 10) ≈ 0.744, so the efficiency comes to about
                // 0.741.
                tcntC = _gclkNumPerScan / dotClkScale / (_totalGclkUintNumPerScan + _blackingTime);
                _brightEfficiency = tcntB * tcntC;
            }
            catch (Exception)
            {

            }
        }
    }
}
