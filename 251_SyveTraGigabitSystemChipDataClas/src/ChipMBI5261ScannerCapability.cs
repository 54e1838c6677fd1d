/*
 * Reports this chip's scan-board capability figures by driving ChipMBI5261Caculator.
 * UpdateParameters first works out shift units per subfield and picks the chip extension property.
 * It then lets the calculator write refresh and GCLK counts into the board property and loads the
 * calculator. Next it computes the GCLK rate and the remaining figures in dependency order,
 * caching them in fields and writing them back to the board property. The properties return those
 * cached fields, so they read zero before the first call, and MaxLoadedPixels reads −3.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板模组能力
    /// </summary>
    public class ChipMBI5261ScannerCapability : IScanBoardNewCapability
    {
        #region Member
        /// <summary>
        /// 调用计算类
        /// </summary>
        private ChipMBI5261Caculator _calculator = new ChipMBI5261Caculator();

        /// <summary>
        /// 灰度等级
        /// </summary>
        protected byte _grayScale;

        /// <summary>
        /// M2TranCntNum
        /// </summary>
        protected int _m2TranCntNum = 3;

        /// <summary>
        /// SUBDIFF
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// BLACKTIME_STATIC
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 每场刷新总子场数
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// 发光效率
        /// </summary>
        protected float _brightEfficiency;

        /// <summary>
        /// GCLK个数
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 每场刷新次数
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 一行扫描，扫描卡送上串行数据时间+等待时间+空消隐时间,由GCLK时钟测的
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 2个亮灭切换周期所占的时间单位个数,为2个亮灭切换周期，单位为空消时钟数
        /// </summary>
        protected int _lightTimeNum2;

        /// <summary>
        /// Shift移位数
        /// </summary>
        protected int _shiftNumPerSubField;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        protected ScanBoardProperty _scanBdProperty;
        #endregion

        #region IScanBoardNewCapability Members

        /// <summary>
        /// 每场包含的子场数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 写入时间，总子场时间-3
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the subfield total, for example 4041 gives 4038.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮灭耗时，占刷新一场耗时的比例
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// true为有最小消隐时间
        /// </summary>
        public bool IsHasMinimumOE
        {
            // Fixed at no minimum OE; MinimumOE below is likewise always 0.
            get { return false; }
        }

        /// <summary>
        /// MinimumOE
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// GCLK个数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 一场中刷新周期
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 一行扫描，扫描卡送上串行数据时间+等待时间+空消隐时间,由GCLK时钟测的
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 一个子场中所有亮灭时间和
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                // Constant 0, as is TotalLightCdfResault below.
                return 0;
            }
        }

        /// <summary>
        /// 2个亮灭切换周期所占的时间单位个数,单位为空消时钟数
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }
        }

        /// <summary>
        /// 总亮灭CDF个数
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新参数，计算相应的业务层模块值,获取总子场数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">刷新频率</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty locModuleProp = scanBdProperty.StandardLedModuleProp;

            #region 计算每个SubField移位数
            // Regular boards derive the shift count from geometry; irregular boards take the
            // stored ShiftUnitNum unchanged.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(locModuleProp.ModulePixelCols, locModuleProp.ModulePixelRows,
                                                                                    locModuleProp.TotalPointInTable, locModuleProp.DataDirectType,
                                                                                    scanBdProperty.Width, scanBdProperty.Height);

                //按串行色数计算
                if (locModuleProp.ScreenDriveType == ScreenDriveType.IC_DECODER)
                {
                    // An IC decoder shifts each serial color separately, for example 640 × 3 =
                    // 1920.
                    int serialColorNum = locModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                //对称输出
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Halved for symmetrical output with integer division, so an odd count such as
                    // 641 becomes 320.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            #endregion

            #region 更新相关计算参数
            // Falls back to a default extension property when the chip property is missing or of
            // another type, so GetRefAndGclk always gets an object.
            ChipMBI5261RGBVExtendProperty extendProp = new ChipMBI5261RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null)
            {
                ChipMBI5261RGBVExtendProperty prop6228 = scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty;
                if (prop6228 != null)
                {
                    extendProp = prop6228;
                }
            }
            // Must precede UpdateCalParameters, which copies the RefNumPerVs and GclkNumPerScan
            // this call writes.
            _calculator.GetRefAndGclk(ref scanBdProperty, extendProp);
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);
            #endregion

            #region 计算业务层需要的参数
            // GetGclkUnitCycle also stores the cycle inside the calculator, and
            // CalculateAllParameters depends on that.
            scanBdProperty.GCLKRate = _calculator.GetGclkUnitCycle();
            CalculateAllParameters(scanBdProperty);
            #endregion

            //更新扫描板属性
            UpdateScanBdProperty(scanBdProperty);

            // Returns true on every path that completes.
            return true;
        }
        #endregion

        #region Private Help Function

        /// <summary>
        /// 计算所有相关参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty)
        {
            // GetTotalGclkUnitNumPerScan runs before GetBrightEfficiency and GetM2TranCntNum
            // because both read the value it stores.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _refNumPerVs = scanBdProperty.RefNumPerVs;
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _gclkNumPerRef = scanBdProperty.GclkNumPerScan;
            _brightEfficiency = _calculator.GetBrightEfficiency();
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            // Gray depth is read unchanged here and written back by UpdateScanBdProperty.
            _grayScale = scanBdProperty.GrayDepth;
        }

        /// <summary>
        /// 更新扫描板属性
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            //更新场合子场
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;

            //更新ref个数
            scanBdProperty.RefNumPerVs = _refNumPerVs;

            //更新GCLK总个数
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            //更新Gclk个数
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;

            //刷新参数
            scanBdProperty.IsEnableTranCntNum = true;
            // Switch count computed by GetM2TranCntNum, written together with IsEnableTranCntNum
            // set just above.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
        #endregion

    }
}
