/*
 * Computes the display timing and register settings for the MBI5253NewB PWM driver chip.
 * ChipMBI5253NewBInfo is exported through MEF as a ChipInfoBase and creates its own scanner
 * capability and calculator. The capability's public UpdateParameters works out the shift load
 * from the module layout, or reads it from the property for irregular boards. It stores the board
 * property and calls a private overload that caches the clock cycles and scan count, then runs
 * CaculateAllParameters. That method uses the calculator's GCLK table to derive units per
 * subfield, reference points per frame, GCLKs per scan, the M2 transfer count and bright
 * efficiency, and the results are written back into the ScanBoardProperty.
 * ChipMBI5253NewBExtendProperty packs the chip options into bit fields of a 14-word register
 * array.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Stateless helper that maps board settings to GCLK counts, gray levels and shift load for
    /// this chip.
    /// </summary>
    public class ChipMBI5253NewBCaculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// Maps the GCLK count per reference to gray bits by power-of-two bands. For example, 20000
        /// falls in (16384, 32768] and gives 15. Any value above 32768 gives 16, and anything at or
        /// below 1024, including zero or negative values, gives 10.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale;
            if (gclkNumPerRef > 65536)
                grayScale = 16;
            else if (gclkNumPerRef > 32768 && gclkNumPerRef <= 65536)
                grayScale = 16;
            else if (gclkNumPerRef > 16384 && gclkNumPerRef <= 32768)
                grayScale = 15;
            else if (gclkNumPerRef > 8192 && gclkNumPerRef <= 16384)
                grayScale = 14;
            else if (gclkNumPerRef > 4096 && gclkNumPerRef <= 8192)
                grayScale = 13;
            else if (gclkNumPerRef > 2048 && gclkNumPerRef <= 4096)
                grayScale = 12;
            else if (gclkNumPerRef > 1024 && gclkNumPerRef <= 2048)
                grayScale = 11;
            else
                grayScale = 10;

            return grayScale;
        }

        /// <summary>
        /// Fills the three per-scan GCLK counts from gray depth and SubFields. It returns true only
        /// for gray depth 13 or 14 with SubFields 1 or 2. Gray depth 13 or 14 with any other
        /// SubFields value returns false with the 257/256/256 defaults, and other depths return
        /// false with the default-branch values. CaculateAllParameters ignores the return value and
        /// uses the counts either way.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;

            byte grayDepth = scanBdProp.GrayDepth;
            byte pwmLoop = (byte)scanBdProp.SubFields;
            bool enableMutiGclkRate = false;
            int extendGclkAddedNumer = 0;
            // Only ChipMBI5253NewBRGBVExtendProperty supplies the multi-rate flag and the added
            // GCLK count. With any other chip property, multi-rate stays off and nothing is added.
            if (scanBdProp.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
            {
                enableMutiGclkRate = (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).EnGCLKMutiRate;
                extendGclkAddedNumer = (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GclkAddedNumer;
            }
            switch (grayDepth)
            {
                case 14:
                    if (pwmLoop == 1)
                    {
                        if (enableMutiGclkRate)
                        {
                            // With multi-rate on, the valid count is double the bright count. With
                            // no added GCLKs this gives 257 GCLKs per scan, 256 bright and 512
                            // valid.
                            gclkNumPerScan = 32 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 512;
                        }
                        else
                        {
                            // With multi-rate off, bright equals valid. 64*8+1 gives 513 GCLKs per
                            // scan, plus any added count.
                            gclkNumPerScan = 64 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 512;
                        }
                        return true;
                    }
                    else if (pwmLoop == 2)
                    {
                        if (enableMutiGclkRate)
                        {
                            gclkNumPerScan = 16 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 256;
                        }
                        else
                        {
                            gclkNumPerScan = 64 * 4 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 256;
                        }
                        return true;
                    }
                    else
                        return false;
                case 13:
                    if (pwmLoop == 1)
                    {
                        if (enableMutiGclkRate)
                        {
                            // For depth 13 with one subfield and multi-rate on, this gives 65
                            // GCLKs, 64 bright and 128 valid.
                            gclkNumPerScan = 16 * 4 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 128 / 2;
                            validGclkNumPerScan = 128 / 2 * 2;
                        }
                        else
                        {
                            gclkNumPerScan = 16 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 128;
                        }
                        return true;
                    }
                    else if (pwmLoop == 2)
                    {
                        if (enableMutiGclkRate)
                        {
                            gclkNumPerScan = 16 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 256;
                        }
                        else
                        {
                            gclkNumPerScan = 32 * 8 + 1 + extendGclkAddedNumer;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 256;
                        }
                        return true;
                    }
                    else
                        return false;
                default:
                    // Unsupported depths still get usable counts (129 plus any added count, 128
                    // bright, 256 valid) but report false.
                    gclkNumPerScan = 16 * 8 + 1 + extendGclkAddedNumer;
                    brightGclkNumPerScan = 128;
                    validGclkNumPerScan = 256;
                    return false;
            }
            
        }

        /// <summary>
        /// Counts the modules along the data direction by integer division, so partial modules are
        /// dropped, then multiplies by the points per module. For example, a 256-wide cabinet with
        /// 64-column modules and 1024 points per module gives 4 × 1024 = 4096. A module size of
        /// zero throws DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int count = 0;
            if (directionType == DataDirectionType.DataDirectionFromLeftToRight)
                count = cabinetRealWidth / modWidth;
            else
                count = cabinetRealHeight / modHeight;
            return count * modTotalPointInTable;
        }
    }
    /// <summary>
    /// 计算ChipMBI5253NewB芯片灯板的寄存器配置，只考虑从左往右的情况
    /// </summary>
    public class ChipMBI5253NewBScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        #region Public Properties

        //PWM芯片都有这个差值——时序图里的消隐时的差值
        public static float SUBDIFF { get; set; } = 0.15f;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// Reports 3 units fewer than the computed total per subfield.
        /// </summary>
        public int MaxLoadedPixels
        {
            //3306芯片小屏亮度增强 是为了防止串行时前面用小数据先传，然后再传解码 被洗掉。导致最后微少的数据发不进去
            //前面给消隐时间给3个最小单位。500ns。这里多打3个清数据。把TotalUnitNumPerSubField再减去3个最小单位
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// This chip reports no minimum OE. MinimumOE, LightTimePerSubField, TotalLightCdfResault
        /// and LightTimeNum2 are fixed at zero.
        /// </summary>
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

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        #endregion

        #region Private variables

        private byte _dclkUnitCycle = 0;//dclk时钟周期
        private byte _gclkUnitCycle = 0;//gclk时钟周期
        private int _scanCount = 0;//扫描线数
        private float _fieldPeriod = 0;//场周期
        /// <summary>
        /// Overwritten on every UpdateParameters call. It is read only by the single-scan
        /// GCLK-per-reference formula.
        /// </summary>
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;//移位周期数 = 级联点数转换 * 到达下一个点的移位数
        private float _brightEfficiency = 0;//亮度效率
        private int _blackingTime = 0;//消隐时间

        /// <summary>
        /// 在D阶段拿消隐信号的等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Tr_Cas_M1
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// Tr_Cas_(M2+1)
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 供内部计算用
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// This capability keeps its own calculator instance, separate from the one held by
        /// ChipMBI5253NewBInfo.
        /// </summary>
        private ChipMBI5253NewBCaculator _chipMBI5253NewBCaculator { get; set; } = new ChipMBI5253NewBCaculator();
        #endregion

        #region Protected member variables

        protected int _totalUnitNumPerSubField = 0;//每扫描线总级联量
        //每扫描线总Gclk时钟数
        protected int _totalGclkUintNumPerScan;
        protected int _gclkNumPerRef = 0;//每参考点Gclk时钟数
        protected int _refNumPerVs = 0;//每帧参考点数
        /// <summary>
        /// Blanking used in place of the board's blank unit count when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #endregion

        #region functions

        /// <summary>
        /// Entry point for recalculation. It sets the shift load, stores the property for the
        /// formulas, runs the timing calculation, then copies the results back into scanBdProp.
        /// RefNumPerVs and GrayDepth are passed by ref, so the new reference count lands directly
        /// in the property. It always returns true.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty stalLedModuleProp = scanBdProp.StandardLedModuleProp;

            if (!scanBdProp.IsIrRegular)
            {
                // Example: 4096 units from the geometry becomes 12288 with three serial colors.
                // Symmetrical mirror output then halves that to 6144 by integer division.
                _shiftNumPerSubField = _chipMBI5253NewBCaculator.CaculateShiftUnitNum(stalLedModuleProp.ModulePixelCols, stalLedModuleProp.ModulePixelRows, stalLedModuleProp.TotalPointInTable,
                                                                                        stalLedModuleProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (stalLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL_DRIVE)
                {
                    int serialColorNum = stalLedModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode) //构架屏镜像
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
            }
            else//不规则情形负载由外部输入。
            {
                // For irregular boards, the load comes straight from ShiftUnitNum with no serial
                // or mirror adjustment.
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }
            // Must be set before the private UpdateParameters runs, because CaculateAllParameters
            // reads it for the GCLK table and the low-ash compensation terms.
            _scanBdProperty = scanBdProp;
            // Clearing blank lines shrinks the wait subtracted from the frame from 0.1 ms to 0.03
            // ms, which leaves more time in every formula that follows.
            if (scanBdProp.IsOpenClearBlankLine)
                _fieldWaitTime = 0.03f;
            else
                _fieldWaitTime = 0.1f;
            // BlankUnitNumPerScan becomes the blanking time and SubFields becomes partNumPerRef.
            UpdateParameters(scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.DclkUnitCycle, scanBdProp.GCLKRate, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields,ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);

            // If the reference count came out as 0, the GCLK total written below is whatever an
            // earlier call left, or 0 on first use.
            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;

            // The ushort cast keeps only the low 16 bits, so totals above 65535 wrap.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            scanBdProp.IsEnableTranCntNum = true;
            // M2 is the value CaculateAllParameters recomputed, never lower than 3 when the
            // reference count is nonzero.
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// 刷新参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="gclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        /// <param name="blackTime"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Field period in milliseconds: 60 Hz gives about 16.667. A vsFreq of 0 gives float
            // infinity rather than an exception.
            _fieldPeriod = 1000 / vsFreq;

            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;

            // A single-scan board uses the fixed blanking and exactly one reference point, written
            // both to the field and to the caller's ref value.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(ref refNumPerVs);
        }

        /// <summary>
        /// 根据设置的值计算所有的寄存器取值（系统时严格按照公式来计算）
        /// refNumPerVs 由UI传入，依据这个值来决定系统的计算方式
        /// </summary> 
        /// <param name="refNumPerVs">每帧参考点个数（系统按照公式严格计算的结果）</param>
        private void CaculateAllParameters(ref int refNumPerVs)
        {
            // Both transfer counts are reset to 3 on each run, so an M2 recomputed by a previous
            // call does not leak into this run's formulas.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            //GCLK_M1
            float gclk_m1low = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 10000 * _gclkUnitCycle);
            //公式分母：有效数据之外的消隐时间和数据消隐的总时间SOURCE BLANK
            float lowBlank = (9 + (20 + _shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            float lowBlank_gclk_lh = _dclkUnitCycle + (_m1TranCntNum + 1);
            //获取每扫描线Gclk信息

            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            // The return value is not checked. An unsupported depth or subfield count still yields
            // the default-branch counts.
            _chipMBI5253NewBCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            float m = gclk_m1low - lowBlank;
            int mm = _scanCount;
            float Y = m / mm;
            float Z = Y - lowBlank_gclk_lh;
            float xx = Z / 16f;
            xx = xx - (_m1TranCntNum + 1);
            // Worked example at 60 Hz with both cycles 2, a load of 4096 and 32 scans. The budget
            // is 2,070,833 − 20,000 = 2,050,833, and the blanking is 8,284. Then 2,042,549 / 32 −
            // 6 = 63,823.7, / 16 − 4 = 3,985.0, / 2 gives 1992 after truncation.
            _totalUnitNumPerSubField = (int)(xx / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                // A single-scan board gives up another 160 units.
                _totalUnitNumPerSubField = _totalUnitNumPerSubField - 160;
            }
            
            //计算参考点
            //根据不同刷新率计算出不同的参考点个数
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Frame budget in base-clock ticks: (16.667 − 0.1) ms × 125,000 ≈ 2,070,833 at 60
                // Hz.
                float fenmoFisrt = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
                //公式固定部分1
                float faimuFisrtX1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m1TranCntNum + 1);
                //补偿迭加
                float faimuFisrtX2 = ((gclkNumPerScan + _blackingTime + 1) * _gclkUnitCycle + (2 * (_m2TranCntNum + 1) + _scanBdProperty.LowAshCompensationOne + _scanBdProperty.LowAshCompensationOne5253 + _scanBdProperty.LowAshCompensationTwo5253)) * _scanCount;
                //公式固定部分2
                float faimuFisrtX3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                // Same example with blanking 10, 513 GCLKs per scan and zero compensations. The
                // sum is 52 + (1048 + 8) × 32 + 6, and 2,070,781 / 33,798 ≈ 61.27 truncates to 61
                // reference points.
                float faimuFisrt = (fenmoFisrt - faimuFisrtX1) / (faimuFisrtX2 + faimuFisrtX3);
                _refNumPerVs = (int)faimuFisrt;
                // A negative result is clamped to 0 so the early return below triggers.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With no reference points the method stops here. The GCLK total, GCLK per reference
            // and bright efficiency keep their earlier values, and M2 stays at 3, even though the
            // unit count above was already updated. Single-scan boards never take this path.
            if (_refNumPerVs == 0)//参考点等于0的时候。
            {
                return;
            }

            #region 每扫描线Gclk扫描时钟数
            //（TS-TG）/REF-TLAT  / (SCAN * GCLK + TLAT + 2*3*(M2+1)/SCAN.   //注意迭加量
            //然后计算Gclk总值
            /*************gclk_m2(总级联完成值)*************/
            if (_scanCount == 1)
            {
                // Single scan uses the table's GCLK count directly.
                _totalGclkUintNumPerScan = gclkNumPerScan;
                // 125 / _gclkUnitCycle is the GCLK rate in MHz. A cycle of 2 gives 62.5, then
                // 62 500 000 / 60 ≈ 1 041 667. A cycle of 0 throws.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float numerator = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
                float fenmoM2_X1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                float fenmoM2_X2 = _gclkUnitCycle + (_m2TranCntNum + 1);
                // Splits the frame budget by reference points and scans, then converts to GCLKs.
                // Continuing the example: 2,070,781 / 61 − 6 = 33,941.2, / 32 − 8 = 1,052.7, / 2 −
                // 10 = 516.3, which truncates to 516.
                _totalGclkUintNumPerScan = (int)((((numerator - fenmoM2_X1) / _refNumPerVs - fenmoM2_X2) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);
                /*************gclk_m2(总级联完成值) 结束*************/
                _gclkNumPerRef = _refNumPerVs * validGclkNumPerScan;

                //根据剩余时间重新计算Tr_Cas_(M2+1)
                float fixedM2_X1 = 9 * _dclkUnitCycle + _gclkUnitCycle + _refNumPerVs * _gclkUnitCycle;
                // M2 is recomputed from the time left over after the GCLK total is fixed. It is
                // reported out but is not used again to recompute that total.
                float fixedM2_X2 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float fixedM2_X3 = 3 + _refNumPerVs + 2 * _scanCount * _refNumPerVs;
                // Example: (2,070,833 − 142 − 2,053,504) / 3,968 − 1 ≈ 3.33, which truncates to 3.
                _m2TranCntNum = (int)((numerator - fixedM2_X1 - fixedM2_X2) / fixedM2_X3 - 1f);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }
            #endregion

            //亮度效率             
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * brightGclkNumPerScan / (_totalGclkUintNumPerScan + (float)_blackingTime);
            //亮度效率计算完毕
        }

        #endregion
    }

    /// <summary>
    /// MEF discovers this class as a ChipInfoBase export. Each instance builds its own capability
    /// and calculator in the constructor, so timing state is not shared between instances.
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipMBI5253NewBInfo : ChipCommonData.ChipInfoBase
    {
        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5253NewB; }
        }
        private ChipInterface.IScanBoardNewCapability _scanBdCap { get; set; } = null;
        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ChipInterface.ICommonCaculator _commonCaculator { get; set; } = null;
        public override ChipInterface.ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public ChipMBI5253NewBInfo()
        {
            _scanBdCap = new ChipMBI5253NewBScannerCapability();
            _commonCaculator = new ChipMBI5253NewBCaculator();
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Defaults to 16 channels but can be changed through ChannelNumPerChip.
        /// </summary>
        private byte _channelNumPerChip { get; set; } = 16;
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }


        public override byte DriverFunction
        {
            get
            {
                return 3;
            }
        }

        public override bool IsNeedConfigureRegister
        {
            get { return true; }
        }


        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.EACH_CHIP_EACH_REG; }
        }
        /// <summary>
        /// Matches the 14-word RegisterArray and REG_LENGTH in ChipMBI5253NewBExtendProperty.
        /// </summary>
        public override int RegNum
        {
            get
            {
              return 14;
            }
        }
        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }
        public override bool DclkIsSeriesOutput
        {
            get { return false; }
        }
        public override bool IsDDRMode
        {
            get { return false; }
        }

        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }

        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        public override bool IsForTBS
        {
            get { return true; }
        }
        /// <summary>
        /// Returns false for every scan type, and CanManualAdjustRefreshRate below does the same.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

    [Serializable]
    public class ChipMBI5253NewBExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// Words 0 to 5 are exposed through the bit-field properties below. Words 6 to 13 are
        /// reachable only through the array itself.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[14]; //寄存器的数组，寄存器配置器的代表值
        public readonly int REG_LENGTH = 14;

        public ChipMBI5253NewBExtendProperty() : base()
        {
            base.ChipType = ChipType.Chip_MBI5253NewB;
        }

        /// <summary>
        /// Returns false for null or for any other type. The named properties are copied first,
        /// then the whole array. The final Array.Copy overwrites all 14 words, so the target ends
        /// with exactly this array, including bits no property covers. Array.Copy uses this
        /// instance's array length, so a target whose array was replaced by a shorter one throws
        /// ArgumentException.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipMBI5253NewBExtendProperty))
                return false;
            ChipMBI5253NewBExtendProperty chipExteProp = (ChipMBI5253NewBExtendProperty)obj;

            chipExteProp.AdvancedRLowAshColorCastCompensation1 = AdvancedRLowAshColorCastCompensation1;
            chipExteProp.AdvancedRLowAshColorCastCompensation2 = AdvancedRLowAshColorCastCompensation2;
            chipExteProp.AdvancedRLowAshColorCastCompensation3 = AdvancedRLowAshColorCastCompensation3;
            chipExteProp.DarkBlockCompensationOne = DarkBlockCompensationOne;
            chipExteProp.DarkBlockCompensationTwo = DarkBlockCompensationTwo;
            chipExteProp.DarkBlockCompensationThree = DarkBlockCompensationThree;
            chipExteProp.FirstSweepElimination = FirstSweepElimination;
            chipExteProp.GradientCompensation = GradientCompensation;
            chipExteProp.GradientCompensation1 = GradientCompensation1;
            chipExteProp.GrayHorizontalStripesEliminateEn = GrayHorizontalStripesEliminateEn;
            chipExteProp.LowAshColorCastCompensation = LowAshColorCastCompensation;
            chipExteProp.UnderEliminateGhost = UnderEliminateGhost;
            chipExteProp.DislodgeBadPointsGrade = DislodgeBadPointsGrade;
            chipExteProp.CurrentGain = CurrentGain;

            Array.Copy(RegisterArray, chipExteProp.RegisterArray, RegisterArray.Length);
           
            return true;
        }

        /// <summary>
        /// CopyTo fails only for null or a foreign type, so copying into a fresh instance yields
        /// the copy rather than null.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5253NewBExtendProperty chiKSP = new ChipMBI5253NewBExtendProperty();
            if (CopyTo(chiKSP))
                return chiKSP;
            else
                return null;
        }

        /// <summary>
        /// 14-10黑块补偿1
        /// </summary>
        public byte DarkBlockCompensationOne
        {
            set
            {
                // Word 2 holds three 5-bit fields, bits 14–10, 9–5 and 4–0, one for each
                // dark-block compensation.
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 14, 10, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 14, 10);
            }
        }
        
        /// <summary>
        /// 9-5黑块补偿2（SDE状态下logo处)
        /// </summary>
        public byte DarkBlockCompensationTwo
        {
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 9, 5, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 9, 5);
            }
        }

        /// <summary>
        /// 4-0黑块补偿3（SDE状态下logo处）
        /// </summary>
        public byte DarkBlockCompensationThree
        {
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 4, 0);
            }
        }

        /// <summary>
        /// 14-10残影清除，有效值为全1（0x1F）
        /// </summary>
        public byte FirstSweepElimination
        {
            set
            {
                // Word 3 shares this layout: bits 14–10 here, with bits 9–5 and 4–0 used by the
                // advanced low-ash fields 1 and 3.
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 14, 10, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 14, 10);
            }
        }

        /// <summary>
        /// 4-0点亮前取头DCLK数，有效值2-30
        /// </summary>
        public byte UnderEliminateGhost
        {
            set
            {
                // Word 4 holds this field in bits 4–0, with DislodgeBadPointsGrade in bits 7–5.
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 0);
            }
        }

        /// <summary>
        /// 灰度横条纹消除,0为两级，1为三级
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn
        {
            set
            {
                // Bit 14 of word 0 is set to 1 for true and 0 for false. The getter reports true
                // only when it reads back 1.
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 14, 14, value == true ? (ushort)1 : (ushort)0);
            }
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[0], 14, 14) == 1;
            }
        }

        /// <summary>
        /// 低灰顶亮强度
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            set
            {
                // A 4-bit field in bits 4–1 of word 1, which also holds the 3-bit field in bits
                // 13–11.
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 4, 1, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 4, 1);
            }
        }

        /// <summary>
        /// R14-10 低灰强显
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 9, 5, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 9, 5);
            }
        }

        /// <summary>
        /// R13-11 低灰强显
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 13, 11, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 13, 11);
            }
        }

        /// <summary>
        /// R4-0 低灰强显
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 4, 0);
            }
        }

        /// <summary>
        /// SDE状态下logo处的黑块恢复梯度，梯度越大梯度越陡，但恢复越慢
        /// </summary>
        public byte GradientCompensation
        {
            set
            {
                // Word 5 holds two fields: bits 2–1 here and bits 6–3 for GradientCompensation1.
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 2, 1, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 2, 1);
            }
        }

        /// <summary>
        /// SDE状态下的补偿2恢复梯度，梯度越大梯度越陡，但恢复越慢
        /// </summary>
        public byte GradientCompensation1
        {
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 6, 3, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 6, 3);
            }
        }

        /// <summary>
        /// 去颗粒粗细程度,数值越小越精细
        /// </summary>
        public byte DislodgeBadPointsGrade
        {
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 5, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 5);
            }
        }

        /// <summary>
        /// 电流增益调节，建议值是0x17
        /// </summary>
        public byte CurrentGain
        {
            set
            {
                // A 6-bit field in bits 5–0 of word 0, so readable values fit in 0 to 63.
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 5, 0);
            }
        }
    }
}
