/*
 * Computes the scan board's derived timing figures for the chip, caches them in fields and writes
 * them back onto the ScanBoardProperty. UpdateParameters drives one pass: it computes shift units,
 * hands the board's settings and frequency to the calculator, runs CalculateAllParameters, then
 * copies the cached results onto the board. CalculateAllParameters keeps the calculator's required
 * order, setting the GCLK count before the line count and the line count before the sub-field wait
 * time and brightness efficiency. Because the line-count step can change the board's gray depth,
 * the gray depth is read back only after it.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD304ScannerCapability : IScanBoardNewCapability
    {
        
        protected int _totalUnitNumPerSubField = 0;     // 场内总物理单元数
        protected float _brightEfficiency = 0f;
        protected int _gclkNumPerRef = 0;              //行
        protected int _refNumPerVs = 0;                //场
        protected int _lightTimeNum2 = 0;              //点亮时间
        protected int _m2TranCntNum = 3;               //校正数量(0:表示M1，1：表示M2，2：表示M3,3:表示M4)
        protected byte _grayScale = 0;                 //灰度
        protected int _shiftNumPerSubField = 0;        //移位单元数
        protected int _maxUnitNumPerScan = 0;          //单场最大单元数
        protected int _totalGclkUintNumPerScan = 0;    //总GCLK数

        /// <summary>
        /// Holds the cached period, cycle, GCLK count and line count between calls;
        /// UpdateParameters refreshes it before any calculation runs.
        /// </summary>
        private readonly ChipCFD304Caculator _calculator = new ChipCFD304Caculator();

        protected static readonly int BLACKTIME_STATIC = 5;
        protected ScanBoardProperty _scanBdProperty = null;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units fewer than the physical total, so 517,067 gives 517,064.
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
            get { return 0; }
        }

       /// <summary>
       /// 更新计算后的参数
       /// </summary> 
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty tempLEDModuleProp = scanBdProp.StandardLedModuleProp;

            _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(scanBdProp, tempLEDModuleProp.TotalPointInTable);

            if (scanBdProp.IsSymmetricalOutputMode)
            {
                _shiftNumPerSubField /= 2;
            }

            scanBdProp.ShiftUnitNum = _shiftNumPerSubField;

            // A new default property is used when the board's chip property is of another type, so
            // the calculator's extended-property methods get a non-null object. When the types
            // match, results such as SubFieldWaitTime are written to the board's own object.
            ChipCFD304RGBVExtendProperty tempRGBVProp = new ChipCFD304RGBVExtendProperty();

            ChipCFD304RGBVExtendProperty tempProp = scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty;
            if(tempProp != null)
            {
                tempRGBVProp = tempProp;
            }

            _calculator.UpdateCalParameters(scanBdProp, vsFreq);
            CalculateAllParameters(scanBdProp, tempRGBVProp);

            UpdateScanBdProperty(scanBdProp);

            return true;
        }

        /// <summary>
        /// 扫描板参数计算
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipCFD304RGBVExtendProperty extendRGBVProperty)
        {
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            // Fixed at 128, so the maximum per scan is always 131.
            _totalGclkUintNumPerScan = 128;
            _maxUnitNumPerScan = _totalGclkUintNumPerScan + 3;
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(scanBdProperty);

            // Recomputed because GetRefNumPerVs may have changed the gray depth that the shift
            // count multiplies by; the earlier value in UpdateParameters used the depth from
            // before that call.
            _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(scanBdProperty,
                scanBdProperty.StandardLedModuleProp.TotalPointInTable);
            if (scanBdProperty.IsSymmetricalOutputMode)
            {
                _shiftNumPerSubField /= 2;
            }
            
            // Called for its side effect of storing SubFieldWaitTime on the extended property; its
            // return value is ignored.
            _calculator.GetSubFieldWaitTime(extendRGBVProperty);

            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);

            _grayScale = scanBdProperty.GrayDepth;
        }

        /// <summary>更新扫描板属性</summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The ushort casts keep the 128 and 256 GCLK counts unchanged.
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            
            // Set on every update, whatever values were computed.
            scanBdProperty.IsEnableTranCntNum = true;
            
            scanBdProperty.GrayDepth = _grayScale;
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;

            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
        }
    }
}
