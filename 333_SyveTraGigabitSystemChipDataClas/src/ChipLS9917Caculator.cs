/*
 * Maps LS9917 timing figures to scan-board settings: a grayscale bit depth from a clock count,
 * fixed per-scan clock counts chosen by the refresh count, and a cabinet's pixel load from its
 * module layout. The methods share no state, so they can be called in any order.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9917Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The count is doubled before bucketing, so the result is the number of bits needed to
            // hold twice the input, kept between 10 and 16; for example 3000 becomes 6000, which
            // falls in (4096, 8192] and gives 13.
            gclkNumPerRef *= 2;
            byte grayScale = 10;
            if (gclkNumPerRef > 65536)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayScale = 11;
            }
            else
            {
                // Doubled counts of 1024 or less, including zero and negative input, keep the
                // 10-bit floor.
                grayScale = 10;
            }
            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Each step up in refreshes per frame halves the valid and bright clock counts, while
            // the total per scan stays ten clocks above them; counts above 4 all take the 128 row,
            // and zero or negative counts take the 1024 row.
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
        /// 计算逻辑带载
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">模组总灯点数</param>
        /// <param name="directionType">方向</param>
        /// <param name="cabinetRealWidth">模组实际宽度</param>
        /// <param name="cabinetRealHeight">模组实际高度</param>
        /// <returns>指定箱体的带载pix</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNum = 0; //列/行上模组数量
            // Vertical data counts modules across the cabinet width; any other direction counts
            // them down the height. Integer division drops a partial module, so a 330-wide cabinet
            // of 64-wide modules counts 5, and 5 modules of 2048 points give 10240. A zero module
            // size throws DivideByZeroException.
            if (directionType == DataDirectionType.DataDirectionType_Vertical)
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
