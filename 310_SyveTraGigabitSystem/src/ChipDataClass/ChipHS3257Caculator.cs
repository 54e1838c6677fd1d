/*
 * Chip-specific arithmetic for the HS3257. It maps a GCLK count per refresh to a gray-scale bit
 * depth, gives fixed GCLK counts per scan, and sizes the IC count and shift units from the points
 * each driver holds, at 32 points per IC.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 3257的计算工具类
    /// </summary>
    public class ChipHS3257Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每场显示的点数，换算数据消隐额的灰度级数
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每场显示的点数</param>
        /// <returns>数据消隐的灰度级数</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Each band halves the threshold and drops one bit: above 32768 gives 16, (16384,
            // 32768] gives 15, and so on down to (1024, 2048] giving 11, while 1024 or less gives
            // 10. E.g. 5000 gives 13. Counts above 65536 are capped at 16, and scanPop is not
            // used.
            byte grayScale = 10;
            if (gclkNumPerRef > 65536) //第一嘎点
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768) //第二嘎点
            {
                //为了解决65537的点数开不出来的问题，所以改为16bit，不能开到17比特以上
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384) //第三嘎点
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192) //第四嘎点
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096) //第五嘎点
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048) //第六嘎点
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024) //第七嘎点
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
        /// 根据每场显示的点数，换算出每场图像的GCLK个数、有效显示的GCLK个数、亮度有效显示的GCLK个数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">外部输出参数，每场图像的GCLK个数</param>
        /// <param name="validGclkNumPerScan">外部输出参数，每场图像有效显示的GCLK个数</param>
        /// <param name="brightGclkNumPerScan">外部输出参数，每场图像的亮度有效显示的GCLK个数</param>
        /// <returns>成功返回true，出错返回false</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Fixed values whatever property is passed in; always returns true.
            gclkNumPerScan = 74;
            validGclkNumPerScan = 64;
            brightGclkNumPerScan = 64;
            return true;
        }

        /// <summary>
        /// 计算每个Segment存储的内存单元数int逻辑量
        /// </summary>
        /// <param name="pointNumberPerDriver">物理点数</param>
        /// <returns>每个Segment存储的内存单元数</returns>
        public int CaculateShiftUnitNum(int pointNumberPerDriver)
        {
            // 16 shift units per IC; e.g. 100 points give 4 ICs and 64 units.
            return CaculateICNumber(pointNumberPerDriver) * 16;
        }

        /// <summary>
        /// 计算IC个数
        /// </summary>
        /// <param name="pointNumberPerDriver">单颗IC驱动点数</param>
        /// <returns>IC个数</returns>
        public int CaculateICNumber(int pointNumberPerDriver)
        {
            // Rounds up at 32 points per IC: 64 gives 2, 65 gives 3, and 0 gives 0.
            byte ic3257Number = (byte)((pointNumberPerDriver % 32 == 0) ?
                                                        (pointNumberPerDriver / 32) : 
                                                        (pointNumberPerDriver / 32 + 1));
            return ic3257Number;
        }
    }
}
