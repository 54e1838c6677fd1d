/*
 * Supplies the LS9001H calculations that callers reach through ICommonCaculator. It maps a GCLK
 * count per refresh to a gray-scale bit width, picks fixed GCLK counts per refresh from the
 * refresh count per Vs, and computes shift units per subfield. The methods share no state and work
 * only from their arguments.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9001HCaculator : ICommonCaculator
    {
        #region 通用接口

        /// <summary>
        /// 根据每个REF内GCLK个数获取对应的灰阶位宽
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The count is doubled before the threshold checks. For example, 600 becomes 1200,
            // which is above 1024 and below 2048, so the result is 11. Any doubled value above
            // 32768 gives 16, and a doubled value of 1024 or less gives 10.
            gclkNumPerRef = gclkNumPerRef * 2;
            if (gclkNumPerRef > 65536)
            {
                return 16;
            }
            if (gclkNumPerRef > 32768)
            {
                return 16;
            }
            if (gclkNumPerRef > 16384)
            {
                return 15;
            }
            if (gclkNumPerRef > 8192)
            {
                return 14;
            }
            if (gclkNumPerRef > 4096)
            {
                return 13;
            }
            if (gclkNumPerRef > 2048)
            {
                return 12;
            }
            if (gclkNumPerRef > 1024)
            {
                return 11;
            }
            return 10;
        }

        /// <summary>
        /// 根据子场信息计算对应的GCLK信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">每个Refresh得GCLK个数</param>
        /// <param name="validGclkNumPerScan">每个Refresh有效的GCLK个数</param>
        /// <param name="brightGclkNumPerScan">每个Refresh亮色的GCLK个数</param>
        /// <returns>计算是否成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Tiers are chosen by RefNumPerVs, and in each tier the total count is the valid count
            // plus 10. A value of 3 gives 266/256/256. Zero or negative values fall into the first
            // tier. The method returns true in every case.
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        /// <summary>
        /// 根据参数计算每个子场有效列数
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftUnitNum;

            // The cabinet size along the data direction is divided by the module size with integer
            // division, so any partial module is dropped. For example, width 256 with module width
            // 64 gives 4 modules, and times 32 table points that makes 128. A zero module size
            // throws DivideByZeroException.
            if (DataDirectionType.DataIsHorizontal == directionType)
            {
                shiftUnitNum = cabinetRealWidth/modWidth;
            }
            else
            {
                shiftUnitNum = cabinetRealHeight/modHeight;
            }

            return (shiftUnitNum * modTotalPointInTable);
        }

        #endregion
    }
}
