/*
 * Turns scan-board and frame-rate settings into MBI5762A load and timing figures and exposes them
 * as read-only properties. UpdateParameters works out shift units per subfield, passes them with
 * the board to its own calculator, picks the chip's extended properties, runs the calculations in
 * dependency order and writes the results back to the board. Property values keep their last
 * computed values until UpdateParameters runs again, and several properties return fixed zero or
 * false.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5762AScannerCapability : IScanBoardNewCapability
    {
        public static readonly float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs = 0;
        protected int _lightTimeNum2 = 0;
        protected int _m2TranCntNum = 3;
        protected byte _grayScale = 0;
        protected int _shiftNumPerSubField = 0;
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
                // Reports three more than the computed unit count per subfield.
                return _totalUnitNumPerSubField + 3;
            }
        }
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }
        public Boolean IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        protected int _gclkNumPerScan;
        public int GclkNumPerScan
        {
            get
            {
                return _gclkNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return 0;

            }
        }
        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Private auto-property behind VsDelay; UpdateParameters overwrites any value set from
        /// outside.
        /// </summary>
        private int _vsDelay
        {
            get;
            set;
        }
        public int VsDelay
        {
            get
            {
                return _vsDelay;
            }
            set
            {
                _vsDelay = value;
            }
        }
        protected ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Each capability owns its own calculator, so the cached intermediate values are per
        /// instance.
        /// </summary>
        private ChipMBI5762APerformanceParamCalc _calculator { get; set; } = new ChipMBI5762APerformanceParamCalc();
        public Boolean UpdateParameters(ScanBoardProperty scanBdProp, Single vsFreq)
        {
            _scanBdProperty = scanBdProp;
            LEDModuleProperty standardModProp = scanBdProp.StandardLedModuleProp;
            // Regular boards derive shift units from module geometry; irregular boards take
            // ShiftUnitNum as given.
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(standardModProp.ModulePixelCols, standardModProp.ModulePixelRows, standardModProp.TotalPointInTable, standardModProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                // Chipless drive multiplies by the serial colour count before any halving: 3
                // colours × 128 units give 384, and symmetrical output then truncates to 192.
                if (standardModProp.ScreenDriveType == ScreenDriveType.Chipless)
                {
                    int serialColoeNum = standardModProp.SerialColorNum;
                    _shiftNumPerSubField = serialColoeNum * _shiftNumPerSubField;

                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;


            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);
            // A default property object is used when ChipPropey is null or of another type.
            ChipMBI5762ARGBVExtendPropertyDao extenProp = new ChipMBI5762ARGBVExtendPropertyDao();
            if (scanBdProp.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao != null)
            {
                extenProp = scanBdProp.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
            }
            CalculateAllParameters(scanBdProp, extenProp);
            UpdateScanBdProperty(scanBdProp);
            return true;
        }

        /// <summary>
        /// 计算带载UNIT数、场参考点数、消隐GCLK数、扫描GCLK数
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipMBI5762ARGBVExtendPropertyDao extendProp)
        {
            // Order matters: reference count and delay precede the total GCLK units, which
            // together with the GCLK count precede brightness efficiency and the transfer count.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _refNumPerVs = _calculator.GetRefNumPerVs(extendProp);
            _vsDelay = _calculator.GetVsDelay(extendProp);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _gclkNumPerRef = _calculator.GetGclkUnitNumPerScan(extendProp);
            _gclkNumPerScan = _calculator.GetGclkNumPerScan(extendProp);
            _brightEfficiency = _calculator.GetBrightEfficiency();
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = scanBdProperty.GrayDepth;
            // Subtraction binds tighter than the shift, so this is 65535 shifted left by 16 minus
            // the gray depth; depth 16 gives 65535.
            scanBdProperty.MaxGammaValue = 65535 << 16 - _grayScale;
        }

        /// <summary>
        /// 对芯片带载数据进行计算
        /// </summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            // The ushort casts keep only the low 16 bits of each value.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // The board's GclkNumPerScan gets the rounded-up count that includes blanking and
            // extra times, not _gclkNumPerScan.
            scanBdProperty.GclkNumPerScan = (ushort)GclkNumPerRef;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // Writes back the same gray depth read from the board during the calculation.
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
