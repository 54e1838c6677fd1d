/*
 * Computes RT5965 scan timing from a board's settings and a vertical-sync frequency. The public
 * UpdateParameters first works out shift units and field wait time, then stores the board and
 * calls the private overload, which sets the clock cycles and runs CaculateAllParameters. The
 * board must be stored first, because the calculator reads BitMode and SubFields from it. Results
 * are cached in fields for the getters and written back to the board: RefNumPerVs and GrayDepth by
 * ref, the transfer counts, and TotalGclkUnitNumPerScan. Timing is counted at 125 units per
 * microsecond.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5965ScannerCapability : IScanBoardNewCapability
    {
        #region member var
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;

        private float _fieldPeriod = 0.0f;

        private float _vsFreq = 60f;

        private float _usBlackTime = 0.0f;

        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;

        private float _brightEfficiency = 0.0f;
        //计算的遮盖时间
        private int _blackingTime = 0;

        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Fixed blanking used in place of the board value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5; //5us

        /// <summary>
        /// Milliseconds subtracted from each field period. It is 0.1 by default, or 0.03 when
        /// clearing blank lines is turned on.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Both transfer counts are reset to 3 on every update. M2 may then be raised by
        /// CaculateAllParameters.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;
        private ChipRT5965Caculator _chipCaculator = new ChipRT5965Caculator();
        #endregion member var

        #region member
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // The loadable pixel count is three less than the units per subfield.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; } //RT5965 has no minimum oe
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
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0;}
        }

        public int TotalLightCdfResault
        {
            get 
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get 
            {
                return 0; 
            }
        }

        #endregion member

        #region method
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Resetting these stops a raised M2 from an earlier call feeding into this call's
            // formulas.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            LEDModuleProperty modProperty = scanBdProperty.StandardLedModuleProp;
            // Regular cabinets derive shift units from module geometry, while irregular ones take
            // the board's ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(modProperty.ModulePixelCols,
                    modProperty.ModulePixelRows, modProperty.TotalPointInTable, modProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                //提出 5965 对比箱的处理(乘以级数)，扫描箱会用到多级串行 
                if (modProperty.ScreenDriveType == ScreenDriveType.SerialModule)
                {
                    int serColor = modProperty.SerialColorNum;
                    // Serial modules multiply by the number of colors. For example, 5120 shift
                    // units with 3 colors gives 15360, and symmetrical output then halves that to
                    // 7680.
                    _shiftNumPerSubField = serColor * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // The board is stored before the private overload because both calculator calls inside
            // it read from _scanBdProperty.
            _scanBdProperty = scanBdProperty;
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //得到此屏参扫描方式
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // Both branches enable the transfer counts. Only the clear-blank-line branch copies
            // the computed values, including any raised M2; the other writes 3.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // The total is narrowed to ushort when stored on the board.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            return true;
        }

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
            int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            // A scan count of 1 is the static case: blanking is fixed at 5 and one refresh per VS
            // is both cached and returned.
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
            // Gray depth is chosen from the final GclkNumPerRef, so it must run after
            // CaculateAllParameters.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            //first: 计算每一场的有效消隐数，每一灰阶的有效单元数；
            //有效消隐数暂时没用(除非重扫模式)
            double transCellNumPerSubField = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000
                - (3 * (_shiftNumPerSubField + 8 + 20) + 9) * _dclkUnitCycle - _dclkUnitCycle
                - 8 * (_m1TranCntNum + 1) - 8f);

            double periodM1 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;//m1 time perod

            int gclkLumNumPerSubField;
            int gclkChargeNum;
            int ghostNum;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkLumNumPerSubField, out gclkChargeNum, out ghostNum);
            //subField 有效单元数 16
            _totalUnitNumPerSubField = (int)(((transCellNumPerSubField / _scanCount - periodM1) / 16d
                    - (_m1TranCntNum + 1) - 1d) / _dclkUnitCycle);


            if (_scanCount == 1)
            {
                //表示静态
                //比计算的大点
                _totalUnitNumPerSubField -= 160;
            }

            //second 计算RefNumPerVs GclkNumPerRef
            if (_scanCount == 1) //静态情况下RefNumPerVs设为1即可
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Budget per field minus the fixed DCLK, blanking and M2 overhead. Each bright
                // subfield costs its lit GCLKs plus blanking, times the GCLK cycle, plus the M2
                // and MBI515xDhT terms.
                double transCellNumPerField = 125f * (_fieldPeriod - _fieldWaitTime) * 1000
                    - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle - 3 * (_m2TranCntNum + 1) - 3f;
                double timeUnitNumPerBrightSubField = ((gclkLumNumPerSubField + _blackingTime - 1) * _gclkUnitCycle
                    + (2 * (_m2TranCntNum + 1) + 2 + _scanBdProperty.MBI515xDhT));


                double periodM2 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // Refreshes per VS is the field budget divided by the cost of all scans plus one
                // M2 period, truncated and kept at zero or above. For example, 2,000,000 / 150,000
                // gives 13.
                double temp = transCellNumPerField / (timeUnitNumPerBrightSubField * _scanCount + periodM2);
                _refNumPerVs = (int)temp;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }



            // A refresh count of zero leaves every later field, and GclkNumPerRef, at its previous
            // value. The static case always continues, because its count is 1.
            if (_refNumPerVs == 0)
            {
                //refresh 值无效
            }
            else
            {
                if (_scanCount == 1)
                {
                    _totalGclkUintNumPerScan = gclkLumNumPerSubField;
                    // 125 / _gclkUnitCycle is integer division done first. A cycle of 4 gives 31,
                    // so 31,000,000 / 60 rounds to 516,667.
                    _gclkNumPerRef = Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    double transCellNumPerField = 125f * (_fieldPeriod - _fieldWaitTime) * 1000
                    - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle
                    - 3 * (_m2TranCntNum + 1) - 3f;
                    double periodM2 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                    // The GCLK count per scan is the per-refresh budget split across scans, minus
                    // the M2 overhead, converted to GCLK cycles, minus blanking.
                    _totalGclkUintNumPerScan = (int)(((transCellNumPerField / _refNumPerVs - periodM2) / _scanCount -
                        (2 * (_m2TranCntNum + 1) + 2)) / _gclkUnitCycle - _blackingTime);

                    // For example, 8 refreshes × 512 valid GCLKs gives 4096, which
                    // GetGrayScaleByGclkNumPerRef maps to 12 bits, or 14 in bit mode.
                    _gclkNumPerRef = _refNumPerVs * gclkChargeNum;
                }

                //亮灭效率
                _brightEfficiency =
                    (_fieldPeriod - 0.1f) / _fieldPeriod * ghostNum
                    / (_totalGclkUintNumPerScan + _blackingTime);

                // In scanning mode, the time left after all refreshes is spread across M2
                // transfers. M2 never drops below 3, and the board receives it only when clearing
                // blank lines is turned on.
                if (_scanCount != 1)//如果是静态不处理
                {
                    //根据刷新率修正M2 Cnt
                    double temp = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9 * _dclkUnitCycle
                    - _blackingTime * _gclkUnitCycle - _gclkUnitCycle;
                    double temp1 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                    double temp2 = _gclkUnitCycle * _refNumPerVs;
                    double temp3 = (2 * _scanCount + 1) * _refNumPerVs + 3;
                    _m2TranCntNum = (int)((temp - temp1 - temp2) / temp3 - 2);
                    if (_m2TranCntNum < 3)
                    {
                        _m2TranCntNum = 3;
                    }
                }
            }
        }
        #endregion method
    }
}
