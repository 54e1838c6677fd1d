/*
 * Derives HX8964 GCLK counts and gray depth from the scan board's sub-field and refresh settings.
 * Every count is 1024 integer-divided by the sub-field number, so a SubFields of 0 throws
 * DivideByZeroException.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 用于计算灰度级、GclkNumPerRef等 的接口
    /// </summary>
    public class ChipHX8964Caculator : ICommonCaculator //：规范化芯片行为！！！！
    {
        #region  ICommonCaculator接口实现

        /// <summary>
        /// All three outputs receive the same value, for example 256 for 4 sub-fields, and the
        /// method always returns true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int sub = scanBdProp.SubFields;
            gclkNumPerScan = 1024 / sub;
            validGclkNumPerScan = 1024 / sub;
            brightGclkNumPerScan = 1024 / sub;
            return true;
        }

        public int GetGclkNumPerScan(int sub)
        {
            return 1024 / sub;
        }

        /// <summary>
        /// 根据GclkNumPerRef获知GrayDepth
        /// </summary>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            //暂时按1024/4*M 配置,M为1时，配置为最大亮度（GammaValue按最大来读取），M不为1时，按13bit来取。
            int TotleUnitNumPerSubField = 1024 / scanPop.SubFields * scanPop.RefNumPerVs;
            byte grayScale = 14;

            // The depth is chosen from 1024 / SubFields × RefNumPerVs, both read from scanPop; the
            // gclkNumPerRef argument is not read. Example: 128 × 186 = 23,808 falls in the 15-bit
            // band.
            if (TotleUnitNumPerSubField <= 8192)
            {
                grayScale = 13;
                // Each band also writes MaxGammaValue onto scanPop as a side effect.
                scanPop.MaxGammaValue = 65528;
            }
            else if (TotleUnitNumPerSubField > 8192 && TotleUnitNumPerSubField <= 16384)
            {
                grayScale = 14;
                scanPop.MaxGammaValue = 65532;
            }
            else if (TotleUnitNumPerSubField > 16384 && TotleUnitNumPerSubField <= 32768)
            {
                grayScale = 15;
                scanPop.MaxGammaValue = 65534;
            }
            else if (TotleUnitNumPerSubField > 32768)
            {
                grayScale = 16;
                scanPop.MaxGammaValue = 65535;
            }

            return grayScale;
        }
        #endregion
    }
}
