/*
 * Computes MBI5762A timing figures from the frame period, scan-board settings and the chip's
 * extended properties, keeping intermediate results in private fields that later methods read.
 * UpdateCalParameters must run first to load the period, clock cycle, scan count and blank units.
 * GetRefNumPerVs and GetVsDelay then set the reference count and delay that
 * GetTotalGclkUnitNumPerScan uses, and that result together with GetGclkNumPerScan feeds
 * GetBrightEfficiency and GetM2TranCntNum. Float results are cast to Int32, which truncates toward
 * zero, and two interface methods return fixed zero or false values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5762APerformanceParamCalc : ICommonCaculator
    {
        public ChipMBI5762APerformanceParamCalc()
        {

        }
        /// <summary>
        /// 计算SubField周期内含最小消隐区的UNIT数;扫面模式均相同
        /// 所需参数:FieldPeriod;FieldWaitTime;ScanCount;ShiftUnitNumPerSubField
        /// </summary>
        public Int32 GetTotalUnitNumPerSubfield()
        {
            // Field time left after the wait, in milliseconds, is scaled by 125000; at 60 Hz with
            // a 0.1 ms wait this is (16.667 - 0.1) × 125000 ≈ 2,070,833.
            Single fieldPeriodIncludeWait = (Single)((Single)125.0 * (_fieldPeriod - _fieldWaitTime) * 1000);
            // Shift overhead for one subfield is 37 plus the shift units, in DCLK cycles, plus
            // four transfers of _m1TranCntNum + 1, which is 16 with the fixed value 3.
            Single shiftNumPerSubFieldIncludeIcWaitTime = (Single)(29 + (_shiftUnitNumPerSubField + 8)) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            Single Gclk1TranCntNum_Gclk2 = _dclkUnitCycle + (_m1TranCntNum + 1);
            // The remaining time is split across the scan lines and then across 16 before
            // converting to DCLK units, so a field too short for the overhead yields a negative
            // count.
            Single fTemp = ((fieldPeriodIncludeWait - shiftNumPerSubFieldIncludeIcWaitTime) / _scanCount - Gclk1TranCntNum_Gclk2) / 16 - (_m1TranCntNum + 1);
            Int32 value = (Int32)(fTemp / _dclkUnitCycle);
            return value;
        }

        /// <summary>
        /// 计算场周期内参考点个数
        /// </summary>
        public Int32 GetRefNumPerVs(ChipMBI5762ARGBVExtendPropertyDao extendProp)
        {
            // With N-times refresh the base count is multiplied by the repeat number plus one:
            // SubField 4, optimization 0 and NTimesRefreshNumber 1 give (64 + 0) × 2 = 128.
            if (extendProp.NTimesRefreshFun)
            {
                _refNumPerVs = (16 * extendProp.SubField + extendProp.AdvanceLowGrayscaleUniformityOptimization) * (extendProp.NTimesRefreshNumber + 1);
            }
            else
            {
                _refNumPerVs = 16 * extendProp.SubField + extendProp.AdvanceLowGrayscaleUniformityOptimization;
            }
            return _refNumPerVs;

        }
        /// <summary>
        ///计算每扫描的GCLK UNIT总数
        ///所需参数:FieldPeriod;FieldWaitTime;VSDelay;DclkUnitCycle;ScanCount;RefNumPerVs
        /// </summary>
        public Int32 GetTotalGclkUnitNumPerScan()
        {
            Single RefNumPerVsIncludeWaitTime = (Single)125.0 * (_fieldPeriod - _fieldWaitTime) * 1000;
            // Uses _vsDelay, so GetVsDelay must already have run for the current properties.
            Single shiftNumPerSubFieldIncludeIcWaitTime = (Single)(15 + _vsDelay) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);
            Single Gclk_TranCntNum_Gclk2 = _dclkUnitCycle + _m2TranCntNum + 1;
            Single t3 = 2 * (_m2TranCntNum + 1);

            // Divides by _refNumPerVs and _scanCount, which must be nonzero for a finite result,
            // so GetRefNumPerVs and UpdateCalParameters come first.
            Single fTemp = ((RefNumPerVsIncludeWaitTime- shiftNumPerSubFieldIncludeIcWaitTime)/_refNumPerVs - Gclk_TranCntNum_Gclk2)/ _scanCount - t3;
            // Blank units per scan are excluded, and the result is cached for GetBrightEfficiency
            // and GetM2TranCntNum.
            float f2 = (fTemp / _dclkUnitCycle) - _blankUnitNum;
            Int32 value = (Int32)f2;
            _totalGclkUnitNumPerScan = value;
            return value;
        }
        /// <summary>
        /// 计算亮度效率
        /// </summary>
        public Single GetBrightEfficiency()
        {
            // Ratio of lit GCLKs to all GCLK units per scan, scaled by the share of the field
            // outside a 0.1 ms wait; needs _gclkNumPerScan and _totalGclkUnitNumPerScan already
            // set.
            Single value = Convert.ToSingle((_fieldPeriod - 0.1f) / _fieldPeriod * (Convert.ToSingle(_gclkNumPerScan) / (_totalGclkUnitNumPerScan + _blankUnitNum)));
            return value;

        }
        /// <summary>
        ///计算TranCntNum
        ///所需参数:FieldPeriod,VSDelay,DclkUnitCycle,ScanCount,RefNumPerVs
        /// </summary>
        public Int32 GetM2TranCntNum()
        {
            Single fieldPeriodInlcudeWaitTime = (Single)125.0 * (_fieldPeriod - 0.1f) * 1000;
            Single vsDelaicludeInvalidRead = (Single)(15 + _vsDelay) * _dclkUnitCycle;
            Single term3 = (Single)(_totalGclkUnitNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            Single term4 = _refNumPerVs * _dclkUnitCycle;
            Single tern5 = (Single)((2 * _scanCount + 1) * _refNumPerVs) + 3;

            // Time left after the delay and all GCLK periods is divided by the transfer count, (2
            // × scans + 1) × references + 3, and one is subtracted.
            Single word9_wordnum = (fieldPeriodInlcudeWaitTime - vsDelaicludeInvalidRead - term3 - term4) / tern5 - 1;
            Int32 value = (Int32)word9_wordnum;
            return value;
        }

        /// <summary>
        /// 计算VSDelay
        /// </summary>
        public Int32 GetVsDelay(ChipMBI5762ARGBVExtendPropertyDao extendProp)
        {
            // Integer arithmetic runs left to right, so the division truncates before doubling:
            // wait 10, DIV 1 and M 3 give 10 / 3 = 3, then 6.
            _vsDelay = extendProp.PerFrameOriginWaitTime * extendProp.DIV / extendProp.GetCoefficientMValue * 2;
            return _vsDelay;
        }
        /// <summary>
        /// 计算每扫面GCLK次数
        /// </summary>
        public Int32 GetGclkUnitNumPerScan(ChipMBI5762ARGBVExtendPropertyDao extendProp)
        {
            // Subfield GCLKs are 2^(GrayDepth − 4) split over the subfields and truncated: depth
            // 14 with 4 subfields gives 1024 / 4 = 256.
            int gclkNumPerSubfield = (int)(Math.Pow(2, (extendProp.GrayDepth - 4)) / extendProp.SubField);

            // Adds blanking, high-gray miss and transition times, scales by DIV × 2 / M and rounds
            // up; with no added time, DIV 1 and M 2 this stays 256.
            double gclkNumPerScan = (double)((extendProp.BlankingTime
                 + extendProp.HighGrayMissTimeOne + extendProp.GradientTransitionOptimizationTime
                 + gclkNumPerSubfield) * extendProp.DIV * 2)
                 / extendProp.GetCoefficientMValue;
            return (Int32)Math.Ceiling(gclkNumPerScan);
        }

        public Int32 GetGclkNumPerScan(ChipMBI5762ARGBVExtendPropertyDao extendProp)
        {
            int gclkNumPerSubfield = (int)(Math.Pow(2, (extendProp.GrayDepth - 4)) / extendProp.SubField);

            // Same count without the added times, truncated by integer division and cached for the
            // brightness and gray-depth calculations.
            int value = gclkNumPerSubfield * extendProp.DIV * 2 / extendProp.GetCoefficientMValue;
            _gclkNumPerScan = value;
            return _gclkNumPerScan;
        }
        /// <summary>
        /// 根据参考点个数获取GCLK信息
        /// </summary>
        public Boolean GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out Int32 gclkNumPerScan, out Int32 validGclkNumPerScan, out Int32 brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
    
        public Byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, Int32 gclkNumPerRef)
        {
            return 0;
        }

        /// <summary>
        /// 根据每扫描GCLK数计算灰度位数,并更新最大Gamma值
        /// </summary>
        public Byte GetGrayDepth(ChipMBI5762ARGBVExtendPropertyDao extendProp, ScanBoardProperty scnaBdProp)
        {
            // Recomputes and caches the GCLK count per scan before deriving the gamma range.
            _gclkNumPerScan = GetGclkNumPerScan(extendProp);
            int gammaCount = _gclkNumPerScan * extendProp.SubField;
            // A count above 65535 is clamped to 65535, otherwise one less is kept: 256 × 64 =
            // 16384 gives 16383.
            scnaBdProp.MaxGammaValue = gammaCount > 65535 ? 65535 : gammaCount - 1;

            // Picks 13 to 16 bits from the maximum gamma; 16383 passes the 8192 step and gets 14.
            Byte grayDepth = 13;
            int maxGamma = scnaBdProp.MaxGammaValue;
            if (maxGamma >= 32768)
                grayDepth = 16;
            else if (maxGamma >= 16384)
                grayDepth = 15;
            else if (maxGamma >= 8192)
                grayDepth = 14;

            // Below 16 bits one more bit is added and the maximum gamma doubled, clamped to 65535:
            // 14 becomes 15 and 16383 becomes 32766.
            if (grayDepth != 16)
            {
                grayDepth++;
                int doubledGamma = scnaBdProp.MaxGammaValue * 2;
                scnaBdProp.MaxGammaValue = doubledGamma > 65535 ? 65535 : doubledGamma;
            }
            return grayDepth;
        }
        #region old methd
        /// <summary>
        /// 更新计算类所需参数
        /// </summary>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, Single vsFreq, Int32 shiftUnitNum)
        {
            // Field period in milliseconds; 60 Hz gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkUnitNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The scan type's enum value serves as the scan line count.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNumPerSubField = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            // With clear blank lines on, 0.3 ms per field is reserved instead of 0.1 ms.
            if (scanBdProp.IsOpenClearBlankLine)
                _fieldWaitTime = 0.3f;
            else
                _fieldWaitTime = 0.1f;
        }

        int _blankUnitNum = 0;
        Int32 _dclkUnitCycle = 0;
        Single _fieldPeriod = 0;
        Single _fieldWaitTime = 0.1f;
        Int32 _gclkNumPerScan = 0;
        Int32 _refNumPerVs = 0;
        Int32 _scanCount = 0;
        Int32 _shiftUnitNumPerSubField = 0;

        int _totalGclkUnitNumPerScan;
        /// <summary>
        /// Both transfer counts stay at 3 in these formulas; the value returned by GetM2TranCntNum
        /// is not stored here.
        /// </summary>
        readonly int _m1TranCntNum = 3;
        readonly int _m2TranCntNum = 3;
        int _vsDelay = 0;
        #endregion
    }
}
