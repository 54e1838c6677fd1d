/*
 * Computes and publishes SM16169SH scan board capability values. UpdateParameters first works out
 * the shift units per subfield, from the module layout for regular boards or from the stored value
 * for irregular ones. It then primes the private calculator with that count and chooses the chip's
 * extended property, falling back to a default instance. Next it runs the calculator getters in
 * the order their cached values require and writes the results back onto the ScanBoardProperty.
 * The read-only properties report the values from the most recent update.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16169SHScannerCapability : IScanBoardNewCapability
    {
        #region 公共属性
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        public int MaxLoadedPixels
        {
            // Keeps three units in reserve. A subfield total of 2018 allows 2015 pixels.
            get { return _totalUnitNumPerSubField - 3; }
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
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get 
            {
                return 0;
            }
        }
        #endregion

        #region 内部数据
        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _lightTimeNum2;
        protected byte _grayScale;

        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _m2TranCntNum = 3;
        protected int _shiftNumPerSubField;
        protected ScanBoardProperty _scanBdProperty;
        public static float SUBDIFF = 0.15f;
        #endregion
       
        /// <summary>
        /// Each capability object owns one calculator, whose cached fields carry values from one
        /// getter to the next.
        /// </summary>
        private ChipSM16169SHCaculator _calculator = new ChipSM16169SHCaculator();
        #region 公共方法
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from the module and cabinet geometry.
            // Irregular boards use the count already set on the property.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols,
                                                                    moduleProp.ModulePixelRows,
                                                                    moduleProp.TotalPointInTable,
                                                                    moduleProp.DataDirectType,
                                                                    scanBdProperty.Width,
                                                                    scanBdProperty.Height);
                if (moduleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int serialNum = moduleProp.SerialColorNum;
                    // For serial drive the count is multiplied by the number of serial colours, so
                    // 128 units with 3 colours become 384.
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }
                //双边输出
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, so an odd count of 129 becomes 64.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // This must run before CalculateAllParameters, because every getter reads the values
            // it caches.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);
            //读取属性
            ChipSM16169SHRGBVExtendProperty extendRGBVProperty = new ChipSM16169SHRGBVExtendProperty();
            // If ChipPropey is null or of another type, a freshly constructed default property is
            // used instead.
            if (scanBdProperty.ChipPropey != null)
            {
                ChipSM16169SHRGBVExtendProperty extendProp =
                    scanBdProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty;
                if (extendProp != null)
                {
                    extendRGBVProperty = extendProp;
                }
            }
            //计算各个参数
            CalculateAllParameters(scanBdProperty, extendRGBVProperty);
            //将计算出的参数更新到sanBdProperty到属性中
            UpdateScanBdProperty(scanBdProperty, extendRGBVProperty);
            // Always reports success; nothing above returns false.
            return true;
        }
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty,
                                              ChipSM16169SHRGBVExtendProperty extendRGBVProperty)
        {
            // The order matters: the gclk count must be cached before the bright efficiency, and
            // the refresh count before the total gclk count and M2.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty, scanBdProperty);
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);
        }
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty,
                                          ChipSM16169SHRGBVExtendProperty extendRGBVProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The casts to ushort keep only the low 16 bits of values above 65535.
            scanBdProperty.GclkNumPerScan = (ushort) _gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort) _totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            // The board's M1 count is set to the clock cycle, the same value the calculator used
            // for its M1 term.
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }

        #endregion
    }
}
