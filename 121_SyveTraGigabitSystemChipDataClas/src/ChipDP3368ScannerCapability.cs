/*
 * Fits the DP3368 calculator to the scan-board capability interface. UpdateParameters first works
 * out how many shift units a subfield loads, based on the module layout and mode. It then gives
 * that count, the board and the field frequency to the calculator, runs the formulas in a fixed
 * order and copies the results back onto the board. The read-only properties return what the last
 * update stored, and most of them read 0 before any update.
 */
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3368ScannerCapability : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;

        protected float _brightEfficiency = 0;

        protected int _gclkNumPerRef = 0;

        protected int _refNumPerVs = 0;

        protected int _lightTimeNum2 = 0;

        protected int _m2TranCntNum = 3;

        /// <summary>
        /// 灰度等级
        /// </summary>
        protected byte _grayScale = 0;

        protected int _shiftNumPerSubField = 0;

        protected int _totalGclkUintNumPerScan = 0;

        protected ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// One calculator per instance, holding field period and counts between calls.
        /// </summary>
        private ChipDP3368Caculator _calculator = new ChipDP3368Caculator();

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three more than the units per subfield, so 806 gives 809.
            get { return (_totalUnitNumPerSubField + 3); }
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
            get { return 0; }
        }

        /// <summary>
        /// Returns true whenever it runs to the end.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)   // 智能模式和非智能模式
            {
                // Layout path: whole modules across or down the cabinet, times the points per
                // module.
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols,
                                                                        moduleProp.ModulePixelRows,
                                                                        moduleProp.TotalPointInTable,
                                                                        moduleProp.DataDirectType,
                                                                        scanBdProperty.Width,
                                                                        scanBdProperty.Height);

                if (moduleProp.ScreenDriveType == ScreenDriveType.SPLC16D)
                {
                    //DP3368和DP3365 装配直驱模组SPLC16D时，和LW1617采用相同的计算方法
                    int serailColorNum = moduleProp.SerialColorNum;
                    // Multiplies by the serial color count, so 4096 × 3 gives 12288.
                    _shiftNumPerSubField = serailColorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, so an odd 4097 becomes 2048.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else                             // 红外模式
            {
                // The board's own shift count is used unchanged.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }


            // A new extension object is used when the board has none or holds another type, so the
            // formulas always get an object; the capped refresh values are then written to that
            // new object, not to the board.
            ChipDP3368RGBVExtendProperty extendProp = new ChipDP3368RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null)
            {
                ChipDP3368RGBVExtendProperty chipProp = scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty;
                if (chipProp != null)
                {
                    extendProp = chipProp;
                }
            }

            // Must come before CalculateAllParameters, which reads the fields this call loads.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);
            CalculateAllParameters(scanBdProperty, extendProp);
            UpdateScanBdProperty(scanBdProperty);

            return true;
        }

        /// <summary>
        /// Order matters: the refresh count feeds the GCLK total, which feeds the efficiency and
        /// transfer count, and GetRefNumPerVs sets the DisplayRefreshRate that the maximum gamma
        /// reads before the gray depth is chosen. For example, LineGraydepth 7 and
        /// DisplayRefreshRate 64 give 28 × 64 − 1 = 1791, so the gray depth is 11.
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipDP3368RGBVExtendProperty extendProp)
        {
            // 计算Gclk个数
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendProp);
            // 计算 Unit 总个数
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            // 计算 Ref 个数
            _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            // 计算 Gclk 个数
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendProp);
            // 计算亮度效率
            _brightEfficiency = _calculator.GetBrightEfficiency(extendProp);
            // 更新属性中的最大Gamma值
            scanBdProperty.MaxGammaValue = (4 * extendProp.LineGraydepth) * extendProp.DisplayRefreshRate - 1;
            // 计算个数
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            // 设置灰度等级
            _grayScale = _calculator.GetGrayDepth(scanBdProperty.MaxGammaValue);
        }

        /// <summary>
        /// Copies the results onto the board and turns on the transfer-count flag; both GCLK counts
        /// are cast to ushort, so they survive unchanged only within 0 to 65535.
        /// </summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
