/*
 * Works out how many data units fit in one sub-field of a static scan board from the board's DCLK
 * cycle and the frame rate. The public UpdateParameters passes both to the private overload, which
 * stores them and then calls the virtual CaculateAllParameters; a subclass replaces only that last
 * step. Afterwards the board receives the per-scan GCLK count and has its clear-blank-line flag
 * turned off.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步、单双串口、静态
    /// </summary>
    public class ScannerCapabilityMY9221 : IScanBoardCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;
        protected int _maxLoadedPixels = 0;
        protected int _gclkNumPerRef = 0;
        protected int _totalGclkUnitNumPerScan = 4096;
        protected int _lightTimeNum2 = 0;
        protected byte _dclkUnitCycle = 0;
        protected float _fieldPeriod = 0;
        protected int _blackingTime = 0;  // 消隐时间单位/格数

        public virtual int BlackingTime
        {
            // Clamps the stored blanking count into 5..65535; the field stays 0 in this class, so
            // this yields 5.
            get { return Math.Min(65535, Math.Max(BLACKTIME_STATIC, _blackingTime)); }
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
            get { return 0.99f; } // MY9221输出的亮度高占空比近乎100%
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

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            _dclkUnitCycle = dclkUnitCycle;
            // Field period in milliseconds: 60 Hz gives 16.667.
            _fieldPeriod = 1000.0f / vsFreq;

            CaculateAllParameters();
        }

        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);

            // Nothing in this class assigns the per-scan GCLK count, so the board receives 4096
            // unless a subclass changes it.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        protected virtual void CaculateAllParameters()
        {
            // 416 / 2 is integer math (208). At 60 Hz with DCLK 2: (16,666,667 − 226,800) / 421 ≈
            // 39049.6, truncated to 39049, so the loaded-pixel limit becomes 39046.
            _totalUnitNumPerSubField = (int)((_fieldPeriod * 1E6f - 226800.0f) / (416 / 2 * _dclkUnitCycle + 5));
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
        }
    }
}
