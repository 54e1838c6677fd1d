/*
 * Works out the DP3153 timing parameters for a scan board and writes them back into that board's
 * properties. UpdateParameters first finds the shift units per subfield. It then picks the
 * extended chip property, primes the private calculator, runs CalculateAllParameters and copies
 * the results onto the board. The calculator steps depend on each other, so the order inside
 * CalculateAllParameters must be kept.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3153ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// 子场等待时间-优化静态显示的时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #region 成员变量
        protected int _totalUnitNumPerSubField = 0;  //每子场总单元数
        protected float _brightEfficiency = 0;       //亮度效率
        protected int _gclkNumPerRef = 0;             //每刷新时钟对应的伽玛时钟数
        /// <summary>
        /// Refreshes per field; public, and also exposed through RefNumPerVs.
        /// </summary>
        public int _refNumPerVs = 0;                 //每场刷新数
        protected int _lightTimeNum2 = 0;
        protected int _m2TranCntNum = 3;
        protected int _m1TranCntNum = 3;

        protected byte _grayScale = 0;               //灰度
        protected int _totalGclkUintNumPerScan;
        protected int _shiftNumPerSubField = 0;      //每条数据的移位时钟数

        protected ScanBoardProperty _scanBdProperty = null;
        private ChipDP3153Caculator _calculator = new ChipDP3153Caculator();
        #endregion

        #region 外部接口
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        /// <summary>
        /// Three units more than the subfield total.
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField + 3; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }
        public int RefNumPerVs { get { return _refNumPerVs; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }
        public int LightTimePerSubField { get { return 0; } }
        public int LightTimeNum2 { get { return _lightTimeNum2; } }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty standardModuleProp = scanBdProperty.StandardLedModuleProp;      //标准箱体属性
            // Regular boards derive the shift units from module and cabinet geometry, while
            // irregular boards take the value stored on the board.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(standardModuleProp.ModulePixelCols, standardModuleProp.ModulePixelRows, standardModuleProp.TotalPointInTable, standardModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (standardModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int serialColorNum = standardModuleProp.SerialColorNum;
                    // Serial drive shifts each colour separately, so the count is multiplied by
                    // the number of serial colours.
                    _shiftNumPerSubField *= serialColorNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count; integer division drops the remainder,
                    // so 4097 becomes 2048.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // A default extended property is used unless the board carries a DP3153 one. In that
            // case the board's own object is used, and the refresh values written by
            // GetRefNumPerVs change it in place.
            ChipDP3153RGBVExtendProperty extendProp = new ChipDP3153RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey is ChipDP3153RGBVExtendProperty)
            {
                ChipDP3153RGBVExtendProperty temp = scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty;
                extendProp = temp;
            }

            // The calculator has to be updated with this board and field rate before any
            // calculation reads its cached fields.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);
            CalculateAllParameters(scanBdProperty, extendProp);
            UpdateScanBdProperty(scanBdProperty);
            return true;
        }
        #endregion

        #region 内部方法

        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipDP3153RGBVExtendProperty extendProp)
        {
            // The order matters. The refresh count feeds the GCLK total, which feeds brightness
            // efficiency and M2, and GetRefNumPerVs sets the DisplayRefreshRate used below.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendProp);
            _brightEfficiency = _calculator.GetBrightEfficiency(extendProp);

            // For example, LineGraydepth 63 with DisplayRefreshRate 16 gives 4 * 64 * 16 - 1 =
            // 4095, which GetGrayDepth maps to 12.
            scanBdProperty.MaxGammaValue = 4 * (extendProp.LineGraydepth + 1) * extendProp.DisplayRefreshRate - 1;
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = _calculator.GetGrayDepth(scanBdProperty.MaxGammaValue);
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // The int result is narrowed to ushort to fit the board property.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            // The TranCnt setting is turned on and M2 is written, while M1 stays at its field
            // value.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            scanBdProperty.GrayDepth = _grayScale;
        }
        #endregion
    }
}
