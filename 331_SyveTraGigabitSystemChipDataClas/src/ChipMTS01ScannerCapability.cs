/*
 * Computes MTS01 timing limits from a ScanBoardProperty. UpdateParameters keeps a reference to the
 * board and gets the shift units from the calculator. It then takes the board's extended register
 * values into a private copy, picks the inter-field wait time, and calculates the usable clock
 * count per sub-field and the brightness efficiency. Results are cached in fields and read through
 * properties, and are also written back into the board's TotalUnitNum and, for a scan count of 1,
 * RefNumPerVs. Until UpdateParameters runs, the cached values keep their initial values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMTS01ScannerCapability : IScanBoardNewCapability
    {
        private float _vsFreq = 60f;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        /// <summary>
        /// This is in milliseconds, like _fieldPeriod. It is reset to 0.1 or 0.03 on every update,
        /// depending on IsOpenClearBlankLine.
        /// </summary>
        private float _fieldWaitTime = 0.1f;//场间等待时间
        private int _blackingTime;
        private int _m1TranCntNum = 3;//消隐统一按照3个时钟计算（MTS01芯片消隐从0开始计算）
        private int _shiftNumPerSubField;
        private ScanBoardProperty _scanBdProperty;

        private ChipMTS01Caculator _chipCaculator = new ChipMTS01Caculator();

        /// <summary>
        /// This private copy is what the efficiency formula reads. It is refilled only when the
        /// board's extended property is an MTS01 one, and otherwise keeps its earlier contents.
        /// </summary>
        private ChipMTS01RGBVExtendProperty _extendProperty = new ChipMTS01RGBVExtendProperty();  //芯片扩展寄存器
        protected int _totalUnitNumPerSubField;
        /// <summary>
        /// 有效时钟个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 可载入数据的点个数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units are held back from the usable count, so 1613 usable units allow 1610
                // loaded pixels.
                return _totalUnitNumPerSubField - 3;
            }
        }

        private float _brightEfficiency;
        /// <summary>
        /// 显示亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }
        /// <summary>
        /// 是否包含最小OE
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
        protected int _gclkNumPerRef;
        /// <summary>
        /// 每个刷新周期的GCLK个数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        protected int _refNumPerVs;
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        protected float _tTotalGclkUintNumPerScan;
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

        /// <summary>
        /// The order matters. Shift units and extended values must be in place before the private
        /// overload runs, because GetToalUnitShiftNumPerSubField and the efficiency formula read
        /// them.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            if (null != _scanBdProperty.ChipPropey
                && _scanBdProperty.ChipPropey is ChipMTS01RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).CopyTo(_extendProperty);
            }


            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            // RefNumPerVs is passed by reference, so the scan-count-1 branch writes 1 straight
            // into the board.
            UpdateParameters(vsFreq, ref scanBdProperty.RefNumPerVs);
            // Stores the computed usable units back on the board and turns on the transfer-count
            // option.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }


        /// <summary>
        /// Derives the field period from the frame frequency (60 gives 16.667 ms), reads the clock
        /// cycles and scan count from the board, then computes the usable units and brightness
        /// efficiency in that order.
        /// </summary>
        private void UpdateParameters(float vsFreq, ref int refNumPerVs)
        {
            _fieldPeriod = 1000 / vsFreq;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            // The scan type's enum value is used directly as the number of scans in the formulas
            // below.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;

            _vsFreq = vsFreq;

            // With a scan count of 1, blanking is fixed at 5 and refresh at 1. Otherwise the
            // board's blanking units and the caller's refresh count are used.
            if (_scanCount == 1)
            {
                _blackingTime = 5;
                _refNumPerVs = 1;
                refNumPerVs = _refNumPerVs;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
                _refNumPerVs = refNumPerVs;
            }
            _m1TranCntNum = 3;

            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();

            // Math.Pow makes the whole expression double. The result is 2^GrayDepth × scans × N ×
            // (K+1), divided by the GCLK unit cycle times M, all taken from the extended register
            // copy.
            float gclkCnt = (float)(Math.Pow(2, _scanBdProperty.GrayDepth) * _scanCount * (_extendProperty.N * (_extendProperty.K + 1)) / (_gclkUnitCycle * _extendProperty.M));
            // Efficiency is the GCLK count per field times fields per second, scaled down by one
            // million.
            _brightEfficiency = gclkCnt * vsFreq / 1000000;
        }
        /// <summary>
        /// Example: at 60 Hz with a 0.1 ms wait, 512 shift units, DCLK cycle 10 and 8 scans, the
        /// budget is 2,070,833 and the line change is 5,320. Then (2,065,513 / 8 − 14) / 16 − 4 =
        /// 16,131.9, and dividing by 10 gives 1613.
        /// </summary>
        private int GetToalUnitShiftNumPerSubField()
        {
            //有效时钟个数 = 125 *（刷新周期 – 场间隔）* 1000 - 行数据周期


            float totalTuintPerScreen = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            // The −40 and +40 cancel, so the line change is (shift units + 15) DCLK cycles, plus
            // one more cycle, plus 10 × 4 for the transfer count.
            float lineChange = (_shiftNumPerSubField - 40 + 40 + 15) * _dclkUnitCycle + _dclkUnitCycle + 10 * (_m1TranCntNum + 1);
            float lastClock = _dclkUnitCycle + (_m1TranCntNum + 1);
            // The cast to int truncates toward zero after the division by the DCLK cycle.
            int total_unit = (int)((((totalTuintPerScreen - lineChange) / _scanCount - lastClock) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                // With a single scan, a further 160 units are taken off the result.
                total_unit -= 160;
            }
            return total_unit;
        }
    }
}
