/*
 * Derives TBS5266B timing values for a scan board. UpdateParameters works out the shift units per
 * subfield, loads them into a private calculator, runs the calculations in dependency order, then
 * writes the results back into the ScanBoardProperty. The results stay in protected fields,
 * exposed by read-only properties, until the next update.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS5266BScannerCapability : IScanBoardNewCapability
    {
        //总单元数
        protected int _totalUnitNumPerSubField;
        //亮度效率
        protected float _brightEfficiency;
        //每行gclk个数
        protected int _gclkNumPerRef;
        //刷新单元data数
        protected int _refNumPerVs;
        //每行包含的gclk单元个数
        protected int _totalGclkUintNumPerScan;
        //场消隐宽度
        protected int _lightTimeNum2;

        protected float _gclkNum;
        //5266S灰度缩放
        protected byte _grayScale;

        protected static readonly int BLACKTIME_STATIC = 5;

        //单行块数（X方向的点数）
        protected int _shiftNumPerSubField;

        protected ScanBoardProperty _scanBdProperty;

        public static float SUBDIFF { get; set; } = 0.15f;

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;

        /// <summary>
        /// Keeps three units below the computed total.
        /// </summary>
        public int MaxLoadedPixels => _totalUnitNumPerSubField-3;

        public float BrightEfficiency => _brightEfficiency;

        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int GclkNumPerRef => _gclkNumPerRef;

        public int RefNumPerVs => _refNumPerVs;

        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;

        public int LightTimePerSubField => 0;

        public int LightTimeNum2 => _lightTimeNum2;

        public int TotalLightCdfResault => 0;

        private ChipTBS5266BCaculator _calculator { get; set; } = new ChipTBS5266BCaculator();

        protected int _m2TranCntNum = 3;

        public float GclkNum => _gclkNum;

        /// <summary>
        /// Set by callers, then handed to the calculator before the brightness efficiency is
        /// computed.
        /// </summary>
        public float GclkUnitCycle { get; set; }

        private int _dummyTime { get; set; }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty _moduleProperty = scanBdProp.StandardLedModuleProp;

            if (!scanBdProp.IsIrRegular)
            {
                // Regular layout: modules across (or down) the board, times the points per table.
                _shiftNumPerSubField =
                    _calculator.CaculateShiftUnitNum(_moduleProperty.ModulePixelCols, _moduleProperty.ModulePixelRows,
                                                     _moduleProperty.TotalPointInTable, _moduleProperty.DataDirectType,
                                                     scanBdProp.Width, scanBdProp.Height);

                if (_moduleProperty.ScreenDriveType == ScreenDriveType.E_DRIVE_74595)
                {
                    int serialColorNum = _moduleProperty.SerialColorNum;
                    // 74595 drive multiplies the shift units by the number of serial colors.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the load, and integer division drops an odd unit.
                    _shiftNumPerSubField /= 2;
                }
                    
            }
            else
            {
                // Irregular boards supply the shift unit count directly.
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // This must run before CalculateAllParameters, since every calculator Get reads the
            // fields set here.
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);

            // A default property is used when the board's ChipPropey is null or of another type.
            ChipTBS5266BRGBVExtendProperty extendRGBVProperty = new ChipTBS5266BRGBVExtendProperty();


            ChipTBS5266BRGBVExtendProperty extendRGBH97Property = scanBdProp.ChipPropey as ChipTBS5266BRGBVExtendProperty;
            if (extendRGBH97Property != null)
            {
                extendRGBVProperty = extendRGBH97Property;
            }
            CalculateAllParameters(scanBdProp, extendRGBVProperty);

            UpdateScanBdProperty(scanBdProp);

            // Returns true on every path.
            return true;
        }

        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Fixed at 1, whatever _gclkNumPerRef holds.
            scanBdProperty.GclkNumPerScan = 1;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // The ushort cast keeps only the low 16 bits of values above 65535.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }

        /// <summary>
        /// 设置芯片通用各属性
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="extendRGBVProperty"></param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty,
                                              ChipTBS5266BRGBVExtendProperty extendRGBVProperty)
        {
            // Call order matters: RefNumPerVs must precede the gclk unit count, and that count
            // must precede brightness, M2 and dummy time.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();

            //k2:方法二计算
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);

            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);

            // Calls the method twice, and a negative result becomes 0.
            _totalGclkUintNumPerScan = (_calculator.GetTotalGclkUnitNumPerScan()<0)?0: _calculator.GetTotalGclkUnitNumPerScan();
            _calculator._gclkUnitCycle = GclkUnitCycle;
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);

            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _dummyTime = 0;
            // The calculator keeps the dummy time internally, while this class's _dummyTime is set
            // to 0.
            _calculator.GetDummyTime();
        }

    }
}
