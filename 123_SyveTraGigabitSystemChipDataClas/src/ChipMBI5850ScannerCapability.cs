/*
 * Derives MBI5850 timing figures from a scan-board property and a frame rate: clock frequencies,
 * usable units per subfield, refreshes per frame, brightness efficiency and gray depth.
 * UpdateParameters is the single entry point and fills the fields in a fixed order, because later
 * helpers read fields that earlier ones set. It also writes several results back into the
 * scan-board property it was given. The getters only expose what the last UpdateParameters call
 * left in the fields, and return the field defaults before any call.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5850ScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _dclkUnitCycle = 0;
        protected int _gclkUnitCycle = 0;
        protected int _scanCount = 0;
        protected float _fieldPeriod = 0;
        protected float _vsFreq = 60;
        protected float _usBlackTime = 0;
        protected int _shiftNumPerSubField = 0;
        protected int _maxUnitNumPerScan = 0;
        protected int _maxGclkNumPerRef = 0;
        protected float _brightEfficiency = 0.99f;
        protected int _maxLoadedPixels = 1024;
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        private byte _grayDepth;
        private int _reduceHighGclkNumX = 0;
        private bool _isHasMinimumOE = false;
        private int _minimumOE = 0;
        private float _gclkFeq;
        private float _dclkFeq;
        private int _totalGclkUnitNumPerScan = 0;
        private int _lightTimePerSubField = 0;
        private int _totalLightCdfResault = 0;
        private int _gclkNumPerRef = 0;
        private int _totalUnitNumPerSubField = 0;
        private int _refNumPerVs = 0;
        private float _fieldWaitTime = 0.1f;
        private ChipMBI5850Caculator _chipMBI5850Caculator;

        public ChipMBI5850ScannerCapability()
        {
            _chipMBI5850Caculator = new ChipMBI5850Caculator();
        }

        public byte GrayDepth
        {
            get { return _grayDepth; }
        }

        public float RefreshRate
        {
            // Refreshes per frame times the frame rate, for example 4 refreshes at 60 Hz give 240;
            // before any update it is 0.
            get { return _refNumPerVs * _vsFreq; }
        }

        public float PllFeq
        {
            // Reciprocal of the GCLK frequency; while _gclkFeq is still 0, float division yields
            // positive infinity instead of throwing.
            get { return (1.0f / _gclkFeq); }
        }

        public float GclkFeq
        {
            get { return _gclkFeq; }
        }

        public float DclkFeq
        {
            get { return _dclkFeq; }
        }

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return _isHasMinimumOE; }
        }

        public int MinimumOE
        {
            get { return _minimumOE; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return _lightTimePerSubField; }
        }

        public int TotalLightCdfResault
        {
            get { return _totalLightCdfResault; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        private ChipMBI5850Caculator chipMBI5850Caculator
        {
            get { return _chipMBI5850Caculator; }
        }

        /// <summary>
        /// Returns false only for a null property. Otherwise it recomputes every field, writes
        /// ICNumber, RefNumPerVs, GrayDepth and the transfer-count settings back into
        /// scanBdProperty, and returns true.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (null == scanBdProperty)
            {
                return false;
            }

            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;

            // When the board's chip property is null or of another type, this default-constructed
            // instance is used instead. M, N and DVI below then come from its initial values, and
            // the gray scale written later does not reach the board.
            ChipMBI5850RGBVExtendProperty chipChipMBI5850RGBVExtendProperty = new ChipMBI5850RGBVExtendProperty();

            if (null != scanBdProperty.ChipPropey && scanBdProperty.ChipPropey is ChipMBI5850RGBVExtendProperty)
            {
                chipChipMBI5850RGBVExtendProperty = scanBdProperty.ChipPropey as ChipMBI5850RGBVExtendProperty;
            }

            // The wait is in milliseconds, the same unit as _fieldPeriod, and is subtracted from
            // each frame before the helpers below share out its time.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //移位时钟个数
            _shiftNumPerSubField = chipMBI5850Caculator.GetShiftNumPerSubField(scanBdProperty);
            // ICNumber is stored as the count minus one; GetTotalUnitNumPerSubField adds the one
            // back.
            scanBdProperty.ICNumber =
                (byte)(chipMBI5850Caculator.GetICNumber(scanBdProperty) - 1);

            _reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;

            //串行时钟个数
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;

            //灰阶本系统时钟个数
            _gclkUnitCycle = scanBdProperty.GCLKRate;

            //扫描次数
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;

            //场周期
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            //锁相准备（系统内部用125Hz处为基础频率无过分频）
            const float lockedPllFeq = 125.0f;

            //时钟频率
            float dclkFreq = lockedPllFeq / (scanBdProperty.DclkUnitCycle * 2);
            // A DclkUnitCycle of 5 gives 125 / 10 = 12.5.
            _dclkFeq = dclkFreq;

            //M与gclk比值
            _gclkFeq = dclkFreq * chipChipMBI5850RGBVExtendProperty.ChipMBI5850ExtendProperty.M
                    / (chipChipMBI5850RGBVExtendProperty.ChipMBI5850ExtendProperty.N
                        * chipChipMBI5850RGBVExtendProperty.ChipMBI5850ExtendProperty.DVI);

            //每场亮度后目标灰阶个数计算
            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField(scanBdProperty);
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;

            //每场点亮刷新数
            _refNumPerVs = GetRefNumPerVs(scanBdProperty, chipChipMBI5850RGBVExtendProperty);
            // GetRefNumPerVs must run before the two helpers below. It sets
            // _totalGclkUnitNumPerScan, which GetBrightEfficiency reads, and its result becomes
            // _refNumPerVs, which GetGrayDepth multiplies.
            scanBdProperty.RefNumPerVs = _refNumPerVs;

            //频率效率
            _brightEfficiency = GetBrightEfficiency(scanBdProperty, chipChipMBI5850RGBVExtendProperty);

            //灰阶
            _grayDepth = GetGrayDepth(scanBdProperty, chipChipMBI5850RGBVExtendProperty);
            scanBdProperty.GrayDepth = _grayDepth;
            chipChipMBI5850RGBVExtendProperty.ChipMBI5850ExtendProperty.GrayScale = _grayDepth;

            // With blank-line clearing on, the transfer counts come from the _m1TranCntNum and
            // _m2TranCntNum fields; with it off they are fixed at 3 and disabled.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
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

        /// <summary>
        /// GCLKs per refresh are taken as _refNumPerVs times the calculator's per-segment GCLK
        /// count and kept in _gclkNumPerRef. Each power-of-two threshold from 2048 upward adds one
        /// bit: 4 x 2500 = 10000 reaches 8192 and gives 14, and anything under 2048, including 0
        /// refreshes, gives 11.
        /// </summary>
        private byte GetGrayDepth(ScanBoardProperty scanBdProperty, ChipMBI5850RGBVExtendProperty extendProperty)
        {
            if (null == scanBdProperty || null == extendProperty)
            {
                return 12;
            }

            int gclkNumPerRef;
            int gclkNumPerSegment;
            int partUnitNumPerRef;

            //每刷新的GCLK个数
            chipMBI5850Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerRef, out gclkNumPerSegment, out partUnitNumPerRef);
            _gclkNumPerRef = _refNumPerVs * gclkNumPerSegment;

            //灰阶
            if (_gclkNumPerRef >= 32768)
            {
                return 16;
            }
            else if (_gclkNumPerRef >= 16384)
            {
                return 15;
            }
            else if (_gclkNumPerRef >= 8192)
            {
                return 14;
            }
            else if (_gclkNumPerRef >= 4096)
            {
                return 13;
            }
            else if (_gclkNumPerRef >= 2048)
            {
                return 12;
            }
            else
            {
                return 11;
            }
        }

        /// <summary>
        /// Available system clocks in the frame (n), divided by the DCLK unit cycle, less a fixed
        /// overhead (m), divided by 17 per scan. At 60 Hz with the 0.1 ms wait, n = 125 x 16.567 x
        /// 1000 ≈ 2070833; 16 ICs give m = 69 + 544 + 408 = 1021. With DclkUnitCycle 5 and 32
        /// scans, (414167 - 1021) / 544 ≈ 759.46, which Convert.ToInt32 rounds to 759.
        /// </summary>
        private int GetTotalUnitNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            if (null == scanBdProperty)
            {
                return 0;
            }

            int usefulUnitNum;

            //目标灰阶个数（125为Hz数）
            float n = System.Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);

            //非目标灰阶个数
            float m = 69 + 34 * (scanBdProperty.ICNumber + 1) + 408;

            float i = 17 * _scanCount;

            //target/clkdli((目标灰阶个数-非目标灰阶个数)/数据采样到OE上升沿延时-非目标灰阶个数)/(数据采样到OE上升沿延时+17)
            usefulUnitNum = System.Convert.ToInt32((n / _dclkUnitCycle - m) / i);
            // Under SCAN_TS the result drops by a further 160 units and can become negative for
            // short frames.
            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TS)
            {
                usefulUnitNum -= 160;
            }

            return usefulUnitNum;
        }

        /// <summary>
        /// Frame clocks are scaled by M/(N*DVI), then divided by the units per refresh times two
        /// DCLK cycles per scan. With p = 1, ExcessiveTime 10, no blank units, 1024 GCLKs,
        /// DclkUnitCycle 5 and 32 scans: 2070833 / (1064 x 320) ≈ 6.08, truncated to 6.
        /// </summary>
        private int GetRefNumPerVs(ScanBoardProperty scanBdProperty, ChipMBI5850RGBVExtendProperty extendProperty)
        {
            if (null == scanBdProperty || null == extendProperty)
            {
                return 1;
            }

            //除去空白点计算刷新个数
            int gclkNumPerRef;
            int gclkNumPerSegment;
            int partUnitNumPerRef;

            //每刷新的GCLK个数
            chipMBI5850Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerRef, out gclkNumPerSegment, out partUnitNumPerRef);
            // Recorded before the SCAN_TS early return, so GetBrightEfficiency has a value on
            // every path.
            _totalGclkUnitNumPerScan = gclkNumPerRef;

            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TS)
            {
                return 1;
            }

            ushort excessiveTime = (ushort)(extendProperty.ChipMBI5850ExtendProperty.ExcessiveTime * 4);
            int blankUnitNum = extendProperty.ChipMBI5850ExtendProperty.BlankUnitNumPerScan;

            //目标灰阶个数（125为Hz数）
            float m = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f;

            //非目标灰阶个数
            float n = excessiveTime + blankUnitNum + gclkNumPerRef;

            //O每扫描单位时间（以系统时钟为单位）
            float j = _dclkUnitCycle * 2 * _scanCount;

            //M与gclk比值
            float p = (extendProperty.ChipMBI5850ExtendProperty.M / (float)(extendProperty.ChipMBI5850ExtendProperty.N
                    * extendProperty.ChipMBI5850ExtendProperty.DVI));

            float k = (m * p) / (n * j);

            // The cast truncates toward zero and negatives become 0, which in turn makes
            // RefreshRate 0.
            return Math.Max(0, (int)k);
        }

        /// <summary>
        /// The lit share of the frame times the lit share of each scan's GCLK time. At 60 Hz with
        /// the 0.1 ms wait, a = 16.567 / 16.667 ≈ 0.994. With 1024 GCLKs, ExcessiveTime 10 and no
        /// blank units, b = 1024 / 1034 ≈ 0.990, giving about 0.984.
        /// </summary>
        private float GetBrightEfficiency(ScanBoardProperty scanBdProperty,
            ChipMBI5850RGBVExtendProperty extendProperty)
        {
            //空白点时间
            float excessiveTime = extendProperty.ChipMBI5850ExtendProperty.ExcessiveTime;

            //空白点个数
            float blankUnitNum = (float)extendProperty.ChipMBI5850ExtendProperty.BlankUnitNumPerScan * 4;

            //每场亮度所占时间比=（一场时间-写完数据等待时间）/一场时间
            float a = (float)((_fieldPeriod - _fieldWaitTime) / _fieldPeriod);

            //每场每扫描亮度所占0时钟待数比=亮度所占0待数时间/目标待数时间
            float b = _totalGclkUnitNumPerScan / (_totalGclkUnitNumPerScan
                + (float)excessiveTime + (float)blankUnitNum);

            return a * b;
        }
    }
}
