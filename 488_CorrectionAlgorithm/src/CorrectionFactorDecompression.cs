using System;

namespace CorrectionAlgorithm
{
    /// <summary>
    /// 校正系数压缩（written for the build: no part holds the CorrectionAlgorithm library). The card
    /// rebuilds each coefficient as base + (value &lt;&lt; shift), with the base (12 bits) and shift
    /// (2 bits) of each coefficient sent beforehand (0x02000413 for common correction, the
    /// multi-layer and dynamic base/shift addresses for dynamic correction); the compressed value
    /// is therefore (coefficient - base) &gt;&gt; shift, rounded and clipped to the bits it has.
    /// Values are packed LSB first, pixel by pixel. The bit widths are PLACEHOLDERS: the tree gives
    /// only the bytes per pixel (8 for common correction 3, 20 for TBS dynamic correction, 4 per
    /// light layer for the self-adaption form).
    /// </summary>
    public class CorrectionFactorDecompression
    {
        /// <summary>常规校正每点 9 个系数</summary>
        public const int CommonCoefCount = 9;

        /// <summary>常规校正（加速 3）每点字节数</summary>
        public const int CommonPointBytes = 8;

        /// <summary>常规校正（加速 3）每个系数的位数：9 × 7 = 63 位装进 8 字节</summary>
        public const int CommonValueBits = 7;

        /// <summary>TBS 多层 + 动态校正每点字节数</summary>
        public const int TbsPointBytes = 20;

        /// <summary>系数的有效位数</summary>
        public const int CoefBits = 12;

        /// <summary>
        /// 常规校正系数压缩：每点 9 个系数（Rr Gr Br Rg Gg Bg Rb Gb Bb），第 k 个用 bases[k]、shifts[k]，
        /// 每点 8 字节。
        /// </summary>
        public void CorrectionDataCompressCommon(ushort[] coefArray, out byte[] outData, int[] bases, int[] shifts)
        {
            int points = coefArray.Length / CommonCoefCount;
            outData = new byte[points * CommonPointBytes];
            for (int p = 0; p < points; p++)
            {
                BitWriter writer = new BitWriter(outData, p * CommonPointBytes);
                for (int k = 0; k < CommonCoefCount; k++)
                {
                    writer.Write(Compress(coefArray[p * CommonCoefCount + k], bases[k], shifts[k], CommonValueBits), CommonValueBits);
                }
            }
        }

        /// <summary>
        /// TBS 多层 + 动态校正系数压缩：每点先 multiLayerNum 组、再 dynamicNum 组 R G B 系数；多层组用
        /// 多层的各色 base/shift，动态组用动态的。每点 20 字节，每值的位数 = 160 / 值数（至多 12）。
        /// </summary>
        public void CorrectionDataCompressMultiLayerAndDynamic(ushort[] coefArray, out byte[] sendBytes,
            int[] multiLayerBase, int[] multiLayerShift, int[] dynamicBase, int[] dynamicShift, int multiLayerNum, int dynamicNum)
        {
            int valuesPerPoint = 3 * (multiLayerNum + dynamicNum);
            if (valuesPerPoint <= 0)
            {
                sendBytes = new byte[0];
                return;
            }
            int bits = Math.Min(CoefBits, TbsPointBytes * 8 / valuesPerPoint);
            int points = coefArray.Length / valuesPerPoint;
            sendBytes = new byte[points * TbsPointBytes];
            for (int p = 0; p < points; p++)
            {
                BitWriter writer = new BitWriter(sendBytes, p * TbsPointBytes);
                for (int v = 0; v < valuesPerPoint; v++)
                {
                    int color = v % 3;
                    bool isMultiLayer = v / 3 < multiLayerNum;
                    int baseValue = isMultiLayer ? multiLayerBase[color] : dynamicBase[color];
                    int shift = isMultiLayer ? multiLayerShift[color] : dynamicShift[color];
                    writer.Write(Compress(coefArray[p * valuesPerPoint + v], baseValue, shift, bits), bits);
                }
            }
        }

        /// <summary>
        /// 自适应压缩（无 base/shift 的驱动）：每点 pointCount 组 R G B 系数装进 layers × 4 字节，每值
        /// 保留高位，位数 = layers × 32 / 值数（至多 12）。
        /// </summary>
        public static byte[] CompressSelfAdaption(ushort[] coefArray, int layers, int pointCount)
        {
            int valuesPerPoint = 3 * pointCount;
            int pointBytes = layers * 4;
            if (valuesPerPoint <= 0 || pointBytes <= 0)
            {
                return new byte[0];
            }
            int bits = Math.Min(CoefBits, pointBytes * 8 / valuesPerPoint);
            int points = coefArray.Length / valuesPerPoint;
            byte[] outData = new byte[points * pointBytes];
            for (int p = 0; p < points; p++)
            {
                BitWriter writer = new BitWriter(outData, p * pointBytes);
                for (int v = 0; v < valuesPerPoint; v++)
                {
                    int value = Math.Min((int)coefArray[p * valuesPerPoint + v], (1 << CoefBits) - 1);
                    writer.Write(value >> (CoefBits - bits), bits);
                }
            }
            return outData;
        }

        /// <summary>
        /// (coef - base) &gt;&gt; shift，四舍五入，限在 [0, 2^bits - 1]。
        /// </summary>
        private static int Compress(int coef, int baseValue, int shift, int bits)
        {
            int diff = coef - baseValue;
            int value = shift > 0 ? (diff + (1 << (shift - 1))) >> shift : diff;
            return Math.Max(0, Math.Min((1 << bits) - 1, value));
        }

        private struct BitWriter
        {
            private readonly byte[] _buffer;
            private int _bitPos;

            public BitWriter(byte[] buffer, int byteOffset)
            {
                _buffer = buffer;
                _bitPos = byteOffset * 8;
            }

            public void Write(int value, int bits)
            {
                for (int i = 0; i < bits; i++, _bitPos++)
                {
                    if (((value >> i) & 1) != 0)
                    {
                        _buffer[_bitPos >> 3] |= (byte)(1 << (_bitPos & 7));
                    }
                }
            }
        }
    }
}
