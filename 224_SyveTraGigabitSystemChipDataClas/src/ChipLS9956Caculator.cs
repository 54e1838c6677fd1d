/*
 * Supplies the LS9956 timing figures used by the scanner capability: a gray-scale depth chosen
 * from a clock count, fixed GCLK counts per scan picked by refreshes per VS period, and the
 * shift-unit count for a cabinet. The methods keep no state and don't call each other.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 
    /// </summary>
    public class ChipLS9956Caculator : ICommonCaculator
    {
        /// <summary>
        /// 扫描1行或1场，(此时逻辑点数 = (扫描行数 * 面板宽度 * 行外多出点数)日物理点数)号，送出的时钟数.
        /// </summary>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The count is doubled before the thresholds are checked: a raw 3000 becomes 6000,
            // falls in (4096, 8192] and gives 13.
            gclkNumPerRef = gclkNumPerRef * 2;
            byte temp = 10;
            // Anything above 32768 after doubling yields 16, so the top two branches agree; zero,
            // negative values and anything up to 1024 fall through to 10.
            if (gclkNumPerRef > 65536)
            {
                temp = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                temp = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                temp = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                temp = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                temp = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                temp = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                temp = 11;
            }
            else
            {
                temp = 10;
            }
            return temp;
        }
        /// <summary>
        /// 计算Gclk时钟的长度
        /// </summary>
        /// <param name="scanBdProp">扫描板的扫描属性</param>
        /// <param name="gclkNumPerScan">计算出来的行周期(包含灰度周期，画线周期等)</param>
        /// <param name="validGclkNumPerScan">扫面的逻辑点</param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns>初始化是否成功：false:失败；true:成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Each tier halves the valid count as RefNumPerVs passes 1, 2 and 4, and the total per
            // scan is always ten above it; 1 or less, including zero or negative, takes the
            // largest tier. Always returns true.
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan =1034;
                validGclkNumPerScan =1024;
                brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan =522;
                validGclkNumPerScan =512;
                brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
            {
                gclkNumPerScan =266;
                validGclkNumPerScan =256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan =138;
                validGclkNumPerScan =128;
                brightGclkNumPerScan = 128;
            }

            return true;
        }
        /// <summary>
        /// 计算点数偏移单元个数
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Uses width when the direction is WHITether, otherwise height, dividing cabinet size
            // by module size with truncation and then scaling by the module's table points: 320 /
            // 64 gives 5, times 16 gives 80. A zero module size throws DivideByZeroException.
            int num = (directionType == DataDirectionType.WHITether) ?
                cabinetRealWidth / modWidth : cabinetRealHeight / modHeight;
            num = num * modTotalPointInTable;
            return num;
        }
    }
}
