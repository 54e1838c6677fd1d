/*
 * Derives a scan board's timing figures for a chip and writes them back to the board property.
 * UpdateParameters works out the shift units per subfield and primes its private calculator. It
 * then picks the board's chip extend property or a default one, runs CalculateAllParameters and
 * then UpdateScanBdProperty, and always returns true. The public properties return values cached
 * by the latest UpdateParameters call.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5756ScannerCapability : IScanBoardNewCapability
    {
        #region 定义变量

        public static readonly float SUBDIFF = 0.15f;
       
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// The M1 count stays 3, while M2 starts at 3 and is replaced by GetM2TranCntNum in
        /// CalculateAllParameters.
        /// </summary>
        private readonly int _m1TranCntNum = 3;
        protected  int _m2TranCntNum = 3;

        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;

        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _gclkNumPerScan;

        protected int _lightTimeNum2;

        protected byte _grayScale;
        protected int _shiftNumPerSubField;

        protected ScanBoardProperty _scanBdProperty;


        /// <summary>
        /// A private calculator, separate from the one the inherent-properties class exposes, so
        /// its cached state is set only by UpdateParameters here.
        /// </summary>
        ChipMBI5756PerformanceParamCalc _calculator { get; set; }=new ChipMBI5756PerformanceParamCalc();
        #endregion

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;
        public int MaxLoadedPixels => _totalUnitNumPerSubField + 3;
        public float BrightEfficiency => _brightEfficiency;

        public bool IsHasMinimumOE => false;
        public int MinimumOE => 0;

        public  int GclkNumPerRef => _gclkNumPerRef;
        public int RefNumPerVs => _refNumPerVs;
        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;
        public int GclkNumPerScan => _gclkNumPerScan;
        public int LightTimePerSubField => 0;
        public int LightTimeNum2 => _lightTimeNum2;
        public int TotalLightCdfResault => 0;
        private int _vsDelay {  get;  set; }
        public int VsDelay { get => _vsDelay; set => _vsDelay=value; }
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            var _moduleProperty = scanBdProp.StandardLedModuleProp;
            // Regular boards compute shift units from module size, point table and data direction;
            // irregular ones take ShiftUnitNum as is.
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(_moduleProperty.ModulePixelCols, _moduleProperty.ModulePixelRows, _moduleProperty.TotalPointInTable, _moduleProperty.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                // Parallel-serial output multiplies by the serial colour count, so 3 × 64 = 192.
                // Symmetrical output then halves with integer division, so 193 becomes 96.
                if (_moduleProperty.ScreenDriveType == ScreenDriveType.PARALLEL_SERIAL_OUTPUT)
                {
                    int serialNum = _moduleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = (_shiftNumPerSubField / 2);
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }
            // Must run before CalculateAllParameters, whose calculator calls read the fields
            // cached here.
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);
            // If the board carries no extend property of this chip's type, a default-constructed
            // one is used.
            var extendProp = new ChipMBI5756RGBVExtendProperty();

            if (scanBdProp.ChipPropey is ChipMBI5756RGBVExtendProperty chipInfo)
            {
                extendProp = chipInfo;
            }

            CalculateAllParameters(scanBdProp, extendProp);
            UpdateScanBdProperty(scanBdProp);
            return true;
        }
        /// <summary>
        /// 计算所有参数
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipMBI5756RGBVExtendProperty extendProp)
        {
            //计算子场满载时间 
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            //计算刷新一次需要参考点数量 
            _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            //计算GCLK最大时钟  
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendProp);
            //计算GCLK个数 
            _gclkNumPerRef = _calculator.GetGclkUnitNumPerScan(extendProp);
            // GetGclkUnitNumPerScan above already set this value through the same method. This
            // call must still precede GetBrightEfficiency, which reads it, and the refresh count
            // must be computed before both.
            _gclkNumPerScan = _calculator.GetGclkNumPerScan(extendProp);
            //计算屏体亮度效率 
            _brightEfficiency = _calculator.GetBrightEfficiency();
            // 计算发送脉宽个数
            _m2TranCntNum = _calculator.GetM2TranCntNum(extendProp);

            _grayScale = scanBdProperty.GrayDepth;
            // Shifts 65535 left by the unused gray bits, so gray depth 16 gives 65535 and 14 gives
            // 262140.
            scanBdProperty.MaxGammaValue = (65535 << (16 - _grayScale));
        }

        /// <summary>
        /// 更新显示屏结构属性                                                         
        /// </summary>
        /// <param name="scanBdProperty"></param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // In the default unchecked context these ushort casts keep only the low 16 bits.
            // GclkNumPerScan receives _gclkNumPerRef, which is references times GCLKs per scan,
            // not _gclkNumPerScan.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
