/*
 * Derives FM6565CE gray depth and per-scan GCLK counts from scan board settings.
 * GetGrayScaleByGclkNumPerRef reads the PWM width from red register 7 and multiplies it by the
 * refresh cluster count to pick a bit depth. GetGclkInfoByPartNumPerRef maps the board's SubFields
 * to fixed GCLK counts per scan.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6565CE灰度分辨率计算接口实现
    /// </summary>
    public class ChipFM6565CECaculator : ICommonCaculator
    {
        #region ICommonCaculator 接口成员

        /// <summary>
        /// 根据PWM位宽及刷新分组数得出灰度等级
        /// </summary>
        /// <param name="scanPop">扫描板属性类</param>
        /// <param name="gclkNumPerRef">gclk数量</param>
        /// <returns>灰度等级</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The width stays 256 when the board carries no FM6565CE property. Otherwise the low
            // eight bits of red register 7 are scaled by 4, so a register value of 64 gives 256.
            int pwmPhaseWidth = 256;
            if (scanPop != null && scanPop.ChipPropey != null && scanPop.ChipPropey is ChipFM6565CERGBVExtendProperty)
            {
                pwmPhaseWidth = UShortOperation.GetBitsValue((scanPop.ChipPropey as ChipFM6565CERGBVExtendProperty).RedProperty.RegValue[7], 7, 0) * 4;
            }

            // Total GCLKs are RefreshTheNumberOfClusters (the board's RefNumPerVs without an FM6565CE
            // property) times the phase width. For example, 8 × 256 = 2048 gives 12 bits of gray.
            int gclkCntPerPhase = (int)Convert.ToSingle(((scanPop.ChipPropey as ChipFM6565CERGBVExtendProperty)?.RedProperty.RefreshTheNumberOfClusters ?? scanPop.RefNumPerVs) * pwmPhaseWidth);

            // Each doubling of the GCLK count adds one gray bit. Below 2048 gives 11 bits. From
            // 32768 upward the maximum of 16 bits applies.
            byte tempGrayScale = 12;
            if (gclkCntPerPhase < 2048)
            {
                tempGrayScale = 11;
            }
            else if (gclkCntPerPhase >= 2048 && gclkCntPerPhase < 4096)
            {
                tempGrayScale = 12;
            }
            else if (gclkCntPerPhase >= 4096 && gclkCntPerPhase < 8192)
            {
                tempGrayScale = 13;
            }
            else if (gclkCntPerPhase >= 8192 && gclkCntPerPhase < 16384)
            {
                tempGrayScale = 14;
            }
            else if (gclkCntPerPhase >= 16384 && gclkCntPerPhase < 32768)
            {
                tempGrayScale = 15;
            }
            else if (gclkCntPerPhase >= 32768)
            {
                tempGrayScale = 16;
            }

            return tempGrayScale;
        }

        /// <summary>
        /// 解析计算扫描方式，有效gclk数量，灭灯gclk数量
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="gclkNumPerScan">每集合扫描的GCLK数</param>
        /// <param name="validGclkNumPerScan">每集合扫描中有效的GCLK数(点亮LED)</param>
        /// <param name="brightGclkNumPerScan">每集合扫描中可以点亮LED的GCLK数</param>
        /// <returns>状态值</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The total part count is twice SubFields. SubFields of 1 or less gives 1024 GCLKs, 2
            // gives 512, 3 or 4 give 256, and any larger value gives 128. Each per-scan total adds
            // 10 GCLKs (8 + 1 + 1) to the lit count, so SubFields of 4 yields a total of 266 with
            // 256 valid and bright.
            int gclkNumPerPhase = scanBdProperty.SubFields;
            int totalPartNum = 2 * gclkNumPerPhase;
            if (totalPartNum <= 2)
            {
                gclkNumPerScan = 1024 + 8 + 1 + 1;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (totalPartNum <= 4)
            {
                gclkNumPerScan = 512 + 8 + 1 + 1;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (totalPartNum <= 8)
            {
                gclkNumPerScan = 256 + 8 + 1 + 1;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else // 16, 32, 64，128
            {
                gclkNumPerScan = 128 + 8 + 1 + 1;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }

            // Always succeeds, and the valid and bright counts are equal in every branch.
            return true;
        }

        #endregion
    }
}
