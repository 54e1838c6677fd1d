/*
 * Computes per-frame timing parameters for the XM10480G scan board and writes the results back
 * into the ScanBoardProperty it is given. The public UpdateParameters works out the shift units
 * per sub-field, stores the property, and then calls the private UpdateParameters. That overload
 * records the clock cycles, scan count and field period, runs CaculateAllParameters to get the
 * maximum loadable pixels, and asks ChipXM10480GCaculator for the gray depth. Results are kept in
 * fields read by the getters, so the getters reflect only the most recent call.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using System;

    public class ChipXM10480GScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected int _totalUnitNumPerSubField;
        private ChipXM10480GCaculator _chipCaculator = new ChipXM10480GCaculator();
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private float _brightEfficiency;
        private int _blackingTime;
        /// <summary>
        /// Blanking time used in place of the caller's value when the module has a single scan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        private float _vsFreq = 60f;
        /// <summary>
        /// Margin, in the same units as the field period, subtracted from each field before
        /// loadable pixels are counted.
        /// </summary>
        private float _fieldWaitTime = 0.03f;
        private int _maxLoadedPixels;
        private ScanBoardProperty _scanBdProperty;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        public ChipXM10480GScannerCapability()
        {
            this._fieldWaitTime = 0.03f;
        }

        /// <summary>
        /// Sets both transfer counts to 3 and derives the pixel limit as 125 × (field period − wait
        /// time) × 1000 / DCLK cycle / 16, truncated to int. Example: at 60 Hz the field leaves
        /// 16.6367 after the wait, so 2,079,583 / 4 / 16 gives 32,493 for a DCLK cycle of 4.
        /// refNumPerVs and partNumPerRef are not used. Any exception is caught and ignored, which
        /// leaves earlier results in place.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                this._m1TranCntNum = 3;
                this._m2TranCntNum = 3;
                float num = Convert.ToSingle(((125f * (this._fieldPeriod - this._fieldWaitTime)) * 1000f));
                this._maxLoadedPixels = (int)((num / _dclkUnitCycle) / 16f);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counts whole modules along the data direction (width for Row, height otherwise) and
        /// multiplies by the points per module table. Integer division drops a partial module, and
        /// a zero module size throws.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int num = 0;
            if (directionType == DataDirectionType.Row)
            {
                num = cabinetRealWidth / modWidth;
            }
            else
            {
                num = cabinetRealHeight / modHeight;
            }
            return (num * modTotalPointInTable);
        }

        /// <summary>
        /// Returns the largest of the three values.
        /// </summary>
        private ulong GetMaxValue(ulong data1, ulong data2, ulong data3)
        {
            ulong num = data1;
            if (num < data2)
            {
                num = data2;
            }
            if (num < data3)
            {
                num = data3;
            }
            return num;
        }

        /// <summary>
        /// _scanBdProperty must already be set, because the end of this method writes RefNumPerVs
        /// and GrayDepth into it and passes it to the calculator. A single-scan module forces one
        /// refresh per VS and the fixed blanking time. Otherwise blackTime is kept and refNumPerVs
        /// is left as the caller passed it.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Period in milliseconds when vsFreq is in hertz; for example, 60 gives about 16.67.
            this._fieldPeriod = 1000f / vsFreq;
            this._vsFreq = vsFreq;
            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }
            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            this._scanBdProperty.RefNumPerVs = refNumPerVs;
            // The gray depth depends only on the register values and GrayCount in the property,
            // not on the timing just computed.
            grayScale = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._scanBdProperty.GclkNumPerScan);
            this._scanBdProperty.GrayDepth = grayScale;
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return this._totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                return this._maxLoadedPixels;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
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
                return this._gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return this._totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// Light-time and CDF values are always 0 for this chip.
        /// </summary>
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

        /// <summary>
        /// The two branches differ only in how the shift count is found; each then stores the
        /// property, recomputes timing and copies results back. The ref arguments are members of
        /// the same scanBdProperty, so assigning them in the private overload updates it directly.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty standardLedModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // Serial drive multiplies by the colour count and symmetrical output halves the
                // result, so 1536 becomes 768.
                this._shiftNumPerSubField = this.CaculateShiftUnitNum(standardLedModuleProp.ModulePixelCols, standardLedModuleProp.ModulePixelRows, standardLedModuleProp.TotalPointInTable, standardLedModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (standardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int serialColorNum = standardLedModuleProp.SerialColorNum;
                    this._shiftNumPerSubField = serialColorNum * this._shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    this._shiftNumPerSubField /= 2;
                }
                this._scanBdProperty = scanBdProperty;
                // The scan count is the module's ScanType converted to int, and SubFields is
                // passed as partNumPerRef.
                this.UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
                // Narrowed to ushort, so a count above 65535 wraps.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;
                // With clear-blank-line on, transfer counting is enabled using the counts from
                // CaculateAllParameters. Otherwise it is disabled and both counts are reset to 3,
                // the same value they hold after a normal update.
                if (scanBdProperty.IsOpenClearBlankLine)
                {
                    scanBdProperty.IsEnableTranCntNum = true;
                    scanBdProperty.M1TranCntNum = this._m1TranCntNum;
                    scanBdProperty.M2TranCntNum = this._m2TranCntNum;
                    return true;
                }
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                return true;
            }
            // Irregular layouts take the shift count directly from ShiftUnitNum, without the
            // serial or symmetrical adjustments.
            this._shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            this._scanBdProperty = scanBdProperty;
            this.UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = this._m1TranCntNum;
                scanBdProperty.M2TranCntNum = this._m2TranCntNum;
                return true;
            }
            scanBdProperty.IsEnableTranCntNum = false;
            scanBdProperty.M1TranCntNum = 3;
            scanBdProperty.M2TranCntNum = 3;
            return true;
        }
    }
}
