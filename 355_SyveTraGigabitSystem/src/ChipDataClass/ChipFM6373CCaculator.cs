/*
 * Derives FM6373C timing figures from a ScanBoardProperty whose ChipPropey is
 * ChipFM6373CRGBVExtendProperty. The gray depth comes from refresh count times sub-fields, and the
 * GCLK counts per scan come from the sub-field value alone.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;

    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// FM6373C计算类
    /// </summary>
    public class ChipFM6373CCaculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 根据gclkNumPerRef算出对应的灰度
        /// </summary>
        /// <param name="scanPop">扫描屏的属性</param>
        /// <param name="gclkNumPerRef">GclkNumPerRef的值</param>
        /// <returns>计算出来的灰度</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The result depends only on scanPop; gclkNumPerRef is not read.
            int nSubField = 256;           

            // 这里比较特殊需要区分属性值                    
            if (scanPop != null
                && scanPop.ChipPropey != null
                && scanPop.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                // For this chip, four times SubField replaces the default of 256.
                nSubField = (scanPop.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField * 4;
            }

            int cell = 0;
            if(scanPop != null)
            {
                // Each threshold doubles. For example, RefNumPerVs 64 with SubField 32 gives 64 ×
                // 128 = 8192, which maps to 14. A null scanPop leaves the product at 0, which maps
                // to 11.
                cell = (int)Convert.ToSingle(scanPop.RefNumPerVs * nSubField);
            }

            // The product is capped at 65535, which still maps to 16.
            cell = cell > 65535 ? 65535 : cell;
            byte byGrayScale;
            if (cell < 2048)//11
            {
                byGrayScale = 11;
            }
            else if (cell < 4096)//12
            {
                byGrayScale = 12;
            }
            else if (cell < 8192)//13
            {
                byGrayScale = 13;
            }
            else if (cell < 16384)//14
            {
                byGrayScale = 14;
            }
            else if (cell < 32768)//15
            {
                byGrayScale = 15;
            }
            else
            {
                byGrayScale = 16;
            }

            return byGrayScale;
        }

        /// <summary>
        /// 根据partnumperref算出gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan
        /// </summary>
        /// <param name="scanBdProp">扫描屏属性</param>
        /// <param name="gclkNumPerScan">gclkNumPerScan</param>
        /// <param name="validGclkNumPerScan">有效灰时长</param>
        /// <param name="brightGclkNumPerScan">高亮时长</param>
        /// <returns>算出来的结果</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {      
            // ChipPropey must be ChipFM6373CRGBVExtendProperty; otherwise the as-cast gives null
            // and reading SubField throws.
            int subfield = (scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField;

            gclkNumPerScan = subfield * 4;

            // A sub-field count above 128 caps the result at 512. For example, 129 × 4 = 516
            // becomes 512, while 128 × 4 is already 512.
            if (subfield > 128)
            {
                gclkNumPerScan = 512;
            }

            // Both outputs are twice the per-scan count. For example, a sub-field of 32 gives 128
            // GCLKs per scan, and 256 for both valid and bright.
            validGclkNumPerScan = brightGclkNumPerScan = gclkNumPerScan * 2;

            return true;
        }
    }
}
