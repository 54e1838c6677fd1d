using CorrectionAlgorithm;
using Xunit;

namespace Tests.CorrectionAlgorithm
{
    public class CorrectionFactorDecompressionTests
    {
        [Fact]
        public void CommonCompress_PacksNineRoundedOffsetsIntoEightBytes()
        {
            ushort[] coefs = { 1000, 1004, 1008, 1012, 1016, 1020, 1024, 1028, 1032 };
            int[] bases = { 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000 };
            int[] shifts = { 2, 2, 2, 2, 2, 2, 2, 2, 2 };

            new CorrectionFactorDecompression().CorrectionDataCompressCommon(coefs, out byte[] packed, bases, shifts);

            // Values 0..8, seven bits each, LSB first.
            Assert.Equal(new byte[] { 128, 128, 96, 64, 40, 24, 14, 8 }, packed);
        }

        [Fact]
        public void CommonCompress_ClipsBelowBaseAndAboveSevenBits()
        {
            ushort[] coefs = { 900, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 4095 };
            int[] bases = { 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000 };

            new CorrectionFactorDecompression().CorrectionDataCompressCommon(coefs, out byte[] packed, bases, new int[9]);

            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 127 }, packed);
        }

        [Fact]
        public void TbsCompress_UsesDynamicBaseAfterTheMultiLayerEntries()
        {
            ushort[] coefs = new ushort[15];
            for (int i = 0; i < coefs.Length; i++)
            {
                coefs[i] = 100;
            }

            new CorrectionFactorDecompression().CorrectionDataCompressMultiLayerAndDynamic(coefs, out byte[] packed,
                new int[3], new int[3], new[] { 100, 100, 100 }, new int[3], 2, 3);

            // 15 values of 10 bits: six multi-layer values 100, nine dynamic values 0.
            Assert.Equal(new byte[] { 100, 144, 65, 6, 25, 100, 144, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, packed);
        }
    }
}
