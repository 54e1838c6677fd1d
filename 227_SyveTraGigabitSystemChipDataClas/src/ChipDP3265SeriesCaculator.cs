/*
 * Works out the timing figures for one scan board of this chip series from its clock, scan and
 * field settings. These are units per subfield, refreshes per field, GCLK units per scan,
 * brightness efficiency, gray depth and an M2 transfer count. UpdateCalParameters copies the
 * inputs into private fields, and each Get method reads them. GetRefNumPerVs and
 * GetTotalGclkUnitNumPerScan also store their results for later calls. Callers must therefore go
 * in order: update, units per subfield, refresh count, GCLK count, then brightness and M2.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3265SeriesCaculator : ICommonCaculator
    {
        private int _blankUnitNum = 0;
        private int _dclkUnitCycle = 0;
        /// <summary>
        /// Period of one field, 1000 / vsFreq, so 60 gives about 16.667; every formula first
        /// subtracts _fieldWaitTime from it.
        /// </summary>
        private float _fieldPeriod = 0.0f;
        /// <summary>
        /// Time held back from each field: 0.3 when the board clears blank lines, otherwise 0.1,
        /// chosen in UpdateCalParameters.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _gclkNumPerScan = 0;
        private int _gclkUnitCycle = 0;
        private int _refNumPerVs = 0;
        private int _scanCount = 0;
        private int _shiftUnitNum = 0;
        /// <summary>
        /// Loaded from the board by UpdateCalParameters, then replaced by
        /// GetTotalGclkUnitNumPerScan; mode-1 refresh, brightness and M2 read whichever value is
        /// current.
        /// </summary>
        private int _totalGclkNumPerScan;
        private readonly int _m1TranCntNum = 3;
        /// <summary>
        /// Fixed at 3 and used as the M2 count inside the refresh and GCLK formulas;
        /// GetM2TranCntNum computes its own value and leaves this one as it is.
        /// </summary>
        private readonly int _m2TranCntNum = 3;


        #region ICommonCaculator 成员

        /// <summary>
        /// Must run before any Get method, because they read only the fields set here; a vsFreq of
        /// zero makes _fieldPeriod infinite in float arithmetic.
        /// </summary>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The integer value of the ScanType enum is used directly as the scan count in every
            // formula.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.3f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// Example: vsFreq 60, wait 0.1, _dclkUnitCycle 8, _shiftUnitNum 256 and _scanCount 16 give
        /// 125 × 16566.7 / 8 = 258854. Subtracting 30 and 264 leaves 258560, and dividing by 256
        /// gives 1010 after truncation.
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            float temGclkPeriod = (125.0f * ((((_fieldPeriod) - (_fieldWaitTime)) * 1000.0f) / (_dclkUnitCycle)) - 30 - (_shiftUnitNum + 8));

            float t16 = 16 * _scanCount;

            float totalUnitNum = temGclkPeriod / t16;

            return (int)totalUnitNum;
        }

        /// <summary>
        /// Cycles in the field (tem1) are divided by the cycles one refresh needs over all scans
        /// (tem2 plus tem3). The largest shadow settings among red, green and blue set the cost, so
        /// the worst channel limits the rate. The method also sets AsynchronousMaxRefresh and,
        /// except in mode 3, DisplayRefreshRate, each capped at 256.
        /// </summary>
        public int GetRefNumPerVs(ChipDP3265SeriesRGBVExtendProperty extendProp)
        {
            byte maxEliminateShowmoment =  Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowMoment, extendProp.GreenProperty.EliminateShadowMoment), extendProp.BlueProperty.EliminateShadowMoment);


            byte maxEliminateShowtime = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowTime, extendProp.GreenProperty.EliminateShadowTime), extendProp.BlueProperty.EliminateShadowTime);
     
            float tem1 = (125.0f * ((_fieldPeriod) - (_fieldWaitTime)) * 1000.0f - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));

            float tem2 = ((((2 * (maxEliminateShowmoment + 1) + 2 * (maxEliminateShowtime + 1) + 4 * (extendProp.LineGraydepth + 1)) / (extendProp.GclkFrequencyCoefficient + 1)) + _blankUnitNum) * _scanCount * _dclkUnitCycle);

            float tem3 = ((_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1));

            float tem4 = tem1 / (tem2 + tem3);

            extendProp.AsynchronousMaxRefresh =(int)( tem4 > 256 ? 256 : tem4);


            if (extendProp.HighGrayIndependentRefresh !=3)
            {
               extendProp.DisplayRefreshRate = (UInt16)(tem4 > 256 ? 256 : tem4);
            }
           
            //该刷新公式不适用于打开高低灰独立刷新时,刷新率小于低灰刷新率的情况,（在打开高低灰独立刷新时）需要再单独计算
            _refNumPerVs = (int)(tem4);
            // Mode 0 caps the stored count at 256; modes other than 0 and 1 keep the uncapped
            // quotient.
            if (extendProp.HighGrayIndependentRefresh ==0)
            {
                _refNumPerVs = _refNumPerVs > 256 ? 256 : _refNumPerVs;
            }
       

            // Mode 1 uses LowGrayHighRefresh times the number of whole refresh blocks that fit in
            // the field. It reads _totalGclkNumPerScan, which is why the capability calls this
            // method again after the GCLK count.
            if (extendProp.HighGrayIndependentRefresh ==1)
            {
                _refNumPerVs = extendProp.LowGrayHighRefresh;

                int showPeriod = (int)(_fieldPeriod/((_totalGclkNumPerScan * _scanCount * _refNumPerVs * _dclkUnitCycle * 8) / 1000000.0f));
                _refNumPerVs *= showPeriod;
            }    

            return _refNumPerVs;
        }

        /// <summary>
        /// Any nonzero mode returns only the per-scan gray-depth cost. Mode 0 inverts the refresh
        /// formula using the stored _refNumPerVs, so it must come after GetRefNumPerVs.
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipDP3265SeriesRGBVExtendProperty extendProp)
        {
            if (extendProp.HighGrayIndependentRefresh != 0)
            {
                byte maxEliminateShowmoment = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowMoment, extendProp.GreenProperty.EliminateShadowMoment), extendProp.BlueProperty.EliminateShadowMoment);


                byte maxEliminateShowtime = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowTime, extendProp.GreenProperty.EliminateShadowTime), extendProp.BlueProperty.EliminateShadowTime);


                float tem2 = ((2 * (maxEliminateShowmoment + 1) + 2 * (maxEliminateShowtime + 1) + 4 * (extendProp.LineGraydepth + 1)) / (extendProp.GclkFrequencyCoefficient + 1));

                _totalGclkNumPerScan = (int)(tem2);
            }
            else
            {
                float tem1 = (125.0f * ((_fieldPeriod) - (_fieldWaitTime)) * 1000.0f - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));

                float tem3 = ((_dclkUnitCycle) + (_m2TranCntNum + 1));

                float tem4 = ((2 * (_m2TranCntNum + 1)));

                float tem5 = ((((tem1 / _refNumPerVs) - tem3) / _scanCount) - tem4) / _dclkUnitCycle - _blankUnitNum;

                _totalGclkNumPerScan = (int)(tem5);
            }

            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// Example: field 16.667, wait 0.1, depth 15, total 120, blank 8 and coefficient 0 give
        /// 0.994 × 64 / 128 ≈ 0.497. It needs the current GCLK count.
        /// </summary>
        public float GetBrightEfficiency(ChipDP3265SeriesRGBVExtendProperty extendProp)
        { 
            float brightEfficiency = Convert.ToSingle((_fieldPeriod - _fieldWaitTime) / _fieldPeriod * (Convert.ToSingle((4 * (extendProp.LineGraydepth + 1))) / Convert.ToSingle(_totalGclkNumPerScan + _blankUnitNum) / (extendProp.GclkFrequencyCoefficient + 1)));

            return brightEfficiency;
             
        }

        /// <summary>
        /// Returns the smallest depth that holds the value: below 2048 gives 11, and each doubling
        /// adds one, up to 16 for 32768–65536. Values above 65536 keep the starting 12.
        /// </summary>
        public byte GetGrayDepth(int maxGammaValue)
        {
            byte grayScale = 12;
            if (maxGammaValue < 2048)
            {
                grayScale = 11;
            }
            else if (maxGammaValue >= 2048 && maxGammaValue < 4096)
            {
                grayScale = 12;
            }
            else if (maxGammaValue >= 4096 && maxGammaValue < 8192)
            {
                grayScale = 13;
            }
            else if (maxGammaValue >= 8192 && maxGammaValue < 16384)
            {
                grayScale = 14;
            }
            else if (maxGammaValue >= 16384 && maxGammaValue < 32768)
            {
                grayScale = 15;
            }
            else if (maxGammaValue >= 32768 && maxGammaValue <= 65536)
            {
                grayScale = 16;
            }
            return grayScale;
        }

        /// <summary>
        /// Solves the refresh formula for the M2 count, using the current GCLK units and refresh
        /// count.
        /// </summary>
        public int GetM2TranCntNum()
        {
            float tem1 = 125.0f * ((_fieldPeriod) - (_fieldWaitTime)) * 1000.0f - 32 * _dclkUnitCycle - _dclkUnitCycle;

            float tem2 = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;

            float tem3 = _refNumPerVs * _dclkUnitCycle;

            float tem4 = (2 * _scanCount + 1) * _refNumPerVs + 3;

            float m2Value = ((tem1 - tem2 - tem3) / tem4) - 1.0f;
             
            return (int)(m2Value);
        }

        /// <summary>
        /// Whole modules along the data direction times points per module. Example: horizontal,
        /// width 250, module width 64 and 1024 points give 3 × 1024 = 3072; the partial module is
        /// dropped.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftModNum;
            if (directionType == DataDirectionType.Horizontal)
            {
                shiftModNum = (cabinetRealWidth / modWidth);
            }
            else
            {
                shiftModNum = (cabinetRealHeight / modHeight);
            }
            return shiftModNum * modTotalPointInTable;
        }
        /// <summary>
        /// Sets all outputs to zero and returns false for this chip.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(SyveTra.GigabitSystem.Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
        #endregion
    }
}
