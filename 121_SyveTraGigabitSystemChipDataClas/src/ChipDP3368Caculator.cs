/*
 * Turns scan-board timing settings and per-channel DP3368 extension settings into the counts a
 * scan board needs for each field: units per subfield, refreshes per field, GCLK units per scan,
 * GCLKs per scan, brightness efficiency, a transfer count and a gray depth. UpdateCalParameters
 * must run first, because it loads the field period, wait time and clock settings that the other
 * formulas read. The remaining getters pass results to each other through fields: GetRefNumPerVs
 * stores the refresh count that GetTotalGclkUnitNumPerScan divides by, and that method stores the
 * GCLK total that GetBrightEfficiency and GetM2TranCntNum read, so they must be called in that
 * order.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3368Caculator : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator
    {
       
        /// <summary>
        /// Blank units per scan, copied from the scan board and added to the per-scan GCLK count in
        /// the refresh, efficiency and transfer formulas.
        /// </summary>
        private int _blankUnitNum = 0;

        
        private int _dclkUnitCycle = 0;

        
        /// <summary>
        /// Set to 1000 / vsFreq, so vsFreq 60 gives about 16.667; every formula uses it minus
        /// _fieldWaitTime.
        /// </summary>
        private float _fieldPeriod = 0;

        
        /// <summary>
        /// Part of each field left out of the timing budget: 0.1 by default, or 0.3 when the scan
        /// board has blank-line clearing turned on.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        

        
        private int _gclkNumPerScan = 0;

       
        private int _gclkUnitCycle = 0;

       
        /// <summary>
        /// Seeded from the scan board, then replaced by GetRefNumPerVs; GetTotalGclkUnitNumPerScan
        /// divides by it, so it must be nonzero by then.
        /// </summary>
        private int _refNumPerVs = 0;

       
        private int _scanCount = 0;

       
        private int _shiftUnitNum = 0;

       
       
        /// <summary>
        /// Seeded by UpdateCalParameters and overwritten by GetTotalGclkUnitNumPerScan;
        /// GetBrightEfficiency and GetM2TranCntNum read it.
        /// </summary>
        private int _totalGclkNumPerScan;
        

        private readonly int _m1TranCntNum = 3;

        /// <summary>
        /// Fixed at 3 and used as 3 + 1 = 4 in the refresh and GCLK formulas; GetM2TranCntNum
        /// returns a computed count but never writes this field.
        /// </summary>
        private readonly int _m2TranCntNum = 3;


        /// <summary>
        /// Must run before any other calculation here, which would otherwise read zero periods and
        /// counts.
        /// </summary>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp,
            float vsFreq, int shiftUnitNum)
        {
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The scan type is taken as its integer value and serves as the scan count in every
            // formula.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 300.0f / 1000.0f; // 验收数据时，高刷开黑场测试时间为300us 
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        public int GetTotalUnitNumPerSubfield()
        {
            // Example: period 16.667 minus wait 0.1, times 125 × 1000, over DCLK 10 gives about
            // 207,083; subtracting 30 and 512 + 8 shift units leaves 206,533, and 16 × 16 scans
            // gives 256, so the quotient is about 806.77.
            float shift = 125 * (_fieldPeriod - _fieldWaitTime)* 1000 / _dclkUnitCycle - 30 - (_shiftUnitNum + 8);
            float base2 = 16 * _scanCount;

            float deno3 = shift / base2;
            // The cast drops the fraction toward zero, so 806.77 becomes 806.
            int result = (int)deno3;
            return result;
        }

        /// <summary>
        /// Divides the field budget by the cost of one refresh, using the largest shadow moment and
        /// shadow time across red, green and blue, and writes capped copies of the result into
        /// extendProp, which the caller later reads to set the maximum gamma.
        /// </summary>
        public int GetRefNumPerVs(ChipDP3368RGBVExtendProperty extendProp)
        {
            byte maxShadowMoment = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowMoment,
                                                    extendProp.GreenProperty.EliminateShadowMoment),
                                            extendProp.BlueProperty.EliminateShadowMoment);
            byte maxShadowTime = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowTime,
                                                   extendProp.GreenProperty.EliminateShadowTime),
                                            extendProp.BlueProperty.EliminateShadowTime);

            // Same scaled budget as the subfield formula, less 33 DCLK cycles and 3 × 4 = 12 for
            // the transfer count.
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime)* 1000 - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            int base2 = 2 * (maxShadowMoment + 1) + 2 * (maxShadowTime + 1) + 4 * extendProp.LineGraydepth;
            // GclkFrequencyCoefficient is integral, so this is integer division: 46 / 2 and 47 / 2
            // both give 23.
            float deno2 = ((base2) / (extendProp.GclkFrequencyCoefficient  + 1)
                                + _blankUnitNum) * _scanCount * _dclkUnitCycle;
            float deno3 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);

            // Example: a budget of 2,070,000 over a per-refresh cost of 40,000 gives 51.75, stored
            // as 51; a result of 80 would be written to the extension as 64.
            float result = deno1 / (deno2 + deno3);
            extendProp.AsynchronousMaxRefresh = (int)((result > 64) ? 64 : result);
            if (extendProp.HighGrayIndependentRefresh!=3)//按照效果灰度双异步方式时使用
            {
            // Skipped in mode 3, so DisplayRefreshRate then keeps whatever value the caller had
            // set.
            extendProp.DisplayRefreshRate = (byte)((result > 64) ? 64 : result);
            }
            _refNumPerVs = (int)result;
            // Only mode 0 caps the stored count at 64; in other modes a result of 80 stays 80
            // while AsynchronousMaxRefresh is still 64.
            if (extendProp.HighGrayIndependentRefresh == 0)
            {
                _refNumPerVs = (_refNumPerVs > 64) ? 64 : _refNumPerVs;
            }

            return _refNumPerVs;
        }

        /// <summary>
        /// Spreads the field budget over _refNumPerVs refreshes and _scanCount scans, converts it
        /// to DCLK units and subtracts the blank units; extendProp is not read.
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipDP3368RGBVExtendProperty extendProp)
        {
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime)* 1000 - 32 * _dclkUnitCycle - _dclkUnitCycle -
                          3 * (_m2TranCntNum + 1);

            float base3 = _dclkUnitCycle + (_m2TranCntNum + 1);

            float base2 = 2 * (_m2TranCntNum + 1);

            float result = ((deno1 / _refNumPerVs - base3) / _scanCount - base2) / _dclkUnitCycle - _blankUnitNum;

            _totalGclkNumPerScan = (int)result;

            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// Adds the shadow slots of the widest channel to four slots per gray level and divides by
        /// the coefficient plus one: moment 3, time 2, LineGraydepth 7 and coefficient 1 give (8 +
        /// 6 + 32) / 2 = 23. It reads no stored state.
        /// </summary>
        public int GetGclkNumPerScan(ChipDP3368RGBVExtendProperty extendProp)
        {
            byte maxShadowMoment = GetMaxValue(extendProp.RedProperty.EliminateShadowMoment,
                                               extendProp.GreenProperty.EliminateShadowMoment,
                                               extendProp.BlueProperty.EliminateShadowMoment);
            byte maxShadowTime = GetMaxValue(extendProp.RedProperty.EliminateShadowTime,
                                             extendProp.GreenProperty.EliminateShadowTime,
                                             extendProp.BlueProperty.EliminateShadowTime);

            _gclkNumPerScan = (2 * (maxShadowMoment + 1) + 2 * (maxShadowTime + 1) + 4 * (extendProp.LineGraydepth + 1))
                              / (extendProp.GclkFrequencyCoefficient + 1);

            return _gclkNumPerScan;
        }

        public float GetBrightEfficiency(ChipDP3368RGBVExtendProperty extendProp)
        {
            // Fraction of the field outside the wait time, times the fraction of each scan's GCLK
            // units spent on gray levels; the float casts keep both divisions fractional.
            float efficiency = Convert.ToSingle((_fieldPeriod - _fieldWaitTime) / _fieldPeriod * 
                (Convert.ToSingle(4 * extendProp.LineGraydepth) / 
                Convert.ToSingle(_totalGclkNumPerScan + _blankUnitNum) / (extendProp.GclkFrequencyCoefficient + 1)));
            return efficiency;
        }

        /// <summary>
        /// Picks the smallest bit count whose range holds maxGammaValue: 3000 gives 12 and 4096
        /// gives 13. Values below 2048, including negatives, give 11, and values above 65536 match
        /// no branch and keep the starting 12.
        /// </summary>
        public byte GetGrayDepth(int maxGammaValue)
        {
            byte grayDepth = 12;
            if (maxGammaValue < 2048)
            {
                grayDepth = 11;
            }
            else if (maxGammaValue >= 2048 && maxGammaValue < 4096)
            {
                grayDepth = 12;
            }
            else if (maxGammaValue >= 4096 && maxGammaValue < 8192)
            {
                grayDepth = 13;
            }
            else if (maxGammaValue >= 8192 && maxGammaValue < 16384)
            {
                grayDepth = 14;
            }
            else if (maxGammaValue >= 16384 && maxGammaValue < 32768)
            {
                grayDepth = 15;
            }
            else if (maxGammaValue >= 32768 && maxGammaValue <= 65536)
            {
                grayDepth = 16;
            }
            return grayDepth;
        }

        /// <summary>
        /// Solves the field budget for a transfer count from the stored GCLK total and refresh
        /// count, truncating the result.
        /// </summary>
        public int GetM2TranCntNum()
        {
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime)*1000 - 32 * _dclkUnitCycle - _dclkUnitCycle;
            float deno2 = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            float deno3 = _refNumPerVs * _dclkUnitCycle;
            float deno4 = (2 * _scanCount + 1) * _refNumPerVs + 3;

            float result = (deno1 - deno2 - deno3) / deno4 - 1;

            return (int)result;
        }

        /// <summary>
        /// Counts whole modules along the data direction by integer division and multiplies by the
        /// points per module: a cabinet 256 wide with modules 64 wide and 1024 points gives 4 ×
        /// 1024 = 4096. A zero module width or height throws DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int modCount;

            if (directionType == DataDirectionType.HorizontalFirst)
            {
                modCount = cabinetRealWidth / modWidth;
            }
            else // 纵向优先
            {
                modCount = cabinetRealHeight / modHeight;
            }

            return modCount * modTotalPointInTable;
        }

        /// <summary>
        /// Sets all three outputs to zero and reports false.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;

            return false;
        }

        /// <summary>
        /// Returns 0 for any input.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        /// <summary>
        /// 取出红绿蓝属性中的最大值
        /// </summary>
        public byte GetMaxValue(byte red, byte green, byte blue)
        {
            byte maxValue = Math.Max(red, Math.Max(green, blue));
            return maxValue;
        }

    }
}
