using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // HB200B is one of the single-wire chips whose scanner capability and calculator are the same code
    // (AP6111L in 016, GS8208 in 187: DCLK cycle plus 255 at GCLK rate 128, which the HB200B capability page
    // uses too); written here after those.
    /// <summary>
    /// Only MaxLoadedPixels, and the TotalGclkUnitNumPerScan it writes back, come from the inputs.
    /// The other properties stay at zero or a fixed value.
    /// </summary>
    public class ChipHB200BScannerCapability : IScanBoardNewCapability
    {
        #region ScannerCapability 成员
        protected int _totalUnitNumPerSubField = 0;
        //每参考时钟包含扫描线条数
        protected int _gclkNumPerRef = 0;
        //每场参考时钟数            
        protected int _refNumPerVs = 0;
        //行切换时屏幕黑屏时间（us）
        public static float SUBDIFF = 0.15F;
        protected static readonly int BLACKTIME_STATIC = 5;

        private byte _dclkUnitCycle = 0;
        private int key = 0;
        private int _scanCount = 0;//扫描线数量
        private float _fieldPeriod = 0;

        private float _brightEfficiency = 0;//亮度效率
        private int _maxLoadedPixels = 0;//可加载的最大图像列数
        private ChipHB200BCaculator _chipCaculator = new ChipHB200BCaculator();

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
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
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

        protected int _totalGclkUintNumPerScan;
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
        /// 更新能力集参数组
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null) return false;
            try
            {
                LEDModuleProperty modProp = scanBdProperty.StandardLedModuleProp;
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
                int gclkRate = scanBdProperty.GCLKRate;
                // The field period is in milliseconds. For example, at 60 Hz it is about 16.67. A
                // vsFreq of 0 gives float infinity rather than an exception.
                _fieldPeriod = 1000 / vsFreq;
                // At GCLK rate 128 the unit cycle is offset by 255 before it is used as the
                // divisor.
                if (gclkRate == 128)
                {
                    key = _dclkUnitCycle + 255;
                }
                else
                {
                    key = _dclkUnitCycle;
                }
                // The field period is changed from milliseconds to nanoseconds and divided by key
                // × 8 × serial dots per colour. For example, 16.67 ms with key 10 and 16 dots
                // gives 16,666,666 / 1280 = 13020. A zero divisor or an infinite field period
                // returns false.
                int divisor = key * 8 * scanBdProperty.StandardLedModuleProp.SerialDotsNumPerColor;
                if (divisor == 0 || float.IsInfinity(_fieldPeriod)) return false;
                _maxLoadedPixels = (int)(_fieldPeriod * 1000000 / divisor);
                // Three units are kept back from the maximum. A result outside 0..65535 wraps when
                // cast to ushort.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
                _totalGclkUintNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;
                scanBdProperty.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
