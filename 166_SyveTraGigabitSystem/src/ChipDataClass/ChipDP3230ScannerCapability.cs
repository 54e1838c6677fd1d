/*
 * Derives DP3230 scan-board timing limits from the frame rate and the board's DCLK unit cycle.
 * UpdateParameters computes the maximum number of units loaded per field and keeps it for
 * MaxLoadedPixels and TotalGclkUnitNumPerScan. It also writes the GCLK count back into the
 * ScanBoardProperty it was given. The light-time properties here return 0.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{/// <summary>
    /// DP3230相关参数计算类
    /// </summary>
    public class ChipDP3230ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 每场刷新单元数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 一场最小消隐时间
        /// </summary>
        protected readonly static int BLACKTIME_STATIC = 5; // 5us

        /// <summary>
        /// 子场间小数时间
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 每子场刷新单元数
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>
        /// 每场最大装载的单元数
        /// </summary>
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE { get { return 0; } }


        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        public int RefNumPerVs { get { return _refNumPerVs; } }

        int _dclkUnitCycle = 0;
        int _scanCount = 0;
        float _fieldPeriod = 0;
        float _brightEfficiency = 0;
        int _maxLoadedPixels = 0;

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        #region IScanBoardNewCapability 成员
        private ChipDP3230Caculator _chipCaculator = new ChipDP3230Caculator();

        /// <summary>
        /// 每子场 LightLEDTime
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 每子场TotalLightCdfResult 里面的 LightTimeNumPerSubField
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 最后一个子场点亮时间
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns false for a null property or if any step throws, for example on a null
        /// StandardLedModuleProp. Fields assigned before the failure keep their new values.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (null == scanBdProperty)
                return false;

            try
            {
                LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
                int gclkRate = scanBdProperty.GCLKRate;

                _fieldPeriod = 1000 / vsFreq;

                // Worked example at 60 Hz: a field period of 16.667, minus 0.1, times 1000 and 125
                // gives about 2,070,833. A DCLK unit cycle of 8 gives a divisor of 8 × 18.666668 ≈
                // 149.33. That yields MaxLoadedPixels 13867 and a GCLK count of 13864.
                float timeMax = ((float)(_fieldPeriod - 0.1) * 1000f) * 125;
                float timeUnit = _dclkUnitCycle;
                float extendK = 18.666668f;
                _maxLoadedPixels = (int)(timeMax / (timeUnit * extendK));

                // Both copies are cast to ushort, so in the default unchecked context a count
                // above 65535 keeps only its low 16 bits.
                _totalGclkUintNumPerScan = (ushort)(_maxLoadedPixels - 3);
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
               
                // Forced to false on every successful update, whatever the caller had set.
                scanBdProperty.IsOpenClearBlankLine = false;

                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }
        #endregion
    }
}
