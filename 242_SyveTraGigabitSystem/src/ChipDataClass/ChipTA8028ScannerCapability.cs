/*
 * Works out the TA8028's per-field limits from the vertical-sync frequency and the chip's
 * CodeCycle register. UpdateParameters computes the field period, the maximum loadable pixel count
 * and, three less than that, the total Gclk units per scan. It stores the Gclk total both in the
 * caller's ScanBoardProperty and in this object, fixes gray depth at 16 and turns off blank-line
 * clearing. The other getters return constants or fields that UpdateParameters does not assign.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTA8028ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;           // 一个场gclkRef16个数
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan; // 每Scan总Gclk个数(场总Gclk个数)
        // 专用于能效计算
        private float _fieldPeriod;
        private float _brightEfficiency;
        private int _maxLoadedPixels;
        protected static readonly int BLACKTIME_STATIC = 5;

        public ChipTA8028ScannerCapability()
        {

        }
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }
        public int MaxLoadedPixels
        {
            get
            {
                return _maxLoadedPixels;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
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

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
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
        /// <summary>
        /// 刷新所有参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // A null property returns false before any field changes.
            if (null == scanBdProperty)
            {
                return false;
            }
            try
            {

                // 计算场周期ms
                _fieldPeriod = 1000 / vsFreq;
                // Because the cast uses as, a ChipPropey of another type yields null and the
                // property read throws; the catch then returns false, with _fieldPeriod already
                // updated.
                ushort t_codeCycle = (scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty).CodeCycle;
                // The field period less a 0.1 ms margin, in ns, minus 128 code cycles, is divided
                // by 48 code cycles. At 60 Hz with CodeCycle 136: (16.567e6 − 17408) / (136 × 48)
                // ≈ 2535.
                _maxLoadedPixels = (int)(((_fieldPeriod - 0.1f)  * 1000000 - (128 * t_codeCycle)) / (t_codeCycle * 48));
                // The total is three units below the loadable pixel count, so 2535 becomes 2532.
                // The ushort is stored in the scan board property first and then read back, so
                // this object's field matches the property exactly.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels-3);
                _totalGclkUintNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;

                // 不需要增开一个屏的开关
                scanBdProperty.IsOpenClearBlankLine = false;
                // Gray depth is set to 16 whatever the incoming property held.
                scanBdProperty.GrayDepth = 16;
                
                return true;
            }
            catch(Exception)
            {

                return false;
            }
        }
    }
}
