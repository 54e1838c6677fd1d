/*
 * Computes, from the board's clock cycles, scan count, blanking and frame rate, the unit count per
 * sub-field, refreshes per frame, GCLK units per scan, transfer counts and a brightness
 * efficiency. The public UpdateParameters derives the shift count, stores the board in
 * _scanBdProperty, then runs the private overload, which fills the timing fields and picks one of
 * two virtual calculations by the clear-blank-line flag. Results stay in protected fields read
 * through the properties and are written back onto the same ScanBoardProperty.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单串口单动态
    /// </summary>
    public class ScannerCapabilitySUM2030 : IScanBoardCapability
    {
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// Blanking used instead of the board's value on single-scan boards, except the four ICN
        /// chips excepted below.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _lightTimeNum2 = 0;
        protected int _dclkUnitCycle = 0;
        protected int _gclkUnitCycle = 0;
        protected int _scanCount = 0;
        protected float _fieldPeriod = 0;
        protected float _vsFreq = 60;

        protected float _usBlackTime = 0.0f;//微秒
        protected int _shiftNumPerSubField = 0; //串行时，每行数据量大
        protected int _totalGclkUintNumPerScan = 0;
        protected int _maxUnitNumPerScan = 0;
        protected int _maxGclkNumPerRef = 0;
        protected float _brightEfficiency = 0;
        protected int _blackingTime = 0;  // 消隐时间单位/格数
        protected int _maxLoadedPixels = 0;

        /// <summary>
        /// Milliseconds taken off the field period before the time budgets are formed; MY9266 and
        /// MY9373 set their own.
        /// </summary>
        protected float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Both counts start at 3; in this class only the four-argument calculation changes the
        /// second one.
        /// </summary>
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;

        /// <summary>
        /// Set by the public UpdateParameters before the calculation, which reads it.
        /// </summary>
        protected ScanBoardProperty _scanBdProperty = null;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Computed on each read as three less than the sub-field unit count.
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

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs,ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            // ICN2053, ICN2050, ICND2055 and ICN2065 are treated as multi-scan even with one scan:
            // they keep the board's blanking and get a computed refresh count. The same four-chip
            // test appears in both calculations, and all copies must stay in step.
            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053  && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // The clear-blank-line path goes through CaculateAllParametersNew to the overridable
            // four-argument calculation; the other path uses the three-argument one.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);
 
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
            }
            // Gray depth follows from the GCLK total per refresh; after an early return that total
            // is the previous call's.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
            
        }

        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty screenProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)
            {
                // Regular layouts compute the count from module size, table points, data direction
                // and board size; irregular ones take the board's stored count.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(screenProperty.ModulePixelCols, screenProperty.ModulePixelRows,
                                          screenProperty.TotalPointInTable, screenProperty.DataDirectType
                                        , scanBdProperty.Width, scanBdProperty.Height);

                //串行数据流驱动IC
                if (screenProperty.ScreenDriveType == ScreenDriveType.Serial_Input)
                {
                    int serialColorNum = screenProperty.SerialColorNum;
                    // Serial-input drivers scale it by the serial colour number, e.g. 2 colours
                    // turn 100 units into 200.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
			/// 记录扫描板属性, 方便传参.
            _scanBdProperty = scanBdProperty;

            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)(scanBdProperty.StandardLedModuleProp.ScanType), vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            ChipType chiptype=scanBdProperty.StandardLedModuleProp.DriverChipType;
            // MBI5050、5052、5051、5053 最后一个gclk是预驱动自加，正常跑时驱动芯片要从gclk_128个时钟开始触发（从1开始计数），所以总刷新 = 参数值0-1 = 2051. 2013/12/25
            if (chiptype == ChipType.Chip_MBI5050 || chiptype == ChipType.Chip_MBI5052 || chiptype == ChipType.Chip_MBI5051 || chiptype == ChipType.Chip_MBI5053)
            {
                // Runs after the calculation, so brightness efficiency was computed from the count
                // before this decrement.
                _totalGclkUintNumPerScan--;
            }
            // The board gets the value after the MBI adjustment above, like the capability.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // Only the clear-blank-line path sends computed transfer counts; the other
                // disables them and sends 3 and 3.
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
            return true;
        }

        //ICN2038S,ICN2037,ICN2036,2035,5026
        protected virtual void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef , ScanBoardProperty scanBdProperty)
        {
            // At 60 Hz with the default 0.1 ms wait this is about 2,070,833.
            float con = (float)Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            //分子
            float dividend = con / _dclkUnitCycle - (17 * _scanCount) - 40.0f;
            
            //单扫描或多扫描都得计算
            int partNumPerVs, outputEnablePerRef, outputEnablePerVs;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef ,out partNumPerVs, out outputEnablePerRef, out outputEnablePerVs);
            
            // Rounded by Convert.ToInt32; a DCLK cycle of 0 makes the quotient infinite and the
            // call throws OverflowException.
            _totalUnitNumPerSubField = Convert.ToInt32(dividend / (16 * _scanCount + 1) - 27);


            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _totalUnitNumPerSubField -= 160;
            }

            //最大级联数
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // This budget uses a fixed 0.02 ms wait instead of _fieldWaitTime; the denominator
                // is the amount one refresh takes over all scans, and the quotient is truncated
                // and floored at 0.
                float con0 = (float)Convert.ToSingle(125 * (_fieldPeriod - 0.02f) * 1000);//SUM2030刷新率55HZ
                float extVal1 = (_m1TranCntNum + 1) * 2;
                float extVal2 = _dclkUnitCycle * 10;
                float denominator = _gclkUnitCycle * (partNumPerVs + 4 + _blackingTime) * _scanCount + (_m1TranCntNum + 1) * (2 * _scanCount + 1);

                float factor0 = (con0 - extVal1 - extVal2) / denominator;
                _refNumPerVs = (int)factor0;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }


            if (_refNumPerVs == 0)
            {
                // No refresh fits: the GCLK fields and brightness efficiency keep the previous
                // call's values.
                return;
            }

            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _totalGclkUintNumPerScan = partNumPerVs;
                // GCLK cycle 3 at 60 Hz: 41,666,666.7 / 60 ≈ 694,444.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float exponent1 = 125 * (_fieldPeriod - 0.02f) * 1000; //SUM2030刷新率55HZ
                // Unlike the MY9266 override, the DCLK term grows with the shift count, so longer
                // sub-fields leave fewer GCLK units per scan.
                float factor1 = _dclkUnitCycle * (29 + 2 * _shiftNumPerSubField);
                float factor2 = (_m1TranCntNum + 1);
                float factor3 = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float factor4 = _gclkUnitCycle * _scanCount * _refNumPerVs;
                //物理刷新率超限完全取决于每扫总灰度级数 2014/11/20
                _totalGclkUintNumPerScan = (int)((exponent1 - factor1 - factor2 * factor3) / factor4 - _blackingTime);

                //单扫单屏总灰度级数            
                _gclkNumPerRef = _refNumPerVs * outputEnablePerRef;

                // The time left after the chosen GCLK units is solved for the second transfer
                // count, which the clear-blank-line path sends to the board.
                _m2TranCntNum = (int)((exponent1 - factor1 - (_totalGclkUintNumPerScan + _blackingTime) * factor4) / factor3 - 1);
            }
            
            //亮度效率计算修改
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * outputEnablePerVs / (_totalGclkUintNumPerScan + _blackingTime);
           
        }

        /// <summary>
        /// Clear-blank-line entry point; by default it runs the four-argument calculation, which
        /// MY9266 replaces.
        /// </summary>
        protected virtual void CaculateAllParametersNew(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
        }

        //ICN2038S,ICN2037,ICN2036,2035,5026
        protected virtual void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Unlike the four-argument version, this one leaves the transfer counts as they are.
            float con = (float)Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            //分子
            float dividend = con / _dclkUnitCycle - (17 * _scanCount) - 40.0f;

            float extVal = 0;

            //单扫描或多扫描都得计算
            int partNumPerVs, outputEnablePerRef, outputEnablePerVs;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out partNumPerVs,out outputEnablePerRef,out outputEnablePerVs);
            
            _totalUnitNumPerSubField = Convert.ToInt32(dividend / (16 * _scanCount + 1) - 27);

            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Amount one refresh takes over all scans: with 256 parts, blanking 5, GCLK cycle
                // 3 and 16 scans, ((256 + 3 + 5) × 3 + 8) × 16 = 12,800, so at 60 Hz 2,070,833 /
                // 12,800 gives 161 refreshes.
                extVal = (float)Convert.ToSingle(((partNumPerVs + 3 + _blackingTime) * _gclkUnitCycle + 8) * _scanCount);
                _refNumPerVs = (int)(con / extVal);
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }


            if (_refNumPerVs == 0)
            {
                return;
            }

            if (_scanCount == 1 && chipType != ChipType.Chip_ICN2053 && chipType != ChipType.Chip_ICN2050 && chipType != ChipType.Chip_ICND2055 && chipType != ChipType.Chip_ICN2065)
            {
                _totalGclkUintNumPerScan = partNumPerVs;
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                // Continuing the example: 2,070,833 / 2,576 ≈ 803.9, minus 49 is 754.9, over 3 is
                // 251.6, minus 5 gives 246 after truncation.
                _totalGclkUintNumPerScan = (int)((con / (_scanCount * _refNumPerVs) - 49) / _gclkUnitCycle - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * outputEnablePerRef;
            }

            //亮度效率计算修改
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * outputEnablePerVs / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
