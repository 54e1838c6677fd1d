/*
 * Derives ICND1068 scan-board timing from a board's properties and frame rate and writes the
 * results back onto that board. The public UpdateParameters works out the shift-unit count, stores
 * the board, then calls the private overload, which sets clock, scan and period fields and runs
 * CaculateAllParameters. That method fills the subfield unit count, GCLK counts, refresh count,
 * brightness efficiency and final M2 latch count, which the public method copies onto the board.
 * Fields carry state between calls, so the properties reflect only the last update.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    ///<summary>
    ///(ICND1068).<br />
    ///</summary>
    public class ChipICND1068ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Starts at 0.1, the constructor sets 0.05, and each update picks 0.02 or 0.1; it is in
        /// milliseconds, subtracted from the field period.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        public const float SUBDIFF = 0.15f;
        private float _vsFreq = 60f;
        protected const int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField;
        protected int _totalGclkUintNumPerScan;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        private int _realRefNumPerVs;
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Replaced by the DCLK unit cycle on every update, so 7 holds only before the first call.
        /// </summary>
        private int _m1TranCntNum = 7; //mode1下上升锁存脉冲计数
        private int _m2TranCntNum = 3;//GclkLatch下降锁存脉冲计数

        #region 字段

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private float _brightEfficiency;
        internal readonly ChipICND1068Caculator _ChipCaculator = new ChipICND1068Caculator();

        #endregion    

        public ChipICND1068ScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }

        #region 属性

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }
        /// <summary>
        /// 最大装载像素点
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three below the per-subfield total, so the 2018 traced in CaculateAllParameters
                // gives 2015.
                return _totalUnitNumPerSubField - 3;
            }
        }
        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
            }
        }
        /// <summary>
        /// 暗消隐
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 是否使用暗消隐
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        public int LightTimePerSubField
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
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RealRefNumPerVs
        {
            get
            {
                return _realRefNumPerVs;
            }
        }

        #endregion

        #region IScanBoardNewCapability 成员

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;
            // Irregular boards take ShiftUnitNum as given and skip the serial and symmetrical
            // adjustments.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _ChipCaculator.CaculateShiftUnitNum(moduleProperty.ModulePixelCols,
                        moduleProperty.ModulePixelRows, moduleProperty.TotalPointInTable, moduleProperty.DataDirectType,
                        scanBdProperty.Width, scanBdProperty.Height);
                if (moduleProperty.ScreenDriveType == ScreenDriveType.SerialControl)
                {
                    int serialColorNumTemp = moduleProperty.SerialColorNum;
                    _shiftNumPerSubField *= serialColorNumTemp; 
                }
                // Integer division, so 101 becomes 50.
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be stored first: the private overload and CaculateAllParameters read
            // IsOpenClearBlankLine, ChipPropey, DrivedDclkMode and BlankUnitNumPerScan from this
            // field.
            _scanBdProperty = scanBdProperty;
            byte grayScale = 0;
            // GCLKRate becomes the GCLK unit cycle and ScanType cast to int the scan count;
            // RefNumPerVs is passed by ref, so the board receives the refresh count directly.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref grayScale);
            // The M2 latch count written here is the one computed in this call, which may exceed
            // its reset value of 3.
            scanBdProperty.MaxGammaValue = _ChipCaculator.GetMaxGammaValue(scanBdProperty);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;

            scanBdProperty.GrayDepth = grayScale;
            return true;
        }

        #endregion

        #region  以下为具体计算公式（各家不同需要重写下列两个函数）

        /// <summary>
        /// Each step feeds later ones: DCLK subfield budget, GCLK counts, refresh count per frame,
        /// GCLK units per scan, efficiency, then the M2 latch count. Any exception is caught and
        /// ignored, leaving fields set before it updated and the rest at earlier values.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // Without an ICND1068 extended property on the board a default one is used, so
                // RefNumPerVs written to it does not reach the board.
                ChipICND1068RGBVExtendProperty chipExtendProperty = new ChipICND1068RGBVExtendProperty();

                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICND1068RGBVExtendProperty)
                {
                    chipExtendProperty = (ChipICND1068RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                // Usable field time at 125 units per microsecond: at 60 Hz with a 0.1 ms wait,
                // (16.667 - 0.1) × 125000 ≈ 2,070,833.
                float fieldTotalUnitNum = 125f * (_fieldPeriod - this._fieldWaitTime) * 1000f;
                int preC = _scanBdProperty.DrivedDclkMode == 0 ? 21 : 45;
                // With preC 21, 100 shift units, a DCLK cycle of 4 and _m1TranCntNum 4: (21 + 49 +
                // 540) × 4 + 50 = 2490.
                int unitFromSubFieldToFCLK2Low = (preC 
                    + 9 + 19 + 20+1 
                    + (_shiftNumPerSubField + 8)
                    * 5) * _dclkUnitCycle + 10 * (_m1TranCntNum + 1);
                int unitSubSwitchSpace = _dclkUnitCycle + (_m1TranCntNum + 1);
                // Continuing with 16 scans: ((2,070,833 - 2490) / 16 - 9) / 16 - 5 ≈ 8073.9,
                // divided by 4 and floored gives 2018.
                _totalUnitNumPerSubField = (int)Math.Floor((((fieldTotalUnitNum - unitFromSubFieldToFCLK2Low) / _scanCount
                    - unitSubSwitchSpace) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
                // Truncated to ushort on the board; _gclkNumPerRef keeps it for the gray-scale
                // lookup after this method.
                _scanBdProperty.GclkNumPerScan = (ushort)_ChipCaculator.GetGclkNumPerScan(chipExtendProperty);
                _gclkNumPerRef = _scanBdProperty.GclkNumPerScan;

                preC = _scanBdProperty.DrivedDclkMode == 0 ? 37 : 77;
                fieldTotalUnitNum = 125f * (_fieldPeriod - this._fieldWaitTime) * 1000f
                    - (9 + preC) * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                // DrivedDclkMode 1 doubles the GCLK count here, while the M2 variant below keeps
                // it single for the efficiency figure.
                int totalRefUnitNum = (int)(_ChipCaculator.GetGclkNumPerScan(chipExtendProperty)
                    * (_scanBdProperty.DrivedDclkMode == 1 ? 2 : 1)//匹配行驱1068工作于2/2分频时需要花2倍时间
                    + _scanBdProperty.BlankUnitNumPerScan) * _scanCount * _dclkUnitCycle;
                int totalRefUnitNumForM2 = (int)(_ChipCaculator.GetGclkNumPerScan(chipExtendProperty)
                    + _scanBdProperty.BlankUnitNumPerScan) * _scanCount * _dclkUnitCycle;
                unitSubSwitchSpace = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // Full scan passes plus switch gaps that fit the budget; this overrides any
                // refNumPerVs set before the call.
                _realRefNumPerVs = (int)Math.Floor(fieldTotalUnitNum
                    / (totalRefUnitNum + unitSubSwitchSpace));
                refNumPerVs = _realRefNumPerVs;
                chipExtendProperty.RefNumPerVs = (ushort)refNumPerVs;
                int realRefNumPerVsForM2 = (int)Math.Floor(fieldTotalUnitNum
                    / (totalRefUnitNumForM2 + unitSubSwitchSpace));//计算M2下没有分频情况下的realRefNumPerVs

                fieldTotalUnitNum = 125f * (_fieldPeriod - this._fieldWaitTime) * 1000f
                    - (9 + preC) * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                unitFromSubFieldToFCLK2Low = _gclkUnitCycle + (_m2TranCntNum + 1);
                unitSubSwitchSpace = 2 * (_m2TranCntNum + 1);
                // GCLK units left per scan once the refresh count is fixed. The efficiency that
                // follows multiplies red GclkNumber by 4, the undoubled refresh count,
                // GetBitsValue(RegValue[0], 6, 0) + 1 and 60, then divides by GetGclkFreq times
                // one million.
                _totalGclkUintNumPerScan = (int)Math.Floor(((fieldTotalUnitNum / refNumPerVs
                    - unitFromSubFieldToFCLK2Low) / _scanCount - unitSubSwitchSpace) / _gclkUnitCycle
                    - _scanBdProperty.BlankUnitNumPerScan);
                //在刷新次数、GCLK LATCH最长周期时间的情况下，LE信号固定位置后的剩余时间可变单位时钟总数：totalGclkUintNumPerScan
                _brightEfficiency = Convert.ToSingle(chipExtendProperty.RedProperty.GclkNumber *4 * realRefNumPerVsForM2 //在mode2五倍频情况下效率需要考虑每段90度增加Gclk
                    * (UShortOperation.GetBitsValue(chipExtendProperty.RedProperty.RegValue[0], 6, 0) + 1) * 60) / ((_ChipCaculator.GetGclkFreq(_scanBdProperty) * 1e+6f));

                // The M2 latch count is sized last from the time left after all refresh passes, so
                // no M2 term is subtracted here.
                fieldTotalUnitNum = 125f * (_fieldPeriod - this._fieldWaitTime) * 1000f
                    - (9 + preC) * _dclkUnitCycle - _dclkUnitCycle;
                unitFromSubFieldToFCLK2Low = (_totalGclkUintNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * _dclkUnitCycle * refNumPerVs * _scanCount;
                unitSubSwitchSpace = refNumPerVs * _dclkUnitCycle;
                int unitShiftSwitchSpace = (2 * _scanCount + 1) * refNumPerVs + 3;
                _m2TranCntNum = (int)Math.Floor((fieldTotalUnitNum - unitFromSubFieldToFCLK2Low - unitSubSwitchSpace)
                     / unitShiftSwitchSpace) - 1;
                // Floors the count at 3 when the remaining time is too small or negative.
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Sets the inputs CaculateAllParameters reads, resets both latch counts, picks the wait
        /// time, runs the calculation, then derives gray depth from _gclkNumPerRef.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000f / vsFreq;
            this._vsFreq = vsFreq;

            this._m1TranCntNum = this._dclkUnitCycle;
            this._m2TranCntNum = 3;
            // A single-scan preset of one refresh is replaced by CaculateAllParameters unless it
            // fails before that assignment.
            if (scanCnt == 1)
            {
                this._refNumPerVs = 1;
                refNumPerVs = this._refNumPerVs;
            }
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                this._fieldWaitTime = 0.02f;
            }
            else
            {
                this._fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            _scanBdProperty.RefNumPerVs = refNumPerVs;

            //Gamma Curve
            grayScale = _ChipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }
        #endregion
    }
}
