/*
 * Calculator for the MBI5268 chip that does timing arithmetic needing no capability object state.
 * ChipMBI5268ScannerCapability calls GetBreakUpNumber to get a break-up count and GCLK-per-scan
 * pair from the gray depth and sub-field count. It also calls CaculateShiftUnitNum to count shift
 * clocks per sub-field from module and cabinet sizes. The other two methods map or fill values
 * without reading the scan board.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 计算工具，在上下文之外完成的一些独立计算
    /// </summary>
    public class ChipMBI5268Caculator : ICommonCaculator
    {
        /// <summary>
        /// Maps a GCLK count per ref to a gray-scale bit depth in powers of two, from 16 bits for
        /// anything above 32768 down to 10 bits for 1024 or less; zero and negative counts also
        /// give 10. For example, 5000 falls in (4096, 8192] and gives 13, and 40000 gives 16. The
        /// scan board argument is not read.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(SyveTra.GigabitSystem.Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayscale = 13;
            if (gclkNumPerRef > 65536)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayscale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayscale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayscale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayscale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayscale = 11;
            }
            else
            {
                grayscale = 10;
            }
            return grayscale;
        }



        /// <summary>
        /// 函数功能：计算每Ref刷新点数（时钟单元数）
        /// 输出参数：gclkNumPerScan
        /// 说明：若出现时钟数不足的情况而强行拆分时钟（因拆分时钟数不能大于128）则认为扫描板不支持。
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>time unit num per ref</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan,out int brightGclkNumPerScan) //按照分块刷新
        {
            // These outputs and the false result are fixed and do not depend on the scan board
            // passed in.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            
            return false;
        }

        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp, out int breakUpNum, out int gclkNumPerScan)
        {
            // Defaults that the caller receives when the property or its chip property is null and
            // false is returned.
            breakUpNum = 64;
            gclkNumPerScan = 1024;
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                return false;
            }

            // The chip property must be a ChipMBI5268RGBVExtendProperty here; any other type makes
            // the `as` cast yield null before GrayDepth is read.
            byte grayDepth = (scanBdProp.ChipPropey as ChipMBI5268RGBVExtendProperty).GrayDepth;
            byte SubField = (byte)scanBdProp.SubFields;


            // For every supported depth, breakUpNum × gclkNumPerScan equals 2^grayDepth. A single
            // sub-field gives fewer, longer breaks, and more sub-fields double the breaks and
            // halve the GCLKs. For example, depth 15 with two sub-fields gives 64 × 512 = 32768.
            switch (grayDepth)
            {
                case 13:
                    if (SubField == 1)
                    {
                        breakUpNum = 32;
                        gclkNumPerScan = 256;
                    }
                    else
                    {
                        breakUpNum = 64;
                        gclkNumPerScan = 128;
                    }
                    return true;
                case 14:
                    if (SubField == 1)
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
                    if (SubField == 1)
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
                    if (SubField == 1)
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
                // Any depth outside 13 to 16 still sets usable outputs (64 and 512), but false
                // tells the caller the depth was not recognised.
                default:
                    breakUpNum = 64;
                    gclkNumPerScan = 512;
                    return false;
            }
        }


        /// <summary>
        /// 计算扫描板移位时钟数
        /// </summary>
        /// <param name="modWidth">模组宽</param>
        /// <param name="modHeight">模组高</param>
        /// <param name="modTotalPointInTable">模组总驱动点数</param>
        /// <param name="directionType">数据方向</param>
        /// <param name="cabinetRealWidth">箱体宽</param>
        /// <param name="cabinetRealHeight">箱体高</param>
        /// <returns>移位数</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Shift clocks per sub-field are the number of modules in a data row multiplied by
            // each module's drive points. The row is counted along the cabinet width for
            // horizontal data and along the height otherwise. The division is integer and
            // truncates, so a 250-pixel-wide cabinet with 64-pixel modules counts 3 modules. A
            // zero module size throws DivideByZeroException.
            int dataModNumPerRow = 0;
            if (directionType == DataDirectionType.Horizontal)
            {
                dataModNumPerRow = cabinetRealWidth / modWidth;
            }
            else
            {
                dataModNumPerRow = cabinetRealHeight / modHeight;
            }
            return dataModNumPerRow * modTotalPointInTable;
        }
    }
}
