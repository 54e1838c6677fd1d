/*
 * Supplies the ICN3100 numeric helpers behind ICommonCaculator. It turns the GCLK count per
 * refresh cycle into a gray-scale bit depth through a threshold ladder, fills fixed GCLK-per-scan
 * figures, and counts shift units across a cabinet. The methods keep no state between calls, so
 * one instance can serve any caller in any order.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


    /// <summary>
    /// 3100 的计算class 直接使用16时代的那个
    /// </summary>
    public class ChipICN3100Caculator:ICommonCaculator
    {
        /// <summary>
        ///根据一个刷新周期里的GCLK数计算灰度等级
        ///   具体的配置：
        ///   Gclk数    灰度等级        刷新数         灰度校正
        ///   65536      16            16             2分频 16 灰
        ///   32768      15            16             2分频 16 灰
        ///   16384      14            16             2分频 16 灰
        ///     8192     13            16             2分频 16 灰
        ///     4096     12            16             2分频 16 灰
        ///     2048     11            16             2分频 16 灰
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">一个刷新周期里的GCLK数</param>
        /// <returns>灰度等级</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Every branch below reassigns this, so the starting 13 never reaches the return. The
            // result depends only on gclkNumPerRef, and each branch covers a range whose upper
            // bound is included and whose lower bound is not. For example, 20000 and exactly 32768
            // both fall in (16384, 32768] and give 15.
            byte fastGrayscale = 13;
            // Counts above 65536 stay at 16. Zero or negative counts fall through to the final
            // else and give 10.
            if (gclkNumPerRef > 65536)
            {
                fastGrayscale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                fastGrayscale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                fastGrayscale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                fastGrayscale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                fastGrayscale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                fastGrayscale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                fastGrayscale = 11;
            }
            else
            {
                fastGrayscale = 10;
            }


             return fastGrayscale;
        }

        /// <summary>
        ///  根据段数求Gclk号,大于 3g21 的时候调用这个
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="validGclkNumPerScan">每扫的有效行号，不包含消隐</param>
        /// <param name="brightGclkNumPerScan">每扫的亮灯行号，不包含消隐</param>
        /// <param name="gclkNumPerScan">每扫加上消隐点数的GCLK的个数</param>
        /// <returns>成功返回true,不成功返回false</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
                                                        out int gclkNumPerScan,
                                                        out int validGclkNumPerScan, 
                                                        out int brightGclkNumPerScan)

        {
            // The outputs are fixed whatever scanBdProp holds: 257 GCLKs per scan (256 plus one,
            // as noted), and 256 valid and 256 bright GCLKs.
            gclkNumPerScan = 257;//在1A20的时候为256加1，但是需要在运算内部对这个值进行操作
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            // The method reports false even though all three out values have been filled, so a
            // caller that checks the result sees failure but still gets these numbers.
            return false;
        }


        /// <summary>
        /// 计算驱动板个数，主要给非PPS匹配型的计算完整模组数使用
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">模组总点数</param>
        /// <param name="directionType">扫描方向</param>
        /// <param name="cabinetRealWidth">箱体实际宽度</param>
        /// <param name="cabinetRealHeight">箱体实际高度</param>
        /// <returns>返回总的模组移动的个数</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            //模组列数 * 控制单元点数
            int value = 0;
            // REDCEDING_TO_ENLARGE counts modules across the cabinet width, and every other
            // direction counts them down the height. Integer division drops partial modules: a
            // width of 330 with 160-wide modules gives 2, and 2 × 1024 points gives 2048. A zero
            // module width or height here throws DivideByZeroException.
            if (directionType == DataDirectionType.REDCEDING_TO_ENLARGE)
            {
                value = cabinetRealWidth / modWidth;
            }
            else
            {
                value = cabinetRealHeight / modHeight;
            }

            return value * modTotalPointInTable;

        }
    }
}
