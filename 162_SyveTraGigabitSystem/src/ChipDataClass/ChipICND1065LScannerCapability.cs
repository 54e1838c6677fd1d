/*
 * Derives the scan-timing parameters for the ICND1065L driver chip from a scan-board property and
 * a frame rate, and writes the results back onto that property and its chip extension. The public
 * UpdateParameters works out the shift-unit count per subfield and stores the property. It then
 * calls the private UpdateParameters, which sets the timing inputs, runs CaculateAllParameters and
 * finally computes brightness efficiency. CaculateAllParameters fits refreshes per frame, GCLK
 * units per scan, units per subfield and the M2 transfer count into the available frame time, in
 * that order, each step reading earlier outputs. Field-backed getters hold their defaults until
 * UpdateParameters has run.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065LScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Blanking time used instead of the board's BlankUnitNumPerScan when the module has a
        /// single scan line.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField;

        protected int _gclkNumPerRef;

        protected int _refNumPerVs;

        /// <summary>
        /// Refreshes per frame as fitted by CaculateAllParameters, capped at 256 and kept before
        /// the even rounding applied to the count handed back to the caller.
        /// </summary>
        private int _realRefNumPerVs;

        protected int _totalGclkUintNumPerScan;

        private readonly ChipICND1065LCaculator _chipCaculator = new ChipICND1065LCaculator();

        private byte _dclkUnitCycle;

        private int _scanCount;

        private float _fieldPeriod;

        private int _shiftNumPerSubField;

        private float _brightEfficiency;

        private int _blackingTime;

        private float _fieldWaitTime;

        /// <summary>
        /// _m1TranCntNum stays 3 throughout; _m2TranCntNum is reset to 3 before each calculation
        /// and replaced by the fitted value at its end, and UpdateParameters copies both onto the
        /// board property.
        /// </summary>
        private int _m1TranCntNum = 3;

        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Holds the possibly even-rounded count that was handed back, not _realRefNumPerVs.
        /// </summary>
        public int realRefNumPerVsTemp { get; set; }//临时存储RefNum

        public ChipICND1065LScannerCapability()
        {
            // Only lasts until the first UpdateParameters call, which always sets 0.02 or 0.1
            // depending on IsOpenClearBlankLine.
            this._fieldWaitTime = 0.05f;
        }

        public int TotalUnitNumPerSubField => this._totalUnitNumPerSubField;

        /// <summary>
        /// Three units of each subfield are held back from pixel data, so 100 units per subfield
        /// report 97.
        /// </summary>
        public int MaxLoadedPixels => this._totalUnitNumPerSubField - 3;

        public float BrightEfficiency => this._brightEfficiency;

        /// <summary>
        /// Fixed values: no minimum OE, a constant LightTimePerSubField, and zero for the other
        /// light-time figures.
        /// </summary>
        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int GclkNumPerRef => this._gclkNumPerRef;

        public int RefNumPerVs => this._refNumPerVs;

        public int RealRefNumPerVs => this._realRefNumPerVs;

        public int TotalGclkUnitNumPerScan => this._totalGclkUintNumPerScan;

        public int LightTimePerSubField => 2500;

        public int TotalLightCdfResault => 0;

        public int LightTimeNum2 => 0;

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty modProperty = scanBdProp.StandardLedModuleProp;
            // Regular boards derive the shift count from cabinet and module size; irregular boards
            // take the stored ShiftUnitNum as is.
            if (!scanBdProp.IsIrRegular)
            {
                this._shiftNumPerSubField =
                    this.CaculateShiftUnitNum(
                        modProperty.ModulePixelCols,
                        modProperty.ModulePixelRows,
                        modProperty.TotalPointInTable,
                        modProperty.DataDirectType,
                        scanBdProp.Width,
                        scanBdProp.Height);

                //chenck7063c驱动方式,shiftnum为图像点数*模组串行个数
                if (modProperty.ScreenDriveType == ScreenDriveType.ScreenDriveTypeOne8MapMode_7063C)
                {
                    int serialNum = modProperty.SerialColorNum;
                    // For example, 3 serial colours and 960 points give 2880 shift units.
                    this._shiftNumPerSubField = serialNum * this._shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)  //对称屏时，传的图像数据减半
                {
                    // Integer division, so an odd count such as 961 becomes 480.
                    this._shiftNumPerSubField = this._shiftNumPerSubField / 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // Must be stored before the private overload runs, since that overload and
            // CaculateAllParameters read every board setting through this field.
            this._scanBdProperty = scanBdProp;
            // RefNumPerVs is passed by reference, so the fitted count lands on the same board
            // property that CaculateAllParameters later reads back as _scanBdProperty.RefNumPerVs.
            this.UpdateParameters(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp.RefNumPerVs);
            // Runs after the calculation because it reads the RefNumPerVs just written to the chip
            // extension.
            scanBdProp.MaxGammaValue = this.GetMaxGammaValue(scanBdProp);
            scanBdProp.M1TranCntNum = this._m1TranCntNum;
            scanBdProp.M2TranCntNum = this._m2TranCntNum;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.RegCgfMode = 1;
            // Returns true even when CaculateAllParameters has stopped early on an exception.
            return true;
        }

        /// <summary>
        /// Counts whole modules along the data direction and multiplies by points per module. A
        /// 500-pixel-wide cabinet of 160-pixel modules gives 3 modules. A zero module width or
        /// height throws DivideByZeroException.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int moduleNum = 0;
            if (directionType == DataDirectionType.DataDirectionTypeHor)
            {
                moduleNum = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleNum = cabinetRealHeight / modHeight;
            }
            return moduleNum * modTotalPointInTable;
        }

        /// <summary>
        /// Chip extension RefNumPerVs times four times the red GclkNum, minus one, capped at 65535.
        /// For example, 63 and 256 give 63 × 1024 − 1 = 64511. In insert-frame mode that
        /// RefNumPerVs is the halved value set by CaculateAllParameters.
        /// </summary>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                int refVNum = (scanBoardProp.ChipPropey as ChipICND1065LRGBVExtendProperty).RefNumPerVs;
                int gclkNum = (scanBoardProp.ChipPropey as ChipICND1065LRGBVExtendProperty).RedProperty.GclkNum * 4;
                if (refVNum * gclkNum - 1 > 65535)
                {
                    return 65535;
                }
                else
                {
                    return refVNum * gclkNum - 1;
                }
            }
            else
            {
                // Without a board or chip property the full 16-bit maximum is returned.
                return 65535;
            }
        }

        private void UpdateParameters(byte dclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._scanCount = scanCnt;
            // Frame period in milliseconds; 60 Hz gives about 16.67.
            this._fieldPeriod = 1000.0f / vsFreq;
            float fps = vsFreq;
            // Reset because CaculateAllParameters overwrites _m2TranCntNum at its end; without
            // this a repeat call would feed the previous result into this run's timing formulas.
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;

            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                // Also sets the ref argument, but CaculateAllParameters assigns it again from the
                // fitted count unless it throws before that point; _refNumPerVs is written only
                // here.
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            if (this._scanBdProperty.IsOpenClearBlankLine == true)
            {
                this._fieldWaitTime = 0.02f;
            }
            else
            {
                this._fieldWaitTime = 0.1f;
            }

            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);

            ChipICND1065LRGBVExtendProperty chipProp = this._scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty;
            //计算亮度效率

            double requeueFreq = (125.0 / this._scanBdProperty.DclkUnitCycle) * (this._scanBdProperty.GclkFreqP / (float)this._scanBdProperty.GclkFreqM);
            // For example, with DclkUnitCycle 5 and a GclkFreqP/GclkFreqM ratio of 1, requeueFreq
            // is 25. One subfield, 64 refreshes, 16 scans and 60 fps then give 4 × 64 × 16 × 60 /
            // 25,000,000 ≈ 0.0098.
            this._brightEfficiency = (float)((chipProp.SubField * 4 * this._scanBdProperty.RefNumPerVs * this._scanCount * fps) / (requeueFreq * 1000000));
        }

        /// <summary>
        /// Any exception is absorbed by the catch, so results assigned before the failing step stay
        /// in place and later ones keep their previous values.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                float a;

                float b;

                float c;

                float d;

                ChipICND1065LRGBVExtendProperty extendProp = new ChipICND1065LRGBVExtendProperty();
                // If ChipPropey is another type, the fresh default instance is used, so the values
                // written to extendProp below reach no other object.
                if (this._scanBdProperty.ChipPropey is ChipICND1065LRGBVExtendProperty icnd1068ExtendProp)
                {
                    extendProp = icnd1068ExtendProp;
                }

                float gclkFreq = extendProp.GclkFreqP / (float)extendProp.GclkFreqM;
                int dclkCycles = this._dclkUnitCycle;

                // GclkNumPerScan must be set first, because the fit below uses it in b.
                this._scanBdProperty.GclkNumPerScan = (ushort)(this._chipCaculator.GetMaxGCLKNumPerScan((double)gclkFreq, extendProp, this._scanBdProperty));

                ////a为可用时间
                a = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f - 29.0f * this._dclkUnitCycle - this._dclkUnitCycle - 4 * (this._m2TranCntNum + 1) - this._blackingTime * this._dclkUnitCycle);

                ////b为每REFV需要的总时间
                b = (this._scanBdProperty.GclkNumPerScan + this._blackingTime) * this._scanCount * this._dclkUnitCycle;

                ////c为消影间隔时间
                c = (this._m2TranCntNum + 1) * this._scanCount * 2 + this._dclkUnitCycle + (this._m2TranCntNum + 1);
                // temp is how many refresh cycles, each covering all scans, fit into the available
                // time a.
                float temp = a / (b + c);

                // Capped at 256, so 300.7 becomes 256 and 129.4 becomes 129.
                if ((int)temp > 256)
                {
                    this._realRefNumPerVs = 256;
                }
                else
                {
                    this._realRefNumPerVs = (int)temp;
                }
                temp = this._realRefNumPerVs;
                refNumPerVs = this._realRefNumPerVs;
                // Above 128, or in insert-frame mode, the returned count is rounded down to even.
                // For example, 129 becomes 128, which does not force insert-frame mode, while 201
                // becomes 200, which does.
                if (temp > 128 || extendProp.InsertFrameMode)
                {
                    refNumPerVs = (this._realRefNumPerVs % 2 == 0) ? this._realRefNumPerVs : (this._realRefNumPerVs - 1);
                }

                //当refNumPerVs大于128时,需要强制启动插帧
                if (refNumPerVs > 128)
                {
                    extendProp.InsertFrameMode = true;
                }

                // In insert-frame mode the chip gets half the even count minus one, so 200 and 201
                // both give 99. Otherwise it gets _realRefNumPerVs unrounded, so 129 stays 129
                // even though 128 is returned.
                if (extendProp.InsertFrameMode)
                {
                    //倍频情况下RefNumPerVs的赋值
                    if (this._realRefNumPerVs % 2 == 0)
                    {
                        extendProp.RefNumPerVs = (ushort)(this._realRefNumPerVs / 2 - 1);
                    }
                    else
                    {
                        extendProp.RefNumPerVs = (ushort)((this._realRefNumPerVs - 1) / 2 - 1);
                    }
                }
                else
                {
                    //正常情况下RefNumPerVs的赋值
                    extendProp.RefNumPerVs = (ushort)this._realRefNumPerVs;
                }


                this.realRefNumPerVsTemp = refNumPerVs;
                ////a为可用时间
                a = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f);

                ////b为消影和数据传输的时间和
                b = 29 * this._dclkUnitCycle + this._dclkUnitCycle + 4 * (this._m2TranCntNum + 1) + this._blackingTime * this._dclkUnitCycle;

                ////_totalGclkUintNumPerScan
                this._totalGclkUintNumPerScan = (int)Math.Floor(
                    (decimal)(((a - b) / (this._scanBdProperty.RefNumPerVs)
                     - (dclkCycles + this._m2TranCntNum + 1))
                    / this._scanCount
                    - 2 * (this._m2TranCntNum + 1))
                    / dclkCycles) - this._blackingTime;

                // The count above divides the remaining time by the RefNumPerVs just written
                // through the ref argument, then per scan and per DCLK cycle, and subtracts the
                // blanking time. A RefNumPerVs of 0 makes the float quotient infinite, and the
                // decimal conversion then throws.
                this._scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUintNumPerScan;

                ////a为可用时间
                a = 125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f;

                ////b为消影和数据传输的时间和
                b = 49 + 5 * (this._shiftNumPerSubField + 8) * this._dclkUnitCycle + this._dclkUnitCycle + 4 * this._dclkUnitCycle;

                ////c为n个消影时间间隔
                c = this._dclkUnitCycle + this._dclkUnitCycle ;

                // Removes fixed overhead and a shift-dependent load time from the available time,
                // splits the rest per scan, by 16 and per DCLK cycle, then floors it; a larger
                // _shiftNumPerSubField leaves fewer units.
                this._totalUnitNumPerSubField = (int)Math.Floor(
                    (double)(((((a - b) / this._scanCount) - c) / 16
                    - 2 * this._dclkUnitCycle) / this._dclkUnitCycle));
                this._scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;

                ////a为可用时间
                a = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f - 29.0f * this._dclkUnitCycle - this._dclkUnitCycle);

                ////b为总显示数据的
                b = (this._totalGclkUintNumPerScan + this._blackingTime) * this._dclkUnitCycle * this._scanBdProperty.RefNumPerVs * this._scanCount;

                ////c为每REFV
                c = this._scanBdProperty.RefNumPerVs * this._dclkUnitCycle;

                // The M2 count uses the total GCLK units just computed, so it must come after
                // them; its new value is not used by the formulas above in this run.
                d = (2 * this._scanCount + 1) * this._scanBdProperty.RefNumPerVs + 3;
                this._m2TranCntNum = (int)((float)(a - b - c) / d - 1);

                // Gray depth is derived from the GclkNumPerScan set at the start of this method.
                this._scanBdProperty.GrayDepth = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._scanBdProperty.GclkNumPerScan);

                this._scanBdProperty.GCLKRate = (byte)dclkCycles;
            }
            catch (Exception)
            {
            }
        }
    }
}
