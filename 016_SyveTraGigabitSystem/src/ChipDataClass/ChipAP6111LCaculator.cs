/*
 * Maps AP6111L hardware timing figures to display settings: a gray-scale bit depth from the GCLK
 * count per row, fixed GCLK counts per scan, and the shift-unit total for a cabinet. The methods
 * keep no state, so they can be called in any order. ChipAP6111LInfo exposes one instance, and
 * ChipAP6111LScannerCapability holds another of its own.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAP6111LCaculator : ICommonCaculator
    {
        #region ICommonCaculator 成员
        /// <summary>
        /// 根据单mosfet下一行gclk个数计算灰度级数；
        /// 所有mosfet下一行的gclk个数根据硬件而设定。
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Every branch below replaces the starting 13. The thresholds halve from 65536: above
            // 32768 gives 16, 16385–32768 gives 15, 8193–16384 gives 14, 4097–8192 gives 13,
            // 2049–4096 gives 12 and 1025–2048 gives 11. Anything of 1024 or less, including zero
            // and negatives, gives 10. For example, 10000 falls in 8193–16384 and yields 14.
            // scanPop is not read.
            byte grayScale = 13;

            if (gclkNumPerRef > 65536)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= (65536) && gclkNumPerRef > (65536 / 2))
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= (65536 / 2) && gclkNumPerRef > (65536 / 4))
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef <= (65536 / 4) && gclkNumPerRef > (65536 / 8))
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= (65536 / 8) && gclkNumPerRef > (65536 / 16))
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= (65536 / 16) && gclkNumPerRef > (65536 / 32))
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= (65536 / 32) && gclkNumPerRef > (65536 / 64))
            {
                grayScale = 11;
            }
            else
            {
                grayScale = 10;
            }

            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The outputs are fixed at 257 total, 256 valid and 256 bright GCLKs whatever the
            // board property holds, and the method reports false.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        /// 从模组宽度，模组高度， 拼接方向， 以及箱体尺寸中计算移位单元总产
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable">移位单元中存储的个数.AP5003:2,AP6102 24,AP5042D:16,AP5025:3,AP5806:16</param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, Common.DataDirectionType directionType,
                                            int cabinetRealWidth, int cabinetRealHeight)
        {
            // Only one axis counts. With Right, the cabinet width is divided by the module width;
            // otherwise the height is divided by the module height. Both divisions truncate, so
            // 320 / 160 = 2 modules times 24 points gives 48. A zero module size throws
            // DivideByZeroException.
            int shiftUnitNum = 0;
            if (directionType == DataDirectionType.Right)
            {
                shiftUnitNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftUnitNum = cabinetRealHeight / modHeight;
            }
            return shiftUnitNum * modTotalPointInTable;

        }
        #endregion
    }
}
