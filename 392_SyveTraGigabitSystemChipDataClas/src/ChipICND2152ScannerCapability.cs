/*
 * Works out the ICN2152 capability figures for a scan board and writes them back onto that board.
 * UpdateParameters first settles the shift count per subfield, either from module geometry or, for
 * irregular layouts, straight from the board. It then loads that count and the board settings into
 * the calculator and runs the calculator's getters in the order their cached values require. The
 * read-only properties expose the results cached by the last UpdateParameters call; before any
 * call they hold the field initializers' values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2152ScannerCapability : IScanBoardNewCapability
    {
        #region const define

        public static float SUBDIFF = 0.15f; //子场切换ltr调光影响值的修正值  
        protected static readonly int BLACKTIME_STATIC = 5;                      //纯黑场的时间
        #endregion

        #region private define
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0.0f;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _lightTimeNum2 = 0;
        protected byte _grayScale = 0;
        /// <summary>
        /// One calculator per instance; it keeps state between calls, so its getters only give
        /// meaningful values after UpdateCalParameters.
        /// </summary>
        private ChipICND2152Caculator _calculator = new ChipICND2152Caculator();
        /// <summary>
        /// Starts at 3 and is replaced by GetM2TranCntNum on every update.
        /// </summary>
        protected int _m2TranCntNum = 3;  // [0-16383]M2轮巡切换计数值
        protected int _shiftNumPerSubField = 0;
        protected ScanBoardProperty _scanBdProperty = null;
        #endregion

        #region public property
        /// <summary>
        /// 单子场的总单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField;}
        }

        /// <summary>
        /// 单子场最大灌入点数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three below the subfield unit total, so 512 units allow 509 pixels; the result is
            // negative when the total is under 3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 调光效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            // Fixed for this chip; MinimumOE also reports 0.
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// Gclk数目
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// Vs下参考点数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 单扫描的总GCLK单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 2140-2152   2150：增加了该参数未使用  
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 2140-2152   2150：增加了该参数
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 2140-2152   2150：增加了该参数未使用
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        #endregion

        #region public method

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            var ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            // Regular layouts take the shift count from module geometry; irregular ones use
            // scanBdProperty.ShiftUnitNum unchanged.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                                                                        ledModuleProperty.ModulePixelRows,
                                                                        ledModuleProperty.TotalPointInTable,
                                                                        ledModuleProperty.DataDirectType, scanBdProperty.Width,
                                                                        scanBdProperty.Height);
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.HD20P3)//串行系列修改平移量
                {
                    var serialColorNum = ledModuleProperty.SerialColorNum;
                    // Example: 1024 shifts with 3 serial colors becomes 3072.
                    _shiftNumPerSubField = serialColorNum*_shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving drops any remainder: 3072 becomes 1536, and 1025 becomes
                    // 512.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            //更新系数
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);

            //计算各参数值
            CalculateAllParameters(scanBdProperty);

            //更新扫描板属性
            UpdateScanBdProperty(scanBdProperty);

            // Always reports success; problems surface only as exceptions from the steps above.
            return true;
        }
        #endregion

        #region private method

        /// <summary>
        /// 计算各参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty)
        {
            // The fallback keeps prop non-null when ChipPropey is missing or of another type, so
            // the register reads then use a freshly built property. The getters below must keep
            // their order: references before GCLK units, and both GCLK values before efficiency
            // and M2.
            ChipICND2152RGBVExtendProperty prop = new ChipICND2152RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey is ChipICND2152RGBVExtendProperty)
            {
                prop = (ChipICND2152RGBVExtendProperty) scanBdProperty.ChipPropey;
            }

            //单子场的总单元数
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            //Vs下参考点数
            _refNumPerVs = _calculator.GetRefNumPerVs(prop);
            //单扫描的内GClk数目
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            //Gclk数目
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(prop);
            //计算新算法亮度效率
            _brightEfficiency = _calculator.GetBrightEfficiency(prop);
            //计算M2 透视计数值
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            //获取灰度
            _grayScale = _calculator.GetGrayScale(prop);
        }

        /// <summary>
        /// 更新扫描板属性
        /// </summary>
        /// <param name="scanBdProperty"></param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // The cast to ushort in the default unchecked context wraps values outside 0..65535,
            // so -1 becomes 65535.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort) _totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort) _gclkNumPerRef;
            // Transfer counting is always switched on for this chip, together with the computed
            // M2TranCntNum.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;

        }
        #endregion
    }
}
