/*
 * Sets up DP3369S timing for a scan board. UpdateParameters works out the shift count per
 * subfield, picks the chip's extension record, loads the private calculator and runs its
 * calculations in dependency order. It then copies the results back onto the scan board. Results
 * sit in protected fields behind read-only properties, except RefNumPerVs, which has a public
 * setter but is overwritten on every update.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3369系列（3369、3369S）芯片能力类（限定版）
    /// </summary>
    public class ChipDP3369SScannerCapability : ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        #region 常量定义

        /// <summary>
        /// 时长差
        /// </summary>
        public static readonly float SUBDIFF = 0.15F;

        protected static readonly int BLACKTIME_STATIC = 5;

        #endregion 常量定义

        /// <summary>
        /// 子场
        /// </summary>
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
                // Three more than the subfield unit count.
                return _totalUnitNumPerSubField + 3;
            }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否支持亮度系数
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE值
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每次刷新的Gclk个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 场周期内刷新次数
        /// </summary>
        public int RefNumPerVs
        {
            get;
            set;
        }

        /// <summary>
        /// 每刷新周期Gclk个数(等同于每次刷新有效时间)
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

		/// <summary>
		/// 每子场消隐前的点灯基本时间(unit)
		/// </summary>
		public int LightTimePerSubField
		{
			get { return 0; }
		}

		/// <summary>
		/// CDF附加项2结果
		/// </summary>
		public int LightTimeNum2
		{
			get { return _lightTimeNum2; }
		}
		public int TotalLightCdfResault
		{
			get { return 0; }
		}
        /// <summary>
        /// 更新计算参数
        /// </summary>
        /// <param name="scanBdProp">显示屏属性</param>
        /// <param name="vsFreq">场频</param>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty moduleProperty = scanBdProp.StandardLedModuleProp;
            // Regular boards derive the shift count from module geometry; irregular boards take
            // the stored ShiftUnitNum as it is.
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(moduleProperty.ModulePixelCols, moduleProperty.ModulePixelRows,
                    moduleProperty.TotalPointInTable, moduleProperty.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (moduleProperty.ScreenDriveType == ScreenDriveType.RGB511V)
                {
                    int serialColorNum = moduleProperty.SerialColorNum;
                    // Multiplied by SerialColorNum; for example, 3 serial colours turn 256 into
                    // 768.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    // Integer division drops the remainder, so 255 becomes 127.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // Without a DP3369S extension record on the board, a default record is used. Values
            // the calculator writes into it, such as the refresh rate and enable flag, then stay
            // off the board.
            ChipDP3369SRGBVExtendProperty extendProp = new ChipDP3369SRGBVExtendProperty();
            ChipDP3369SRGBVExtendProperty extandProp1 = scanBdProp.ChipPropey as ChipDP3369SRGBVExtendProperty;
            if (extandProp1 != null)
            {
                extendProp = extandProp1;
            }

            // Must come before CalculateAllParameters, because every calculator Get reads the
            // values cached here.
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);
            CalculateAllParameters(scanBdProp, extendProp);
            UpdateScanBdProperty(scanBdProp);
            return true;
        }

        /// <summary>
        /// 计算所有参数
        /// </summary>
        /// <param name="scanBdProperty">显示屏属性</param>
        /// <param name="extendProp">全彩屏扩展参数</param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipDP3369SRGBVExtendProperty extendProp)
        {
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            // The refresh count is stored inside the calculator, and the next step reads it. That
            // step's Gclk count in turn feeds brightness efficiency and the M2 count, so these
            // calls cannot be reordered.
            RefNumPerVs = _calculator.GetRefNumPerVs(extendProp, scanBdProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendProp);
            _brightEfficiency = _calculator.GetBrightEfficiency(extendProp);
            // For example, line gray depth 15 and refresh rate 64 give 4 * 16 * 64 - 1 = 4095,
            // which GetGrayDepth maps to 12. This line follows GetRefNumPerVs because that call
            // may update DisplayRefreshRate.
            scanBdProperty.MaxGammaValue = (4 * (extendProp.LineGraydepth + 1) * extendProp.DisplayRefreshRate - 1);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = _calculator.GetGrayDepth(scanBdProperty.MaxGammaValue);
        }

        /// <summary>
        /// 更新显示屏属性
        /// </summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = RefNumPerVs;
            // The ushort cast keeps only the low 16 bits, so counts above 65535 wrap.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // Always turned on for this chip.
            scanBdProperty.IsEnableTranCntNum = true;           // 3369S是否开TranCnt使能
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }

        protected int _totalGclkUintNumPerScan;

        protected int _totalUnitNumPerSubField = 0; //子场时间

        protected float _brightEfficiency = 0; //亮度效率

        protected int _gclkNumPerRef = 0;

		/// <summary>
		/// CDF附加项2
		/// </summary>
		protected int _lightTimeNum2 = 0;

        /// <summary>
        /// M2转换次数
        /// </summary>
        protected int _m2TranCntNum = 3;

        protected int _m1TranCntNum = 3;

		/// <summary>
		/// 灰度
		/// </summary>
		protected byte _grayScale = 0; 

        protected int _shiftNumPerSubField = 0;

        protected ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// One calculator per capability object; its cached state links UpdateCalParameters to the
        /// Get calls made right after it.
        /// </summary>
        private readonly ChipDP3369SCaculator _calculator = new ChipDP3369SCaculator();
    }
}
