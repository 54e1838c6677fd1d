/*
 * Turns a scan board's settings and frame rate into TBS2218 timing values and writes them back
 * into the board property. UpdateParameters works out the shift units per subfield and loads them
 * into a private calculator. It then takes the chip's extended property or a default one, runs the
 * calculator methods in dependency order and copies the results onto the board property. The
 * read-only properties expose the latest results until the next update.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218ScannerCapability : IScanBoardNewCapability
    {

        /// <summary>
        /// 每子场扩展系数最大值
        /// </summary>
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        #region 公共属性
        /// <summary>
        /// 每子场单位数。
        /// </summary>
        protected int _totalUnitNumPerSubField;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units below the per-subfield total, so it is negative whenever that total is
            // under 3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度效率。
        /// </summary>
        protected float _brightEfficiency;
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

        /// <summary>
        /// 每Ref扫描信号数。
        /// </summary>
        protected int _gclkNumPerRef;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每场Ref个数。
        /// </summary>
        protected int _refNumPerVs;
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 每管理帧总扫描信号数，行＋空行。
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 亮灭时间2――脉冲个数。
        /// </summary>
        protected int _lightTimeNum2;
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        #endregion

        #region 私有成员变量
        protected byte _grayScale;

        /// <summary>
        /// 每子场移位数
        /// </summary>
        protected int _shiftNumPerSubField;

        /// <summary>
        /// Starts at 3 and is replaced by the calculator's computed value on every update.
        /// </summary>
        protected int _m2TranCntNum = 3;

        private int _dummyTime;

        protected ScanBoardProperty _scanBdProperty;

        #endregion

        /// <summary>
        /// Holds cached state between the update call and the Get calls, so those calls must stay
        /// inside one UpdateParameters run.
        /// </summary>
        private ChipTBS2218Caculator _calculator = new ChipTBS2218Caculator();

        #region IScanBoardNewCapability 成员
        /// <summary>
        /// 根据实时的Vs频率及模组参数，更新驱动芯片属性。
        /// </summary>
        /// <param name="scanBdProperty">带扩展的扫描板属性。</param>
        /// <param name="vsFreq"></param>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledProp = scanBdProperty.StandardLedModuleProp;

            // Regular boards derive the count from cabinet and module sizes; irregular boards
            // supply it directly and skip the colour and symmetry adjustments.
            if(!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(ledProp.ModulePixelCols, ledProp.ModulePixelRows,
                                          ledProp.TotalPointInTable, ledProp.DataDirectType,
                                          scanBdProperty.Width, scanBdProperty.Height);
                if (ledProp.ScreenDriveType == ScreenDriveType.TripleDrive)
                {
                    int serialNum = ledProp.SerialColorNum;
                    // Example: 5120 shift units with 3 serial colours become 15360.
                    _shiftNumPerSubField = serialNum* _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Halves by integer division, so 15361 becomes 7680.
                    _shiftNumPerSubField /= 2;
                }
            }else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
                
            }

           
     
            // Must come before CalculateAllParameters, because every Get method reads the values
            // cached here.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq,
                _shiftNumPerSubField);

            ChipTBS2218RGBVExtendProperty extendRGBVProperty = new ChipTBS2218RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null)
            {
                // A missing chip property, or one of a different type, falls back to a fresh
                // default instance, and that instance is not attached back to the board property.
                var extendProp = scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
                if (extendProp != null)
                    extendRGBVProperty = extendProp;
            }
            CalculateAllParameters(scanBdProperty,extendRGBVProperty);

            UpdateScanBdProperty(scanBdProperty, extendRGBVProperty);

            return true;
        }

        /// <summary>
        /// 计算实际参数
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipTBS2218RGBVExtendProperty extendRGBVProperty)
        {
            
            // The order matters: GetRefNumPerVs sets the ref count that GetTotalGclkUnitNumPerScan
            // needs, and that call stores the per-scan total that GetM2TranCntNum and GetDummyTime
            // read.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            // The calculator's per-scan gclk count is stored here as the per-ref count.
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _dummyTime = 0;
            _calculator.GetDummyTime();
            extendRGBVProperty.DummyTime = (byte)_dummyTime;
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, ChipTBS2218RGBVExtendProperty extendRGBVProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Cast to ushort; in the default unchecked context, any value outside 0 to 65535 keeps
            // only its low 16 bits.
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan ;
            scanBdProperty.IsEnableTranCntNum = true;
            // The same dclk cycle value the calculator uses for its M1 count.
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }
        #endregion
    }
}
