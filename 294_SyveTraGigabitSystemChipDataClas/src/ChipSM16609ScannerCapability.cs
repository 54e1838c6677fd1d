/*
 * Turns scan board settings and a field rate into SM16609 timing results and writes them back onto
 * the board property. UpdateParameters first works out the shift units per sub-field and primes
 * the private calculator. It then computes every result in a fixed order and copies them into the
 * ScanBoardProperty. The read-only properties expose the last computed values; before the first
 * update they hold their initial values.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16609ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Starts at 3 and is replaced by the calculator's M2 result on each update.
        /// </summary>
        protected int _m2TranCntNum = 3;
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _lightTimeNum2;
        protected byte _grayScale;
        protected int _shiftNumPerSubField;
        protected ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Private to this instance. Its cached fields carry results from one calculation step to
        /// the next within an update.
        /// </summary>
        private ChipSM16609Caculator _calculator = new ChipSM16609Caculator();

        /// <summary>
        /// 子场周期内最大的显示单位数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels //子场最大装载点数
        {
            // Three units below the sub-field total, e.g. 500 total units allow 497 loaded pixels.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 响应效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 盲区时间是否有最小值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary> 
        /// 盲区时间最小值：固定为0us
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }


        /// <summary>
        /// 每行GCLK 时钟个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每场刷新次数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        /// <summary>
        /// 一行所用的总的GCLK个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary> 
        /// 控制灰度的单位数 
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        ///<summary>
        /// 控制亮度的LSB单元的个数
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }


        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty stnModuleProp = scanBdProperty.StandardLedModuleProp;

            // Regular cabinets derive the shift count from module geometry. Irregular ones take
            // ShiftUnitNum from the property unchanged, skipping the four-IC and symmetrical
            // adjustments.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(stnModuleProp.ModulePixelCols, stnModuleProp.ModulePixelRows,
                                                                        stnModuleProp.TotalPointInTable, stnModuleProp.DataDirectType,
                                                                        scanBdProperty.Width, scanBdProperty.Height);
                
                if (stnModuleProp.ScreenDriveType == ScreenDriveType.FourIC)//4芯片，驱动芯片为串行级联，需要乘以串行颜色数
                {
                    int serColorNum = stnModuleProp.SerialColorNum;
                    // e.g. 256 shift units with 3 serial colours become 768.
                    _shiftNumPerSubField = serColorNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so 768 becomes
                    // 384 and an odd count loses its remainder.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must run before CalculateAllParameters, since every calculator formula reads the
            // values cached here.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);

            // Falls back to a default extended property when ChipPropey is null or of another
            // type. In that case the refresh count the calculator writes into it stays on this
            // local object.
            ChipSM16609RGBVExtendProperty extendRGBVProperty = new ChipSM16609RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey is ChipSM16609RGBVExtendProperty)
            {
                extendRGBVProperty = scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty;
            }
            CalculateAllParameters(scanBdProperty, extendRGBVProperty);
            UpdateScanBdProperty(scanBdProperty, extendRGBVProperty);
            // Returns true on every path.
            return true;
        }

        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipSM16609RGBVExtendProperty extendRGBVProperty)
        {
            // Order matters: the GCLK count feeds the refresh count, which feeds the total GCLK
            // units, which in turn feed the M2 count.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, ChipSM16609RGBVExtendProperty extendRGBVProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The ushort casts keep only the low 16 bits, so values above 65535 wrap.
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // Enables the transfer counts and sets M1 to the DCLK unit cycle, the same value the
            // calculator used for its M1 term.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
