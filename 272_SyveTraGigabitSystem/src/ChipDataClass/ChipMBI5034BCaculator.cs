using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5034B 通用计算类 (written for the build: the tree does not hold it). The MBI5034B is an OE
    /// (non-PWM) chip: it has no GCLK, so no GCLK count per scan exists and the gray scale is the
    /// board's own gray depth, which its scanner capability takes from the OE description table.
    /// </summary>
    public class ChipMBI5034BCaculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每场Gclk时钟数获取灰度等级：无GCLK的芯片取扫描板的灰度。
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return scanPop.GrayDepth;
        }

        /// <summary>
        /// 获取每行扫描的Gclk时钟信息：无GCLK的芯片没有，返回false。
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
    }
}
