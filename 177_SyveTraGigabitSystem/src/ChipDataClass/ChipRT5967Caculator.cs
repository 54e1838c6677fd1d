/*
 * Arithmetic for this chip's scan boards, with no stored state. A GCLK count becomes a gray bit
 * depth. The chip's gray depth and gray cut select a GCLK count per scan. Cabinet and module size
 * give the shift units in one field. ChipRT5967ScannerCapability calls the last two methods while
 * it recomputes board timing.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5967Caculator : ICommonCaculator
    {
        /// <summary>
        /// Returns the bit depth of the smallest power of two that holds the count, limited to
        /// 10..16. For example, 5000 lies in 4097..8192 and gives 13. Anything above 32768,
        /// including values above 65536, gives 16. A count of 1024 or less, including zero and
        /// negatives, gives 10.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScaleByPartNumPerRef = 13;
            if (gclkNumPerRef > 65536)//2的16次幂
            {
                grayScaleByPartNumPerRef = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)//2的16次幂 2的15次幂
            {
                grayScaleByPartNumPerRef = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)//2的15次幂 2的14次幂
            {
                grayScaleByPartNumPerRef = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)//2的14次幂 2的13次幂
            {
                grayScaleByPartNumPerRef = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)//2的13次幂 2的12次幂
            {
                grayScaleByPartNumPerRef = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)//2的12次幂 2的11次幂
            {
                grayScaleByPartNumPerRef = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)//2的11次幂 2的10次幂
            {
                grayScaleByPartNumPerRef = 11;
            }
            else
            {
                grayScaleByPartNumPerRef = 10;
            }
            return grayScaleByPartNumPerRef;
        }

        /// <summary>
        /// Without gray cut, depths 11, 12, 13 and any other depth give 20, 36, 68 and 132, which
        /// is 2^(depth-7)+4. A nonzero cut, read from the red channel only, moves each depth one
        /// step down, so 12 gives 20. Valid and bright counts always equal the total. A null board
        /// or chip property returns false with all three set to 36.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)//计算GCLK个数
        {
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                gclkNumPerScan = 36;
                validGclkNumPerScan = brightGclkNumPerScan = gclkNumPerScan;
                return false;
            }
            ChipRT5967RGBVExtendProperty ChipProp = scanBdProp.ChipPropey as ChipRT5967RGBVExtendProperty;
            byte IcGrayCut = ChipProp.RedProperty.GrayCut;//切灰
            byte IcGrayDepth = ChipProp.GrayDepth;          //修改为真值         
            if (IcGrayCut == 0)//不切灰
            {
                if (IcGrayDepth == 11)//万2047，传16
                {
                    gclkNumPerScan = 20;
                }
                else if (IcGrayDepth == 12)//万4095，传32
                {
                    gclkNumPerScan = 36;
                }
                else if (IcGrayDepth == 13)//万8191，传64
                {
                    gclkNumPerScan = 68;
                }
                else
                {
                    gclkNumPerScan = 132;
                }
            }
            else//切一个bit灰度
            {
                if (IcGrayDepth == 11)//千2047，传16
                {
                    gclkNumPerScan = 12;
                }
                else if (IcGrayDepth == 12)//千4095 传32
                {
                    gclkNumPerScan = 20;
                }
                else if (IcGrayDepth == 13)//千8191 传64
                {
                    gclkNumPerScan = 36;
                }
                else
                {
                    gclkNumPerScan = 68;
                }
            }

            brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan;
            return true;

        }


        //有效的单元个数
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)// 横向或者纵向物理箱体横向索引个数 
        {
            // Uses the cabinet's real width for horizontal data and its height for any other
            // direction, divided by the module size. Integer division drops a partial module, so a
            // 250-wide cabinet of 64-wide modules gives 3, and with 32 points per table the result
            // is 96. A zero module size throws DivideByZeroException.
            int shiftUnitNum = 0; //index(横向索引个数设为1)
            //物理箱体横向索引个数 = 横向总像素/模组横向像素 
            //物理箱体纵向索引个数 = 纵向总像素/模组纵向像素 
            if (directionType == DataDirectionType.Horizontality)
            {//水平是横向   
                shiftUnitNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftUnitNum = cabinetRealHeight / modHeight;
            }
            //一个场的单元数量=模组物理长度（单元）×索引 
            return shiftUnitNum * modTotalPointInTable;
        }

    }
}
