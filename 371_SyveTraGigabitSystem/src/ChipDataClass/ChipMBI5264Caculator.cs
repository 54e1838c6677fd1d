/*
 * Performs MBI5264 timing calculations for ICommonCaculator: it maps GCLK counts to a gray depth,
 * picks a break-up count and GCLKs per scan from the extend property's gray depth and the
 * sub-field count, and sizes shift units from module and cabinet dimensions. The methods keep no
 * state and read only their arguments.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5264Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Each power-of-two band maps to one depth: above 32768 gives 16, (16384, 32768] gives
            // 15, and so on down to 1024 or less, zero and negatives included, which give 10. For
            // example, 20000 gives 15. The starting 13 is always replaced.
            byte cgfGrayDepth = 13;
            if (gclkNumPerRef > 65536)
            {
                cgfGrayDepth = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                cgfGrayDepth = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                cgfGrayDepth = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                cgfGrayDepth = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                cgfGrayDepth = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                cgfGrayDepth = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                cgfGrayDepth = 11;
            }
            else
            {
                cgfGrayDepth = 10;
            }
            return cgfGrayDepth;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Fixed counts of 257 total and 256 valid and bright GCLKs per scan; the method
            // returns false whatever scanBdProp holds.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        //电流拉伸5264
        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp, out int breakUpNum, out int gclkNumPerScan)
        {
            // The gray depth comes from the extend property, not scanBdProp.GrayDepth, while the
            // sub-field count comes from scanBdProp. A null scanBdProp returns false with 64 and
            // 1024 left in place.
            breakUpNum = 64;
            gclkNumPerScan = 1024;
            byte grayDepth = 0;
            byte subField = 0;
            if (scanBdProp == null)
            {
                return false;
            }
            // If ChipPropey is missing or has another type, the as-cast yields null and the method
            // returns false.
            ChipMBI5264RGBVExtendProperty chipProperty = scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty;
            if (chipProperty == null)
            {
                return false;
            }
            grayDepth = chipProperty.GrayDepth;
            subField = (byte)scanBdProp.SubFields;//扩展部分只有子场数
            // Depths 13–16 return true. One sub-field gives half as many break-ups but twice as
            // many GCLKs as two or more sub-fields; for example, depth 15 gives 32/1024 with one
            // sub-field and 64/512 otherwise. Any other depth returns false with 64/512.
            switch (grayDepth)
            {
                case 13:
                    if (subField == 1)
                    {
                        breakUpNum = 16;
                        gclkNumPerScan = 512;
                    }
                    else
                    {
                        breakUpNum = 32;
                        gclkNumPerScan = 256;
                    }
                    return true;
                case 14:
                    if (subField == 1)
                    {
                        breakUpNum = 32;
                        gclkNumPerScan = 512;
                    }
                    else
                    {
                        breakUpNum = 64;
                        gclkNumPerScan = 256;
                    }
                    return true;
                case 15:
                    if (subField == 1)
                    {
                        breakUpNum = 32;
                        gclkNumPerScan = 1024;
                    }
                    else
                    {
                        breakUpNum = 64;
                        gclkNumPerScan = 512;
                    }
                    return true;
                case 16:
                    if (subField == 1)
                    {
                        breakUpNum = 64;
                        gclkNumPerScan = 1024;
                    }
                    else
                    {
                        breakUpNum = 128;
                        gclkNumPerScan = 512;
                    }
                    return true;
                default:
                    breakUpNum = 64;
                    gclkNumPerScan = 512;
                    break;
            }
            return false;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division truncates. For example, a cabinet 500 wide with 64-wide modules
            // gives 7 modules, so the result is 7 × modTotalPointInTable. A zero module dimension
            // throws DivideByZeroException.
            int modNum = 0;
            if (directionType == DataDirectionType.LeftToRightByUp)
            {
                modNum = cabinetRealWidth / modWidth;
            }
            else
            {
                modNum = cabinetRealHeight / modHeight;
            }
            return modNum * modTotalPointInTable;
        }
    }
}
