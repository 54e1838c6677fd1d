/*
 * Derives the scan-board timing figures for this chip from the board description and the frame
 * rate. The public UpdateParameters works out the shift units per sub-field, stores the board and
 * runs the private overload. That overload fixes the field period, blanking and wait time, then
 * calls CaculateAllParameters. CaculateAllParameters fills the refresh count, units per sub-field,
 * GCLK units per scan, M2 transfer count and bright efficiency, and the public method copies these
 * onto the board together with a gamma ceiling. Until an update has run, the properties return
 * their zero defaults.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using System;

    public class ChipICND3065ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Fixed blanking units. Single-scan boards use this value, and the sub-field load formula
        /// charges it once per shift unit.
        /// </summary>
        protected const int BLACKTIME_STATIC = 5;
        private SyveTra.GigabitSystem.ChipDataClass.ChipICND3065Caculator _chipCaculator = new SyveTra.GigabitSystem.ChipDataClass.ChipICND3065Caculator();
        private byte _dclkUnitCycle;
        private float _fieldPeriod;
        private float _fieldWaitTime = 0.1f;
        private byte _gclkUnitCycle;
        /// <summary>
        /// Both transfer counts are reset to 3 on every update. Only M2 is then recalculated, and
        /// it is never set below 3.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        /// <summary>
        /// Truncated refresh count taken before the rounding above 128. The later GCLK and M2
        /// formulas divide by this value, while _refNumPerVs holds the rounded count reported to
        /// the board.
        /// </summary>
        private int _realRefNumPerVs;
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;
        private int _scanCount;
        private int _shiftNumPerSubField;
        private float _vsFreq = 60f;
        private int _blackingTime;
        private float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField;
        public const float SUBDIFF = 0.15f;

        public ChipICND3065ScannerCapability()
        {
            // The private UpdateParameters replaces this with 0.02 or 0.1 ms before any formula
            // reads it.
            this._fieldWaitTime = 0.05f;
        }

        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, SyveTra.GigabitSystem.Common.DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division drops partial modules. For example, width 200 with 64-pixel modules
            // gives 3 modules, and 3 × 256 table points gives 768 units.
            return (((directionType == SyveTra.GigabitSystem.Common.DataDirectionType.HORIZONTAL_TABLE) ? (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight)) * modTotalPointInTable);
        }

        private int GetDcllkNumPerScanRegPart(ChipICND3065RGBVExtendProperty extendProp)
        {
            int result;
            if (extendProp == null)
            {
                return 0;
            }
            try
            {
                // The P/(M*N) ratio. The summed time is divided by it to express that time in the
                // scaled GCLK clock.
                float gclkRate = extendProp.GclkFreqP / ((float)(extendProp.GclkFreqM * extendProp.GclkFreqN));
                float compensationTime = extendProp.RedProperty.TheFirstLineSlantsDarkCompensationTime * 2f;
                int lightTime = extendProp.RedProperty.GclkNumber * 4;
                int readDelay = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 3, 0) * 4;
                float shadowTime = extendProp.RedProperty.ShadowEliminationTime * 2f;
                // The result is truncated, then 1 is added. Example with P=M=N=1, compensation 3,
                // GclkNumber 64, register field 2 and shadow 5: 6+256+8+10 = 280, so the result is
                // 281.
                return ((int)((((compensationTime + lightTime) + readDelay) + shadowTime) / gclkRate) + 1);
            }
            catch
            {
                // Any failure, such as a missing red property or register value, yields 0 instead
                // of propagating.
                result = 0;
            }
            return result;
        }

        #region 属性
        /// <summary>
        /// 扫描板的负载能力
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Keeps three units of headroom below the computed load. Before any update this
            // returns -3.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return this._brightEfficiency; }
        }

        public int MinimumOE
        {
            // Fixed answers: this chip reports no minimum OE, and every light-time figure is 0.
            get { return 0; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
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

        public int LightTimeNum2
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

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        #endregion

        #region 成员方法
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            int nSubFields;
            int refNumPerVs;
            float grayScale;
            int serialColorNum;

            LEDModuleProperty ledModProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // For regular layouts, the shift count is modules across (or down) times table
                // points. RGBV drive then multiplies it by the serial colour count, and
                // symmetrical output halves it. Example: 768 × 3 colours = 2304, halved to 1152.
                this._shiftNumPerSubField = CaculateShiftUnitNum(ledModProp.ModulePixelCols, ledModProp.ModulePixelRows,
                    ledModProp.TotalPointInTable, ledModProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModProp.ScreenDriveType == ScreenDriveType.RGBV)
                {
                    serialColorNum = ledModProp.SerialColorNum;
                    this._shiftNumPerSubField = serialColorNum * this._shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular layouts take the board's own shift unit count unchanged.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // This must be stored before the private overload runs. Both that overload and
            // CaculateAllParameters read the clear-blank-line flag and the chip property from this
            // field.
            this._scanBdProperty = scanBdProperty;
            nSubFields = scanBdProperty.SubFields;
            refNumPerVs = scanBdProperty.RefNumPerVs;
            grayScale = scanBdProperty.GrayDepth;
            // ScanType is cast to its integer value and used as the scan count.
            // BlankUnitNumPerScan is passed as the blanking and SubFields as the part count.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, nSubFields, ref refNumPerVs, ref grayScale);

            scanBdProperty.RefNumPerVs = refNumPerVs;
            // The gray depth is truncated to a byte. RefNumPerVs is written first because
            // GetMaxGammaValue reads it from the board.
            scanBdProperty.GrayDepth = (byte)grayScale;
            //计算其他参数
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;
            // M2 is the recalculated value, while M1 stays at 3.
            scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }
        /// <summary>
        /// 根据参数计算参数表
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // If the board has no chip property of this type, a default instance is used, so
                // the formulas run on its default values.
                ChipICND3065RGBVExtendProperty scanProperty = new ChipICND3065RGBVExtendProperty();
                if (this._scanBdProperty.ChipPropey != null && this._scanBdProperty.ChipPropey is ChipICND3065RGBVExtendProperty)
                {
                    scanProperty = (ChipICND3065RGBVExtendProperty)this._scanBdProperty.ChipPropey;
                }
                float divisor = 1.0f;
                //用来除 BrightEfficiency 的除数时考虑倍频分频
                divisor = (float)scanProperty.GclkFreqP / (scanProperty.GclkFreqN * scanProperty.GclkFreqM);

                int dclkNumberPerScanRegPart = GetDcllkNumPerScanRegPart(scanProperty);

                /* 公式：单子场显示时间=(总像素*16+50+3(重复)*SclkWidth)(SclkWidth=5),再加等待时间（低刷为0.1ms,快刷为0.02ms）
                 * 换一种形式：125Mhz*(场时间-等待时间)*1000=(总像素*16+50+3(重复)*5)
                 * 计算出总像素	
                 */
                //Field period = TotalUnitNumber * 16*(1/125MHZ) * 1000(ms)
                float tmpFloat = Convert.ToSingle((125.0f * (this._fieldPeriod - this._fieldWaitTime)) * 1000);
                tmpFloat = (tmpFloat / this._dclkUnitCycle) - 50.0f - BLACKTIME_STATIC * this._shiftNumPerSubField/*blackTime*/;
                // Example with a unit cycle of 4: 517,708 ticks, minus 50 and minus 5 × 512 shift
                // units, leaves 515,098. Divided by 16 × 16 scan lines this gives 2012 units;
                // Convert rounds rather than truncates.
                this._totalUnitNumPerSubField = Convert.ToInt32(tmpFloat / (16.0f * this._scanCount));

                // The refresh budget subtracts 30 unit cycles and three M2 transfers. With a cycle
                // of 4 and M2 of 3: 2,070,833 − 120 − 12 = 2,070,701.
                tmpFloat = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f - 29 * this._dclkUnitCycle - this._dclkUnitCycle - 3 * (this._m2TranCntNum + 1)/*3 m2 trans count*/);
                float dclkNumberU = dclkNumberPerScanRegPart;
                dclkNumberU = dclkNumberU + _blackingTime;
                // Ticks per refresh for the register part plus blanking on every scan line.
                // Register part 281, blanking 5, 16 scans and a cycle of 4 give 18,304.
                dclkNumberU = dclkNumberU * this._scanCount * this._dclkUnitCycle;

                // Transfer overhead per refresh. In the same example this is (3+1)×16×2 + 4 + 4 =
                // 136.
                float m2TranCntNumU = ((float)this._m2TranCntNum + 1) * _scanCount * 2.0f + _dclkUnitCycle + (this._m2TranCntNum + 1);

                float tmpFloatU = (tmpFloat) / (dclkNumberU + m2TranCntNumU);

                // 2,070,701 / 18,440 ≈ 112.3, which truncates to 112 refreshes.
                this._realRefNumPerVs = (int)tmpFloatU;

                int maxRef = (int)tmpFloatU;
                // Counts above 128 are rounded down to q × 2^n, using the smallest n that gives q
                // ≤ 128. For example, 301 gives q=75 at n=2, so 300; 600 gives q=75 at n=3, so
                // 600.
                if (maxRef > 128)
                {
                    int n = 1;
                    while (true)
                    {
                        ushort tmpRef = (ushort)(maxRef / Math.Pow(2, n));
                        if (tmpRef <= 128)
                        {
                            maxRef = (int)(tmpRef * Math.Pow(2, n));
                            break;
                        }
                        n++;
                    }
                }

                // A field too short for even one refresh gives a negative quotient, which is
                // clamped to 0 here.
                this._refNumPerVs = Math.Max(0, maxRef);
                refNumPerVs = this._refNumPerVs;
                //由于公式的性质，在这种情况下会存在Ref=0的情况
                if (refNumPerVs != 0)
                {
                    // This block is skipped when the count is 0. In that case the GCLK count and
                    // bright efficiency keep their earlier values, and M2 stays at 3.
                    tmpFloat = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f - 29 * this._dclkUnitCycle - this._dclkUnitCycle - 3 * (this._m2TranCntNum + 1)/* 3 tran count*/);

                    dclkNumberU = 1.0f * this._dclkUnitCycle + (this._m2TranCntNum + 1);

                    float dclkNumberU1 = 2 * (float)(this._m2TranCntNum + 1);

                    // Inverts the refresh budget: divide per refresh, subtract cycle and transfer,
                    // divide per scan line, subtract two transfers, divide into unit cycles,
                    // subtract blanking. Example: 18,488.4 → 18,480.4 → 1155.0 → 1147.0 → 286.8 →
                    // 281.8, which truncates to 281.
                    this._totalGclkUintNumPerScan = (int)(((tmpFloat / this._realRefNumPerVs - dclkNumberU) / _scanCount - dclkNumberU1) / _dclkUnitCycle - _blackingTime);

                    // Ticks used by lit units and blanking across all scans and refreshes: 286 ×
                    // 448 × 16 = 2,050,048.
                    float m2TranCntNumU1 = (_totalGclkUintNumPerScan + (float)this._blackingTime) * (_dclkUnitCycle * (float)this._realRefNumPerVs) * _scanCount;

                    tmpFloat = Convert.ToSingle(125.0f * (this._fieldPeriod - this._fieldWaitTime) * 1000.0f - 29 * this._dclkUnitCycle - this._dclkUnitCycle);
                    float tmpFloatU_TmpU = (tmpFloat);

                    // Spare ticks: 2,070,713 − 2,050,048 − 448 = 20,217.
                    float tmpFloatRemain = tmpFloatU_TmpU - m2TranCntNumU1 - _realRefNumPerVs * (float)this._dclkUnitCycle;

                    float tmpFloatUOfDenomenator = (2.0f * this._scanCount + 1) * this._realRefNumPerVs + 3.0f;

                    // The spare ticks are spread over the transfers of every scan and refresh.
                    // 20,217 / 3699 = 5.47, which truncates to 5; minus 1 gives M2 = 4.
                    this._m2TranCntNum = (int)(tmpFloatRemain / tmpFloatUOfDenomenator) - 1;

                    if (this._m2TranCntNum < 3)
                    {
                        this._m2TranCntNum = 3;
                    }

                    // Example: 16.567/16.667 × (256/286)/1 ≈ 0.994 × 0.895 ≈ 0.890.
                    this._brightEfficiency = ((this._fieldPeriod - this._fieldWaitTime) / this._fieldPeriod) * (((float)scanProperty.RedProperty.GclkNumber * 4) / (this._totalGclkUintNumPerScan + this._blackingTime) / divisor);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ceiling is refresh count times lit gclk units, clamped to 65535 so it fits a 16-bit
        /// value; also 65535 when the board has no chip property of this chip.
        /// </summary>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey is ChipICND3065RGBVExtendProperty)
            {
                int refNumber = scanBoardProp.RefNumPerVs;
                int gclkNumber = (scanBoardProp.ChipPropey as ChipICND3065RGBVExtendProperty).RedProperty.GclkNumber * 4;
                // Example: 112 refreshes × 64 × 4 = 28,672, which is below the cap.
                if (refNumber * gclkNumber > 65535)
                {
                    return 65535;
                }
                else
                {
                    return refNumber * gclkNumber;
                }
            }
            return 65535;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref float grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Converts the frame rate to milliseconds; for example, 60 Hz gives 16.667 ms.
            this._fieldPeriod = 1000.0f / vsFreq;
            this._vsFreq = vsFreq;
            // Reset on every call so the M2 recalculation starts from 3, not from a previous
            // result.
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;
            //单扫不存在黑线时间，他是固定为5，而不管其他的如信源的情况如何
            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                // This 1 survives only if CaculateAllParameters throws before it assigns the ref
                // argument.
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }
            // Clear-blank-line mode shortens the per-field wait to 0.02 ms; otherwise the wait is
            // 0.1 ms. Every formula subtracts this wait from the field period.
            if (this._scanBdProperty.IsOpenClearBlankLine)
            {
                this._fieldWaitTime = 0.02f;
            }
            else
            {
                this._fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // The refresh count is written to the board and, cast to ushort, to the chip property.
            this._scanBdProperty.RefNumPerVs = refNumPerVs;
            ChipICND3065RGBVExtendProperty extendProp = this._scanBdProperty.ChipPropey as ChipICND3065RGBVExtendProperty;
            if (extendProp != null)
            {
                extendProp.RefNumPerVs = (ushort)refNumPerVs;
            }
            // The calculator takes the gray depth from the board's chip property and does not use
            // _gclkNumPerRef.
            grayScale = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._gclkNumPerRef);
        }
        #endregion
    }
}
