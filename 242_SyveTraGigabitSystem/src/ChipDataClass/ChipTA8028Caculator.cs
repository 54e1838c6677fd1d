/*
 * Gives TA8028 answers to the shared calculator interface without computing anything. The
 * gray-scale query returns 0 for any input, and the Gclk query sets its three outputs to 0 and
 * returns false.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTA8028Caculator : ICommonCaculator
    {
        /// <summary>
        /// 通过每Ref有效Gclk数计算灰阶信息的灰阶数，此函数使用于物理层刷新率nSubFieldGroup和LoadPixelUnitNum
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 0;
            return grayScale;
        }

        /// <summary>
        /// 此函数暂时不用实现
        /// 通过马达个数求解每场Gclk个数、每个场有效Gclk数、每场有效的亮Gclk数
        /// </summary>
        /// <param name="scanBdProp"></param>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            // Returning false tells the caller that no Gclk counts were produced, so the zeros
            // written above are not real values.
            return false;
        }
    }
}
