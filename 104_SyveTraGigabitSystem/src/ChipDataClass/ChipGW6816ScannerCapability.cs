/*
 * Derives the GW6816 scan limits from the refresh rate, CodeCycle and module pixel rows.
 * UpdateParameters stores the maximum loaded pixel count and writes the derived scan unit count, a
 * gray depth of 16 and a cleared blank-line flag back into the ScanBoardProperty. The other
 * capability properties are fixed zeros or false, or return backing fields that UpdateParameters
 * does not assign. Results are only meaningful after a successful UpdateParameters call.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipGW6816ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField;

        protected int _gclkNumPerRef;

        protected int _refNumPerVs;

        protected int _totalGclkUintNumPerScan;

        private int _scanCount;

        private float _fieldPeriod;//一场的周期           

        public static float SUBDIFF = 0.15f;

        private float _brightEfficiency;

        private int _maxLoadedPixels;

        #region IScanBoardNewCapability 成员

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
        protected static readonly int BLACKTIME_STATIC = 5;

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

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }
        #endregion

        #region 构造函数及方法
        private ChipGW6816Caculator _chipCaculator = new ChipGW6816Caculator();
        public ChipGW6816ScannerCapability()
        {
        }

        /// <summary>
        /// 根据刷新率和扫描行数进行配置
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {
                return false;
            }

            try
            {
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                // Gives the field period in milliseconds. For example, 60 Hz gives 16.667.
                this._fieldPeriod = 1000 / vsFreq;
                // If ChipPropey is not a ChipGW6816RGBVExtendProperty, the as cast yields null.
                // Reading CodeCycle then throws, and the catch returns false.
                ushort codeCycle = (scanBdProperty.ChipPropey as ChipGW6816RGBVExtendProperty).CodeCycle;
                // For example, at 60 Hz with CodeCycle 136 and 16 pixel rows: (16.5667 × 1,000,000
                // − 1224) / 2176 ≈ 7612.6, which truncates to 7612.
                this._maxLoadedPixels = (int)(((_fieldPeriod - 0.1f) * 1000000 - 9 * codeCycle) / (codeCycle * scanBdProperty.StandardLedModuleProp.ModulePixelRows));
                // Continuing the example, 7612 − 3 = 7609. In the default unchecked context,
                // results outside 0..65535 wrap when cast to ushort.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(this._maxLoadedPixels - 3);

                scanBdProperty.IsOpenClearBlankLine = false;
                // Gray depth is forced to 16 on every successful update. GetGammaTableCreateFile
                // later reads it from the same property.
                scanBdProperty.GrayDepth = 16;
                return true;
            }
            catch (System.Exception)
            {
                // Any exception gives false. _scanCount and _fieldPeriod may already have been
                // changed before the failure.
                return false;
            }
        }

        #endregion
    }
}
