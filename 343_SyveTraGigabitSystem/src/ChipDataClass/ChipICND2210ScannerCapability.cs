/*
 * Derives the ICND2210 scan board timing from a ScanBoardProperty and writes the results back into
 * it. The public UpdateParameters first computes the shift units per subfield and stores the board
 * in _scanBdProperty. It then calls the private overload, which sets the clock, period and
 * blanking fields and runs CaculateAllParameters to size the subfield and estimate bright
 * efficiency from chip registers. Finally it asks ChipICND2210Caculator for the gray depth. The
 * read-only properties expose the fields this pass fills, so they hold the latest call's values,
 * or their initial values before the first call.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2210ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;// 0.1"发送时间+0.05"计算时间

        /// <summary>
        /// Blanking time forced when the scan count is 1, replacing the board's
        /// BlankUnitNumPerScan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        private ChipICND2210Caculator _chipCaculator = new ChipICND2210Caculator();
        public ChipICND2210ScannerCapability()
        {
            // The 0.05 set here is replaced by 0.02 or 0.1 on every UpdateParameters call,
            // depending on IsOpenClearBlankLine.
            _fieldWaitTime = 0.05f;
        }
        #region 属性

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Set by CaculateAllParameters to the per-subfield unit total divided by 16.
                return _maxLoadedPixels;
            }
        }
        public float BrightEfficiency
        {
            get
            {
                // Recomputed only when the board's chip property is a
                // ChipICND2210RGBVExtendProperty; otherwise the previous value stays.
                return _brightEfficiency;
            }
        }
        /// <summary>
        /// 是否含有固件定义的最小OE值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 固件支持的最小OE值
        /// </summary>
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

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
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
                return 0;
            }
        }

        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        #endregion 属性

        /// <summary>
        /// 
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // 常规
            if (!(scanBdProperty.IsIrRegular))
            {

                // Regular cabinets derive the count from module size and points per table, as
                // ChipICND2210Caculator.GetShiftNumPerSubField does, but symmetric output then
                // halves it.
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Sdt_1415_6)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                // Integer halving: 2048 becomes 1024, and an odd count drops its remainder.
                if (scanBdProperty.IsSymmetricalOutputMode)
                    _shiftNumPerSubField /= 2;
            }
            else// 异型/Demo
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be assigned before the private overload runs, because that overload and
            // CaculateAllParameters read the board through this field.
            _scanBdProperty = scanBdProperty;
            //同样开扫描数该数据发生改变也调用该方法
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            // The cast to ushort keeps only the low 16 bits of the total.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(this.TotalGclkUnitNumPerScan);
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                // CaculateAllParameters has just reset both transfer counts to 3, so this branch
                // copies 3 as well; only IsEnableTranCntNum differs between the branches.
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            return true;
        }

        private int CaculateShiftUnitNum(int modWidth, int modHeight,
            int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int widthDivCols = 0;
            if (directionType == DataDirectionType.Horizontal)
            {
                widthDivCols = cabinetRealWidth / (modWidth);
            }
            else
            {
                widthDivCols = cabinetRealHeight / (modHeight);
            }
            return widthDivCols * modTotalPointInTable;
        }

        private int _scanCount = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        private int _maxLoadedPixels = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = (1000 / vsFreq);
            _vsFreq = vsFreq;

            if (_scanCount == 1)    //静态驱动要强制限定空白时间
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;       //静态驱动下参考刷新次数无条件为1
            }
            else
            {
                _blackingTime = blackTime;
            }
            // Clear-blank-line mode shortens the wait subtracted from the field period, which
            // leaves more units for the subfield.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            // Gray depth is derived from the chip property's refresh group count and row gray
            // level, then returned through the ref parameter into the board's GrayDepth.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
        }

        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;

                // Units per reference are 125 per microsecond of usable field time. At 60 Hz with
                // a 0.1 ms wait, (16.667 - 0.1) * 1000 * 125 is about 2,070,833. With a DCLK unit
                // cycle of 4 this gives 517,708 - 1184, rounded to 516,524 units, so
                // MaxLoadedPixels becomes 32,282.
                float totalUnitNumPerRef = (Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000));
                _totalUnitNumPerSubField = Convert.ToInt32(totalUnitNumPerRef / (_dclkUnitCycle) - 1184);
                _maxLoadedPixels = _totalUnitNumPerSubField / 16;

                int shortLightTime = 0;
                int longLightTime = 0;
                int refreshGroupNum = 0;
                if ((this._scanBdProperty != null) && (this._scanBdProperty.ChipPropey != null) && (this._scanBdProperty.ChipPropey is ChipICND2210RGBVExtendProperty))
                {
                    ChipICND2210RGBVExtendProperty chipPropey = this._scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty;
                    // Reads a bit field (arguments 7 and 4) of register 12 as the short light
                    // time, and one (arguments 15 and 8) of register 5 as the long light time.
                    shortLightTime = UShortOperation.GetBitsValue(chipPropey.RegisterList[12], 7, 4);
                    longLightTime = UShortOperation.GetBitsValue(chipPropey.RegisterList[5], 15, 8);
                    refreshGroupNum = chipPropey.RefreshGroupNum;

                    // GCLK units per LSB: 125 divided by the DCLK unit cycle, scaled by GclkFreqP
                    // / (GclkFreqM * GclkFreqN).
                    float GCLKNUMPERLSB = (float)(125) / _dclkUnitCycle * (_scanBdProperty.GclkFreqP / (float)(this._scanBdProperty.GclkFreqM * this._scanBdProperty.GclkFreqN));

                    int scanCount = chipPropey.ScanCountOfChipOne + chipPropey.ScanCountOfChipTwo + chipPropey.ScanCountOfChipThree + chipPropey.ScanCountOfChipFour;

                    // The long time weighs 4 and the short time 2. The sum is multiplied by the
                    // scan counts of all four chips and by the refresh group count plus one, then
                    // divided by the GCLK units per LSB and by the field period in microseconds.
                    _brightEfficiency = ((longLightTime * 4 + shortLightTime * 2) * scanCount * (refreshGroupNum + 1)) / GCLKNUMPERLSB / (_fieldPeriod * 1000);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only written to debug output. One example is the
                // OverflowException from Convert.ToInt32 when a zero DCLK cycle makes the total
                // infinite. Fields set before the throw keep their new values and the rest keep
                // their old ones.
                Debug.WriteLine(ex.ToString());
            }
        }

        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if ((scanBoardProp != null) && (scanBoardProp.ChipPropey != null) && (scanBoardProp.ChipPropey is ChipICND2210RGBVExtendProperty))
            {
                // Same product as the calculator's refresh count: RefreshGroupNum 3 and
                // RowGrayLevel 256 give 4 * 256 * 4 = 4096. Without an ICND2210 RGBV property the
                // maximum is 65535.
                return (((scanBoardProp.ChipPropey as ChipICND2210RGBVExtendProperty).RefreshGroupNum + 1) * ((scanBoardProp.ChipPropey as ChipICND2210RGBVExtendProperty).RowGrayLevel) * 4);
            }
            else
            {
                return 65535;
            }
        }
    }
}
