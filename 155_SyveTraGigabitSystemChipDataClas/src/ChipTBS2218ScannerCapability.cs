/*
 * Derives the scan board's timing capability. UpdateParameters works out the shift units per
 * subfield and loads them with the board settings into a private ChipTBS2218Caculator. It then
 * runs CalculateAllParameters in the order the calculator's shared fields require and writes the
 * results back into the ScanBoardProperty. The properties only report values stored by the last
 * update, so before the first call the counts read zero and MaxLoadedPixels reads -3.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218ScannerCapability: IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _lightTimeNum2;
        protected float _gclkNum;
        protected byte _grayScale;

        protected int _shiftNumPerSubField;
        protected ScanBoardProperty _scanBdProperty;

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE
        {
            get { return 0; }//不需要
        }

        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        public int LightTimePerSubField { get { return 0; } }//不需要

        public int LightTimeNum2 { get { return _lightTimeNum2; } }//不需要

        public int TotalLightCdfResault { get { return 0; } }//不需要

        public float GclkNum { get { return _gclkNum; } }

        private ChipTBS2218Caculator _calculator { get; set; } = new ChipTBS2218Caculator();

        public float GclkUnitCycle { get; set; } = 0;
        private int _dummyTime { get; set; } = 0;

        /// <summary>
        /// SUBDIFF相关参数
        /// </summary>
        public static float SUBDIFF { get; set; } = 0.15f;

        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _m2TranCntNum = 3;

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            var ledModProp = scanBdProp.StandardLedModuleProp;

            if (!scanBdProp.IsIrRegular)
            {
                // Example: cabinet width 256, module width 64, 512 points per module and
                // horizontal data give 4 × 512 = 2048. Three serial colors for RGBV make 6144, and
                // symmetrical output halves that to 3072.
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(ledModProp.ModulePixelCols,
                    ledModProp.ModulePixelRows,
                    ledModProp.TotalPointInTable, ledModProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (ledModProp.ScreenDriveType == ScreenDriveType.RGBV)
                {
                    var iColor = ledModProp.SerialColorNum;
                    _shiftNumPerSubField = iColor * _shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {

                // Irregular boards supply their shift unit count directly, with no color or
                // symmetry adjustment.
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }


            // Must run before CalculateAllParameters, so the calculator works from this board and
            // frequency.
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);

            // A board without a TBS2218 extension property is calculated with a
            // default-constructed one.
            ChipTBS2218RGBVExtendProperty extendProp = new ChipTBS2218RGBVExtendProperty();
            var extendsProp = scanBdProp.ChipPropey as ChipTBS2218RGBVExtendProperty;
            if (extendsProp != null)
            {
                extendProp = extendsProp;
            }
            CalculateAllParameters(scanBdProp, extendProp);
            UpdateScanBdProperty(scanBdProp);
            // Returns true on every path.
            return true;
        }

        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty,
            ChipTBS2218RGBVExtendProperty extendRGBVProperty)
        {
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();


            // GrayTime 0 uses the GCLK-frequency formula, 1 uses the halved count, and any other
            // value uses the plain sum.
            if (extendRGBVProperty.GrayTime == 0)
            {
                _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            }
            else if (extendRGBVProperty.GrayTime == 1)
            {
                _gclkNumPerRef = _calculator.GetGclkNumPerScanPlusFour(extendRGBVProperty);
            }
            else 
            {
                _gclkNumPerRef = _calculator.GetGclkNumPerScanPlusTwo(extendRGBVProperty);
            }      
                
            // Must come before the total GCLK count, which divides by the refresh number set here.
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
          
             // The method is called twice; the second call's result is kept, clamped at zero.
             _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan() < 0 ? 0 : _calculator.GetTotalGclkUnitNumPerScan();

            // Copied in before the brightness efficiency is computed, because that calculation
            // reads it.
            _calculator._gclkUnitCycle = this.GclkUnitCycle;
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            // Runs after the total GCLK count, which it needs.
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _dummyTime = 0;
            // The dummy time stays inside the calculator; this class keeps its own _dummyTime at
            // 0.
            _calculator.GetDummyTime();
        }

        /// <summary>
        /// 更新扫描板内相关参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The GCLK count per scan is written as 1, not the computed _gclkNumPerRef.
            scanBdProperty.GclkNumPerScan = 1;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // Narrowed to ushort, so only counts up to 65535 fit.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }
    }
}
