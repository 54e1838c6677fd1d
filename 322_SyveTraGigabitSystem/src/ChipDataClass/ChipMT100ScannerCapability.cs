/*
 * Works out, from the frame rate, the module row count and the MT100 code cycle times, how many
 * pixels one field can load, and writes that count less 3 back to the scan board as
 * TotalGclkUnitNumPerScan. UpdateParameters is the only method with logic: it also forces
 * blank-line clearing off and gray depth to 16 on the passed board, while several other capability
 * values are fixed at 0 or false.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMT100ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f; //未知量，为了产生余量
        protected static readonly int BLACKTIME_STATIC = 5; //黑场时间

        ChipMT100Caculator _chipCaculator = new ChipMT100Caculator();

        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;

        protected int _totalGclkUintNumPerScan;

        private int _scanCount;
        private float _fieldPeriod;   //场周期
        private float _brightEfficiency;
        /// <summary>
        ///  每场所能加载的最大像素数量
        /// </summary>
        private int _maxLoadedPixels;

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

        /// <summary>
        /// 每个场消隐单元的个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 亮起来的总时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {
                return false;
            }
            try
            {
                // The scan type enum value is taken as the scan count.
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                // Field period in milliseconds; 60 Hz gives about 16.667.
                _fieldPeriod = 1000.0f / vsFreq;

                // The chip property must be a ChipMT100RGBVExtendProperty; otherwise the as-cast
                // yields null, the member access throws and the catch returns false.
                ushort t0H = (scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty).ZeroCodeCycle;
                ushort t1H = (scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty).OneCodeCycle;

                // Example with the default cycles (larger one 200) at 60 Hz and 16 rows: (16.5667
                // × 1,000,000 − 6,600) / (51 × 200 × 16) = 16,560,067 / 163,200 ≈ 101.5, truncated
                // to 101, so 98 is stored below.
                _maxLoadedPixels = (int)(((_fieldPeriod - 0.1f) * 1000000 - 33 * Math.Max(t0H, t1H)) / (51 * Math.Max(t0H, t1H) * scanBdProperty.StandardLedModuleProp.ModulePixelRows));
                // Three is subtracted before narrowing to ushort; a result below 3 ends in false,
                // and one above 65538 wraps around.
                if (_maxLoadedPixels < 3)
                {
                    return false;
                }
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
                // The field is read back from the board after the ushort narrowing, so both hold
                // the same value.
                _totalGclkUintNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;
                scanBdProperty.IsOpenClearBlankLine = false; //不开启消隐场
                scanBdProperty.GrayDepth = 16;

                return true;
            }
            catch (Exception)
            {
                return false; //异常
            }
        }
    }
}
