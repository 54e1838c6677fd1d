/*
 * Maps chip timing inputs to the numbers the scanner capability needs: a gray depth chosen from
 * how many GCLK pulses fit in one reference signal, the per-scan GCLK counts for a gray depth,
 * subfield count and multiplication setting, and the number of shift units a cabinet needs per
 * subfield. The methods keep no state. ChipMBI5251ScannerCapability calls the shift-unit and
 * GCLK-count methods while it works out frame timing, then passes its GCLK-per-reference result
 * back in to get the gray depth.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // 5251方案相关计算
    public class ChipMBI5251Caculator : ICommonCaculator
    {
        /// <summary>
        /// Picks the gray depth from power-of-two bands of the GCLK count per reference. Anything
        /// above 32768 gives 16, each lower band drops one level down to 11 for 1025–2048, and 1024
        /// or below (including zero or negative) gives 10. For example 4096 falls in the 2049–4096
        /// band and yields 12, while 5000 yields 13. The scanner-property argument does not affect
        /// the result.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            Byte grayScale = 13;
            if (gclkNumPerRef > 65536)
            {
                grayScale = 16;
            }
            else if ((gclkNumPerRef <= 65536) && (gclkNumPerRef > 32768))
            {
                grayScale = 16;
            }
            else if ((gclkNumPerRef <= 32768) && (gclkNumPerRef > 16384))
            {
                grayScale = 15;
            }
            else if ((gclkNumPerRef <= 16384) && (gclkNumPerRef > 8192))
            {
                grayScale = 14;
            }
            else if ((gclkNumPerRef <= 8192) && (gclkNumPerRef > 4096))
            {
                grayScale = 13;
            }
            else if ((gclkNumPerRef <= 4096) && (gclkNumPerRef > 2048))
            {
                grayScale = 12;
            }
            else if ((gclkNumPerRef <= 2048) && (gclkNumPerRef > 1024))
            {
                grayScale = 11;
            }
            else
            {
                grayScale = 10;
            }

            return grayScale;
        }
        /// <summary>
        /// Returns three counts through the out parameters: GCLK pulses per scan line, lit pulses,
        /// and pulses that count toward gray levels. They are chosen by gray depth (13–16),
        /// subfield count and whether the extended chip property enables GCLK multiplication. In
        /// every case the total is the lit count plus one, and the valid count is the same with
        /// multiplication on or off. With multiplication on, the lit count is halved to half the
        /// valid count. For example, depth 15 with two subfields gives 257/256/512 with it on and
        /// 513/512/512 with it off.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // A missing board or chip property still fills the out parameters with the 257/256/256
            // fallback, but returns false.
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                gclkNumPerScan = 257;
                brightGclkNumPerScan = 256;
                validGclkNumPerScan = 256;
                return false;
            }
            byte grayDepth = scanBdProp.GrayDepth;
            int subField = scanBdProp.SubFields;
            // Any chip property that is not ChipMBI5251RGBVExtendProperty
            // is treated as having GCLK multiplication off.
            bool enableGCLKMutiRate = (scanBdProp.ChipPropey is ChipMBI5251RGBVExtendProperty) && (scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty).EnGCLKMutiRate;

            // Depths 13 and 14 share one table. At depth 16 the subfield count makes no
            // difference. At depth 15, more than one subfield drops to the counts that 13–14 use
            // with a single subfield.
            switch (grayDepth)
            {
                case 16:
                    if (subField == 1)//1分场
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 513;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 1024;
                        }
                        else//没有使用GCLK倍频
                        {
                            gclkNumPerScan = 1025;
                            brightGclkNumPerScan = 1024;
                            validGclkNumPerScan = 1024;
                        }
                    }
                    else//大于1分场
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 513;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 1024;
                        }
                        else//没有使用GCLK倍频
                        {
                            gclkNumPerScan = 1025;
                            brightGclkNumPerScan = 1024;
                            validGclkNumPerScan = 1024;
                        }
                    }
                    return true;
                case 15:
                    if (subField == 1)//1分场
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 513;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 1024;
                        }
                        else//没有使用GCLK倍频
                        {
                            gclkNumPerScan = 1025;
                            brightGclkNumPerScan = 1024;
                            validGclkNumPerScan = 1024;
                        }
                    }
                    else
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 257;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 512;
                        }
                        else
                        {
                            gclkNumPerScan = 513;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 512;
                        }
                    }
                    return true;
                case 14:
                case 13:
                    if (subField == 1)//1分场
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 257;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 512;
                        }
                        else//没有使用GCLK倍频
                        {
                            gclkNumPerScan = 513;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 512;
                        }
                    }
                    else  //大于1分场
                    {
                        if (enableGCLKMutiRate)//如果使用GCLK倍频
                        {
                            gclkNumPerScan = 129;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 256;
                        }
                        else
                        {
                            gclkNumPerScan = 257;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 256;
                        }
                    }
                    return true;
                // Any other depth, including values below 13, gets the same fallback counts as a
                // missing property and returns false.
                default:
                    {
                        gclkNumPerScan = 257;
                        brightGclkNumPerScan = 256;
                        validGclkNumPerScan = 256;
                        return false;
                    }
            }
        }
        /// <summary>
        /// Counts shift units per subfield as whole modules along the data direction times the
        /// module's point-table size; only the cabinet dimension on that axis is read. Example:
        /// horizontal data, cabinet width 320 and module width 64 give 5 modules, and a 256-entry
        /// table makes 1280. Integer division drops partial modules (300/64 is 4). A zero module
        /// size on the axis in use throws DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
           int cabinetRealWidth, int cabinetRealHeight)
        {
            int total;
            int perUnitPointNum = 0;
            if (directionType == DataDirectionType.DataDirectionHorz)
            {
                perUnitPointNum = cabinetRealWidth / modWidth;//实际点。
            }
            else
            {
                perUnitPointNum = cabinetRealHeight / modHeight;//实际行。
            }

            total = perUnitPointNum * modTotalPointInTable;

            return total;
        }
    }
}
