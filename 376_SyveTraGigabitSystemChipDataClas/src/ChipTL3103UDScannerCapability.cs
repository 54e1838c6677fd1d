/*
 * Derives the TL3103UD scan board's timing: data units per subfield, refreshes per frame, gray
 * clocks per scan, transfer counts and brightness efficiency. The public UpdateParameters works
 * out shift units and wait time from a ScanBoardProperty, then runs the private overload, which
 * picks blanking and calls CaculateAllParameters and the chip calculator. Results are kept in
 * fields for the read-only properties and are also written back onto the same board object. The
 * fields persist between calls, so a calculation that stops early keeps some earlier results, and
 * the transfer counts from one call are what the next call pushes when clear-blank-line is on.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTL3103UDScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 1 UD ~ 1 CLK
        /// 16 UD ~ 1 GCLK
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Blanking units per scan used instead of the board's BlankUnitNumPerScan when the scan
        /// count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// Gray clock units in each scan, set by CaculateAllParameters and copied to the board as a
        /// ushort.
        /// </summary>
        protected int _totalGclkUintNumPerScan = 0;

        #region IScanBoardNewCapability 成员
        /// <summary>
        /// Data units that fit in one subfield, set by CaculateAllParameters and also copied to the
        /// board's TotalUnitNum.
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        
        /// <summary>
        /// 每子场最大带载长度的点数。
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /*
         * (时钟周期： 1000/49.152 us |　灰度周期 ：1000/12.288 us ）
         * 
         * (子场周期： 1000/ （ 列/4(灰度) * 8 *　时钟周期　＋　子场前广播　＋　死区时间 ） us)
         * 
         * （刷新率：　1s / （子场周期（１个场内有８个子场） * Refnum ）　 Hz )
         * 
         * 
         * 参考亮度计算　
         * 
         * 　＝　（周期　－　死区）　／　周期　　％
        */
        public int MaxLoadedPixels
        {
            // Integer steps run left to right, so /48 truncates before *20: with 1616 units,
            // 1616*3 = 4848, /48 = 101, *20 = 2020, minus 3 gives 2017.
            get { return _totalUnitNumPerSubField * 3 / 48 * 20 - 3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gray clocks per refresh total: for one scan a count from the gray clock cycle and frame
        /// rate, otherwise refresh count times the calculator's per-refresh value.
        /// </summary>
        public int GclkNumPerRef => _gclkNumPerRef;

        /// <summary>
        /// Refreshes per frame: 1 for a single scan, otherwise computed and floored at 0.
        /// </summary>
        public int RefNumPerVs => _refNumPerVs;

        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;

        public int LightTimePerSubField => 0;

        public int TotalLightCdfResault => 0;

        public int LightTimeNum2 => 0;

        #endregion

        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;

        /// <summary>
        /// Frame time in milliseconds, 1000 / vsFreq; 60 Hz gives about 16.667.
        /// </summary>
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;

        /// <summary>
        /// Shift units per subfield that feed the fenzi budget; computed from the module for
        /// regular boards, taken directly from irregular ones.
        /// </summary>
        private int _shiftNumPerSubField = 0;

        //2016.1.4 双色亮度计算错误
        private float _brightEfficiency = 0f;


        private int _blackingTime = 0;
        /// <summary>
        /// Milliseconds removed from the frame time before every budget is computed: 0.03 with
        /// clear-blank-line on, 0.1 otherwise.
        /// </summary>
        private float _fieldWaitTime = 0.1f;                        //2018-03-29 香烟尖点优化

        private int _gclkNumPerScan = 0;
        /// <summary>
        /// CaculateAllParameters resets both counts to 3 and may raise _m2TranCntNum; the values
        /// survive until the next call.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// Board from the last public UpdateParameters call; the private steps read it and write
        /// GrayDepth to it.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;


        /// <summary>
        /// A private calculator instance, separate from the one ChipTL3103UDInfo creates.
        /// </summary>
        private ChipTL3103UDCaculator _chipCaculator = new ChipTL3103UDCaculator();

        #region IScanBoardNewCapability 成员
        /// <summary>
        /// 根据扫描板特性，计算刷新率，亮度效率，当前一个扫描板仍带不动同时调整过刷新率。 
        /// </summary>
        /// <param name="scanBdProperty">扫描板特性</param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            //2016.3.18 增加不规则屏线数计算
            if (!scanBdProperty.IsIrRegular)
            {
                LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
                // For regular boards the calculator derives shift units from the module grid,
                // point table, data direction and board size.
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.TwoColorSnaked)
                {
                    int colorRatio = ledModuleProp.SerialColorNum;
                    // Two-colour snaked drive multiplies by the serial colour count, e.g. 96 units
                    // with 2 colours become 192.
                    _shiftNumPerSubField = colorRatio * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves with integer division, so 193 becomes 96.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // Irregular boards supply ShiftUnitNum directly; no colour or symmetry adjustment
                // is applied.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be stored before the private overload runs, because CaculateAllParameters and
            // the gray-scale lookup read _scanBdProperty.
            _scanBdProperty = scanBdProperty;

            //2018-03-29 不加txsk和不加死行解决开机白线的方法
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //2019-02-26图像测试问题发现使用新tran cnt num会出现竖线问题，自动使用旧方式处理
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // With clear-blank-line on, the board receives the counts left by the previous
                // calculation (3 and 3 on a fresh instance); the assignments after the calculation
                // overwrite them again.
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // The module's ScanType cast to int serves as the scan count, BlankUnitNumPerScan as
            // blanking and SubFields as the part count. RefNumPerVs and GrayDepth are passed by
            // ref, so the overload writes them straight into the board.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);


            // Copies this call's results onto the board; the ushort casts keep only the low 16
            // bits, and these transfer counts replace the ones set before the calculation.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // Returns true whenever it finishes; none of the computed values is checked.
            return true;
        }

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt,
            float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;

            // A single scan uses the fixed blanking of 5 and exactly one refresh per frame; other
            // scan counts take blanking from the board.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }


            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);


            // Gray depth is looked up from the refresh total and stored both in the ref target and
            // on the board; from the public path both are the same GrayDepth field. After an early
            // return the lookup sees the previous _gclkNumPerRef.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
            _scanBdProperty.GrayDepth = grayScale;

        }




        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            //2018-03-16 双色龙前遮以后改为3
            _m1TranCntNum = 3;
            // Both counts restart at 3, so each call budgets from the same starting point.
            _m2TranCntNum = 3;

            // Clock budget for one subfield's data. For example, 60 Hz, wait 0.1, 96 shift units
            // and dclk cycle 4 give 125*16.5667*1000 - 133*4 - 4 - 40, about 2,070,257.
            float fenzi = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (_shiftNumPerSubField + 8 + 20 + 9) * _dclkUnitCycle - _dclkUnitCycle - 10 * (_m1TranCntNum + 1));
            float fenMu = _dclkUnitCycle + (_m1TranCntNum + 1);


            int gclkNumOneScan;
            int gclkNumPerRef;
            int refNum;
            // The calculator derives gray clocks per scan, gray clocks per refresh and refNum from
            // the board; refNum is used only in the brightness step.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumOneScan, out gclkNumPerRef, out refNum);


            _gclkNumPerScan = gclkNumOneScan;

            // Continuing the example with 16 scans: 2,070,257/16 - 8 = 129,383, /20 - 4 = 6,465.2,
            // /4 = 1,616.3, which Convert.ToInt32 rounds to 1616.
            _totalUnitNumPerSubField = Convert.ToInt32(((fenzi / _scanCount - fenMu) / 20 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            //2016.10.18 解决640 32*32黑线问题
            if (_scanCount == 1)
                _totalUnitNumPerSubField -= 160;


            if (_scanCount == 1)
            {
                //2015.12.7 单刷新时，刷新次数应该为1
                _refNumPerVs = 1;
            }
            else
            {
                //2016.1.4 MD特殊处理
                float totalPeriod = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _gclkUnitCycle - 3 * (_m2TranCntNum + 1);
                // One refresh's cost across all scans. With dclk and gclk cycles 4, 1024 gray
                // clocks per scan, blanking 20 and 16 scans, the total is about 2,070,701 and one
                // refresh costs 66,944 + 8 = 66,952, giving 30.93, truncated to 30.
                float singleColorPeriod = (gclkNumOneScan + _blackingTime) * _scanCount * _gclkUnitCycle + 2 * (_m2TranCntNum + 1) * _scanCount;

                fenMu = _gclkUnitCycle + (_m2TranCntNum + 1);
                float fengManNum = totalPeriod / (singleColorPeriod + fenMu);

                _refNumPerVs = (int)fengManNum;
                // A negative quotient is clamped to 0, so an over-full board yields zero refreshes
                // instead of a negative count.
                _refNumPerVs = Math.Max(0, _refNumPerVs);//2019.10.11 解决内卡配置后挂起死机
                refNumPerVs = _refNumPerVs;
            }
            // With zero refreshes, gray clocks per scan, the per-refresh total and brightness keep
            // their previous values.
            if (_refNumPerVs == 0)
            {
                return;
            }
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkNumOneScan;
                // 125 / _gclkUnitCycle is integer division: cycle 4 gives 31, then 31,000,000 / 60
                // Hz rounds to 516,667.
                _gclkNumPerRef = Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                //总的周期
                float totalPeriod = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (31 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1));
                //每段数据的周期和
                fenMu = _gclkUnitCycle + (_m2TranCntNum + 1);


                // Gray clocks per scan from the remaining budget. In the example (total 2,070,693,
                // 30 refreshes): (69,023 - 8)/16 - 8 = 4,305.4, /4 = 1,076.4, minus blanking 20,
                // truncated to 1056.
                _totalGclkUintNumPerScan = (int)(((totalPeriod / _refNumPerVs - fenMu) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * gclkNumPerRef;

                //解决内切换问题
                fenMu = 29 * _dclkUnitCycle + _gclkUnitCycle;
                float fenZi = _gclkUnitCycle * _refNumPerVs + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount;
                float fenMu2 = (2 * _scanCount + 1) * _refNumPerVs + 3;
                // Leftover ticks divided over the transitions become _m2TranCntNum, floored at 3.
                // In the example fenZi = 120 + 1076*4*30*16 = 2,066,040 and the divisor is 33*30+3
                // = 993, so (2,070,693 - 120 - 2,066,040)/993 - 1 = 3.57, truncated to 3.
                _m2TranCntNum = (int)((totalPeriod - fenMu - fenZi) / fenMu2 - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

            }
            //2016.1.4 系列化
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * refNum / (_totalGclkUintNumPerScan + _blackingTime);
        }
        #endregion
    }
}
