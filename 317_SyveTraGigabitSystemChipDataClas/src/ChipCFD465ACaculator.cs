/*
 * Computes CFD465A timing figures for one display field from scan-board settings and a vertical
 * sync frequency. A budget of 125 × (field period − wait time) × 1000 is split into units per
 * subfield, refresh cycles per field and GCLK units per scan line. UpdateCalParameters must run
 * first. The later methods read fields set by earlier ones, so the working order is
 * GetGclkNumPerScan, GetRefNumPerVs, GetTotalGclkUnitNumPerScan, then GetM2TranCntNum and
 * GetBrightEfficiency. GetGrayScale maps a subfield count and a refresh count to a gray-depth
 * byte.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD465ACaculator : ICommonCaculator
    {
        /// <summary>
        /// Starts at 60 and is set by UpdateCalParameters; the single-scan branch of
        /// GetTotalGclkUnitNumPerScan divides by it.
        /// </summary>
        private float _vsFreq = 60f;

        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private float _fieldWaitTime = 0.1f;

        private int _gclkNumPerScan;
        private int _gclkUnitCycle;
        private readonly int _m2TranCntNum = 3;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _totalUnitNumPerSubField;
        private int _m1TranCntNum;

        
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq,int shiftUnitNum)
        {
            // The field period is in milliseconds; 60 Hz gives 1000 / 60 ≈ 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            // The ScanType enum's numeric value is used as the number of scan lines, and the field
            // budget is divided by it.
            _scanCount = (int) scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _m1TranCntNum = _dclkUnitCycle;
            
            // Clear-blank-line mode takes 0.3 ms off the field instead of 0.1 ms, which shrinks
            // every budget computed below.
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
        /// Takes the shift, fixed and transfer overheads off the field budget, splits it per scan
        /// line, then by 16, then by the DCLK cycle. Example: 60 Hz, wait 0.1, DCLK cycle 4 (so
        /// _m1TranCntNum is 4), shift 16 and 16 scans. The numerator is 2,070,833 − 916 − 4 − 60 =
        /// 2,069,853 and de is 9. Then (2,069,853 / 16 − 9) / 16 − 5 = 8079.8.
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            var nu =
                Convert.ToSingle(125f*(_fieldPeriod - _fieldWaitTime)*1000f -
                                 (5*(_shiftUnitNum + 8 + 20) + 9)*_dclkUnitCycle - _dclkUnitCycle - 12*(_m1TranCntNum + 1));

            var de = (float)_dclkUnitCycle + (_m1TranCntNum + 1);

            // The int cast comes before the division by _dclkUnitCycle, so that step is integer
            // division: 8079 / 4 gives 2019.
            _totalUnitNumPerSubField = (int)((nu / _scanCount - de) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle;

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField  -= 160;
            }
            return _totalUnitNumPerSubField;
        }

        /// <summary>
        /// Refresh cycles per field are the budget less DCLK and blanking overhead, divided by the
        /// length of one cycle. One cycle is a line time (GCLKs per scan plus blank units − 4 +
        /// line-blanking start, times the GCLK cycle, plus 8) for each scan line, plus one GCLK
        /// cycle plus 4. It reads _gclkNumPerScan, so GetGclkNumPerScan must run first.
        /// </summary>
        public int GetRefNumPerVs(ChipCFD465ARGBVExtendProperty extendProp)
        {
            var LineBlankingBeginTime = extendProp.LineBlankingBeginTime;
            var nu =
                Convert.ToSingle(125f*(_fieldPeriod - _fieldWaitTime)*1000f - 9*_dclkUnitCycle -
                                 (_blankUnitNum - 4 + LineBlankingBeginTime)*_gclkUnitCycle - _gclkUnitCycle -
                                 3*(_m2TranCntNum + 1));
            var de = (_gclkNumPerScan + (_blankUnitNum - 4 + LineBlankingBeginTime))*_gclkUnitCycle + 2*(_m2TranCntNum + 1);
            var de2 = _gclkUnitCycle + (_m2TranCntNum + 1);
            // Example: DCLK 4, GCLK cycle 2, 20 blank units, line-blanking start 0, 68 GCLKs per
            // scan and 16 scans. This gives 2,070,751 / (176 × 16 + 6) = 733.8, truncated to 733.
            _refNumPerVs = (int)(nu / (de * _scanCount + de2));
            // When the overhead exceeds the budget the quotient is negative and is clamped to 0.
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            return _refNumPerVs;
        }

        /// <summary>
        /// Spreads the field budget back over the refresh cycles from GetRefNumPerVs to get GCLK
        /// units per scan line, not counting blank units.
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipCFD465ARGBVExtendProperty extendProp)
        {
            var LineBlankingBeginTime = extendProp.LineBlankingBeginTime;
            if (_scanCount == 1)
            {
                _totalGclkNumPerScan = _gclkNumPerScan;
                _gclkNumPerScan = Convert.ToInt32(125/_gclkUnitCycle*1000000/_vsFreq);
            }
            else
            {
                var nu =
                    Convert.ToSingle(125f*(_fieldPeriod - _fieldWaitTime)*1000f - 9*_dclkUnitCycle -
                                     (_blankUnitNum - 4 + LineBlankingBeginTime)*_gclkUnitCycle - _gclkUnitCycle -
                                     3*(_m2TranCntNum + 1));
                // Continuing the 733-cycle example: (2,070,751 / 733 − 6) / 16 − 8 = 168.2, then /
                // 2 = 84.1. Less 16 blank units, the int cast gives 68, so the line time fills the
                // field.
                float de2 =  _gclkUnitCycle + _m2TranCntNum + 1;
                // Divides by _refNumPerVs; if it is 0, no cycle fits in the field, so the total
                // is 0.
                _totalGclkNumPerScan = _refNumPerVs == 0 ? 0 : (int)(((nu / _refNumPerVs - de2) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - (_blankUnitNum - 4 + LineBlankingBeginTime));
            }
            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// GCLKs per scan line are 2^F + 4 + M. Example: 16 subfields with neither flag set give
        /// 2^6 + 4 + 0 = 68. In double-line mode with LowAshImport 2 and LowAshPaySetting 3 they
        /// give 2^4 + 4 + 4 = 24.
        /// </summary>
        public int GetGclkNumPerScan(ChipCFD465ARGBVExtendProperty chips)
        {
            _gclkNumPerScan = (int) (Math.Pow(2, GetF(chips.SubField, chips.EnGCLKMutiRate, chips.GclkDoubleLine)) + 4 + GetM(chips.LowAshImport, chips.LowAshPaySetting,chips.GclkDoubleLine));
            return _gclkNumPerScan;
        }

        /// <summary>
        /// Looks up the exponent for a subfield count, the GCLK multiplier flag and the double-line
        /// flag. The multiplier lowers it by one and double-line by two, so 4 subfields give 8, 7
        /// or 6. No row has both flags set. For that case or an unlisted count, FirstOrDefault
        /// yields null and reading Item4 throws NullReferenceException.
        /// </summary>
        private byte GetF(int reg1, bool reg2, bool reg3)
        {
            return new List<Tuple<int, bool, bool, byte>>
            {
                new Tuple<int, bool, bool, byte>(4, false, false, 8),  // 4场
                new Tuple<int, bool, bool, byte>(8, false, false, 7),  // 8场
                new Tuple<int, bool, bool, byte>(16, false, false, 6),  // 16场
                new Tuple<int, bool, bool, byte>(32, false, false, 5),  // 32场

                new Tuple<int, bool, bool, byte>(4, true, false, 7),  // 4场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(8, true, false, 6),  // 8场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(16, true, false, 5),  // 16场，启用GCLK倍频
                new Tuple<int, bool, bool, byte>(32, true, false, 4),  // 32场，启用GCLK倍频

                new Tuple<int, bool, bool, byte>(4, false, true, 6),  // 4场，启用双行发送
                new Tuple<int, bool, bool, byte>(8, false, true, 5),  // 8场，启用双行发送
                new Tuple<int, bool, bool, byte>(16, false, true, 4),  // 16场，启用双行发送
                new Tuple<int, bool, bool, byte>(32, false, true, 3)   // 32场，启用双行发送
            }.FirstOrDefault(x => x.Item1 == reg1 && x.Item2 == reg2 && x.Item3 == reg3).Item4;
        }

        /// <summary>
        /// Returns 0 unless double-line mode is on. Every row is visited, so the last matching row
        /// sets rt, and a pair that is not listed leaves 0.
        /// </summary>
        private int GetM(int item1, int item2, bool item3)
        {
            var rt = 0;
            if (item3)
            {
                List<Tuple<int, int, Action>> valueTypes = null;
                (valueTypes = new List<Tuple<int, int, Action>>
                {
                    new Tuple<int, int, Action>(1, 1, () => rt = 1),
                    new Tuple<int, int, Action>(1, 2, () => rt = 2),
                    new Tuple<int, int, Action>(1, 7, () => rt = 3),

                    new Tuple<int, int, Action>(2, 1, () => rt = 2),
                    new Tuple<int, int, Action>(2, 2, () => rt = 3),
                    new Tuple<int, int, Action>(2, 3, () => rt = 4),
                    new Tuple<int, int, Action>(2, 4, () => rt = 5),
                    new Tuple<int, int, Action>(2, 7, () => rt = 6),

                    new Tuple<int, int, Action>(3, 1, () => rt = 4),
                    new Tuple<int, int, Action>(3, 1, () => rt = 4),
                    new Tuple<int, int, Action>(3, 2, () => rt = 5),
                    new Tuple<int, int, Action>(3, 3, () => rt = 6),
                    new Tuple<int, int, Action>(3, 4, () => rt = 7),
                    new Tuple<int, int, Action>(3, 5, () => rt = 8),
                    new Tuple<int, int, Action>(3, 5, () => rt = 8),
                    new Tuple<int, int, Action>(3, 6, () => rt = 10),
                    new Tuple<int, int, Action>(3, 7, () => rt = 12)
                }).ForEach(item =>
                {
                    if (item1 == item.Item1 && item2 == item.Item2)
                    {
                        item.Item3();
                    }
                });
            }
            return rt;
        }

        /// <summary>
        /// 灯管亮度效率=（发送周期-圈空时间）/发送周期*点效率
        /// </summary>
        /// <returns>亮度效率</returns>
        public float GetBrightEfficiency(ChipCFD465ARGBVExtendProperty chips)
        {
            var LineBlankingBeginTime = chips.LineBlankingBeginTime;
            // valA is the share of the field outside 0.1 ms; at 60 Hz that is 16.567 / 16.667 ≈
            // 0.994.
            var valA = Convert.ToSingle((_fieldPeriod - 0.1) / _fieldPeriod);
            // valB is lit GCLKs (2^F) over the whole line time in GCLKs, read from
            // GetTotalGclkUnitNumPerScan's result. With F = 6, 68 per scan and 16 blank units it
            // is 64 / 84 ≈ 0.762, about 0.757 overall.
            var valB = Convert.ToSingle(Math.Pow(2, GetF(chips.SubField, chips.EnGCLKMutiRate, chips.GclkDoubleLine)) / (_totalGclkNumPerScan + (_blankUnitNum - 4 + LineBlankingBeginTime)));
            return valA*valB;
        }

        /// <summary>
        /// 重计算MUX2发送驱动IC个数
        /// </summary>
        public int GetM2TranCntNum(ChipCFD465ARGBVExtendProperty chips)
        {
            var LineBlankingBeginTime = chips.LineBlankingBeginTime;
            var val1 = 125f*(_fieldPeriod - _fieldWaitTime)*1000f - 9*_dclkUnitCycle -
                       (_blankUnitNum - 4 + LineBlankingBeginTime)*_gclkUnitCycle - _gclkUnitCycle;
            var val2 = (_totalGclkNumPerScan + (_blankUnitNum - 4 + LineBlankingBeginTime))*
                       _gclkUnitCycle*_scanCount*_refNumPerVs;
            var val3 = _refNumPerVs*_gclkUnitCycle;
            var val4 = (2*_scanCount + 1)*_refNumPerVs + 3;
            // Takes all cycles' line times (val2) and GCLK cycles (val3) out of the budget and
            // divides the rest by (2 × scans + 1) × cycles + 3, less 1. With the earlier numbers,
            // (2,070,763 − 1,970,304 − 1466) / 24,192 − 1 ≈ 3.09 gives 3, the same as the fixed
            // _m2TranCntNum.
            return (int) ((val1 - val2 - val3)/val4 - 1);
        }

        /// <summary>
        /// Returns counts chosen by the SubFields setting and always returns true. In every branch
        /// the GCLK count is the bright count plus 17 (512 + 17 = 529). The default uses the merged
        /// four-subfield values.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            var isMergeDoubleLine = true;
            switch (scanBdProp.SubFields)
            {
                case (byte) CFDSubFiledType.Subfiled_1:
                    if (isMergeDoubleLine)
                    {
                        gclkNumPerScan = 529;
                        brightGclkNumPerScan =512;
                        validGclkNumPerScan = 1024;
                    }
                    else
                    {
                        gclkNumPerScan = 1041;
                        brightGclkNumPerScan =1024;
                        validGclkNumPerScan = 1024;
                    }
                    break;
                case (byte) CFDSubFiledType.Subfiled_2:
                    if (isMergeDoubleLine)
                    {
                        gclkNumPerScan = 273;
                        brightGclkNumPerScan =256;
                        validGclkNumPerScan = 512;
                    }
                    else
                    {
                        gclkNumPerScan = 529;
                        brightGclkNumPerScan =512;
                        validGclkNumPerScan = 512;
                    }
                    break;
                case (byte) CFDSubFiledType.Subfiled_4:
                    if (isMergeDoubleLine)
                    {
                        gclkNumPerScan = 145;
                        brightGclkNumPerScan =128;
                        validGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 273;
                        brightGclkNumPerScan =256;
                        validGclkNumPerScan = 256;
                    }
                    break;
                case (byte) CFDSubFiledType.Subfiled8:
                    if (isMergeDoubleLine)
                    {
                        gclkNumPerScan = 81;
                        brightGclkNumPerScan = 64;
                        validGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 145;
                        brightGclkNumPerScan = 128;
                        validGclkNumPerScan = 128;
                    }
                    break;
                default:
                    gclkNumPerScan = 145;
                    brightGclkNumPerScan = 128;
                    validGclkNumPerScan = 256;
                    break;
            }
            return true;
        }
        

        
        /// <summary>
        /// 根据 场数 和 周期计件数 得到灰度
        /// </summary>
        /// <param name="subfield">场数</param>
        /// <param name="refNumPerVs">周期数</param>
        /// <returns></returns>
        public byte GetGrayScale(int subfield, int refNumPerVs)
        {
            int gclkNumPerRef = 0;
            // GCLKs per refresh are 256, 128, 64 or 32 per refresh cycle for 4, 8, 16 or 32
            // subfields. Any other value leaves 0, which maps to 11 bits. Example: 8 subfields and
            // 40 cycles give 5120, which is 13 bits.
            switch (subfield)
            {
                case (byte) CFDSubFiledType.Subfiled_4:
                    gclkNumPerRef = 256*refNumPerVs;
                    break;
                case (byte) CFDSubFiledType.Subfiled8:
                    gclkNumPerRef = 128*refNumPerVs;
                    break;
                case (byte)CFDSubFiledType.Subfiled_16:
                    gclkNumPerRef = 64 * refNumPerVs;
                    break;
                case (byte)CFDSubFiledType.Subfiled_32:
                    gclkNumPerRef = 32 * refNumPerVs;
                    break;
            }
            return GetGrayScaleByGclkNumPerRef(null, gclkNumPerRef);
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Above 8192 gives 14 bits, 4097–8192 gives 13, 2049–4096 gives 12, and anything
            // lower, including 0, gives 11.
            byte grayScale = (byte)(CFDGRAYSCALE.Gray13_Bits);
            if (gclkNumPerRef > 16384)
            {
                grayScale = (byte) (CFDGRAYSCALE.Gray14_Bits);
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScale = (byte)(CFDGRAYSCALE.Gray14_Bits);
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScale = (byte)(CFDGRAYSCALE.Gray13_Bits);
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScale = (byte)(CFDGRAYSCALE.Gray12_Bits);
            }
            else
            {
                grayScale = (byte)(CFDGRAYSCALE.Gray11_Bits);
            }
            return grayScale;
        }
    }
}
