using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2076 灰度深度与GCLK计算
    /// </summary>
    public class ChipICND2076Caculator : ICommonCaculator
    {
        #region ICommonCaculator 成员

        /// <summary>
        /// 计算灰度位数：总灰度 = 刷新倍数 × 每行GCLK数(寄存器值) × 4，与扫描卡能力类的最大灰度值一致
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每行GCLK数（寄存器1 bit7~0）</param>
        /// <returns>灰度位数</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            int refNumPerVs = 1;
            if (scanPop != null && scanPop.RefNumPerVs > 0)
            {
                refNumPerVs = scanPop.RefNumPerVs;
            }
            int totalGrayLevel = refNumPerVs * gclkNumPerRef * 4;

            byte grayScale = 12;
            if (totalGrayLevel <= 2048)
            {
                grayScale = 11;
            }
            else if (totalGrayLevel > 2048 && totalGrayLevel <= 4096)
            {
                grayScale = 12;
            }
            else if (totalGrayLevel > 4096 && totalGrayLevel <= 8192)
            {
                grayScale = 13;
            }
            else if (totalGrayLevel > 8192 && totalGrayLevel <= 16384)
            {
                grayScale = 14;
            }
            else if (totalGrayLevel > 16384 && totalGrayLevel <= 32768)
            {
                grayScale = 15;
            }
            else
            {
                grayScale = 16;
            }
            return grayScale;
        }

        /// <summary>
        /// 每行GCLK个数：寄存器中的GclkNumPerScan × 4，无消隐余量
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipICND2076RGBVExtendProperty drvExtProp = null;
            if (scanBdProp != null)
            {
                drvExtProp = scanBdProp.ChipPropey as ChipICND2076RGBVExtendProperty;
            }
            if (drvExtProp == null)
            {
                // 非ICND2076属性时按芯片默认寄存器计算
                drvExtProp = new ChipICND2076RGBVExtendProperty();
            }
            gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = drvExtProp.GclkNumPerScan * 4;
            return true;
        }

        #endregion
    }
}
