using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片计算接口
    /// </summary>
    public interface ICommonCaculator
    {
       /// <summary>
        /// GCLK数
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">Ref个数</param>
        /// <returns>灰度级数</returns>
        byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef);

        /// <summary>
        /// GCLK信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">扫描次数</param>
        /// <param name="validGclkNumPerScan">有效GCLK个数</param>
        /// <param name="brightGclkNumPerScan">亮GCLK个数</param>
        /// <returns>true对，false错</returns>
        bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan);
    }
}
