using System;
using System.Collections.Generic;
using Nova.DMLayer.Object;

namespace TBSGamma
{
    /// <summary>
    /// Builds the high-bit-depth gamma tables of the selected receiving card: 24-bit output
    /// values, 256 entries for the 8-bit source and 1024 for the 10-bit ones, in the order the
    /// scan-board accessor writes them (two 8-bit tables, then three 10-bit ones). Each list
    /// entry holds its table under the key true.
    /// </summary>
    public class GammaCommon
    {
        public static GammaCommon Instance { get; } = new GammaCommon();

        /// <summary>
        /// Gamma used when no card is selected (the program's default gamma).
        /// </summary>
        public const double DefaultGamma = 2.8;

        /// <summary>
        /// HDR source exponent. PLACEHOLDER: the tree gives no HDR curve.
        /// </summary>
        public const double HdrGamma = 2.4;

        private const int MaxOutput = (1 << 24) - 1;

        /// <summary>
        /// 8-bit: the card's gamma curve and a linear table; 10-bit: the gamma curve; 10-bit HDR:
        /// the HDR curve and a linear table.
        /// </summary>
        public Dictionary<GammaSource, List<Dictionary<bool, int[]>>> GetGammaTable()
        {
            double gamma = CommonConstValue.Instance.ReceiverCardInstance?.VarData?.DisplayParam?.Gamma?.RGammaInfo?.Value ?? DefaultGamma;
            if (gamma <= 0)
            {
                gamma = DefaultGamma;
            }
            return new Dictionary<GammaSource, List<Dictionary<bool, int[]>>>
            {
                { GammaSource.EightBitVideoSource, new List<Dictionary<bool, int[]>> { Entry(256, gamma), Entry(256, 1) } },
                { GammaSource.TenBitVideo, new List<Dictionary<bool, int[]>> { Entry(1024, gamma) } },
                { GammaSource.TenBitHDR, new List<Dictionary<bool, int[]>> { Entry(1024, HdrGamma), Entry(1024, 1) } },
            };
        }

        private static Dictionary<bool, int[]> Entry(int count, double gamma)
        {
            int[] table = new int[count];
            for (int i = 0; i < count; i++)
            {
                table[i] = (int)Math.Round(Math.Pow(i / (double)(count - 1), gamma) * MaxOutput);
            }
            return new Dictionary<bool, int[]> { { true, table } };
        }
    }
}
