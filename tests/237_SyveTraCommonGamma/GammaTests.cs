using SyveTra.Common.Gamma;
using Xunit;

namespace Tests.SyveTraCommonGamma
{
    public class GammaCommonTests
    {
        private readonly GammaCommon _common = new GammaCommon();

        [Fact]
        public void ByteTablesBecomeLittleEndianValues()
        {
            Assert.Equal(new[] { 0x0210, 0x0001 }, _common.GetArrayFromGammaTable(new byte[] { 0x10, 0x02, 0x01, 0x00 }));
            Assert.Equal(new int[256], _common.GetArrayFromGammaTable(null));
            Assert.Equal(new int[256], _common.GetArrayFromGammaTable(new byte[0]));
            Assert.Equal(new[] { 0x0210 }, _common.GetGammaTable(new byte[] { 0x10, 0x02 }));
        }

        [Fact]
        public void SenderScanAndTbsTablesTakeTheirOwnByteLayouts()
        {
            Assert.Equal(new[] { 0x0201, 0x0403 }, _common.GetBit10SenderGammaTable(new byte[] { 1, 2, 9, 9, 9, 9, 9, 9, 3, 4, 9, 9, 9, 9, 9, 9 }));
            Assert.Equal(new[] { 255 }, _common.GetBit10ScanGammaTable(new byte[] { 0, 0, 0xFF, 0 }, false));
            Assert.Equal(new[] { 1020 }, _common.GetBit10ScanGammaTable(new byte[] { 0, 0, 0xFF, 0 }, true));
            Assert.Equal(new[] { 0x030201 }, _common.GetTBSGammaTable(new byte[] { 0xEE, 1, 2, 3 }));
            Assert.Equal(new[] { 0x00011234 }, _common.GetMegeBit8GammaTable(new[] { 0x71234 }, new[] { 1 }));
        }

        [Fact]
        public void GrayValueIsTheExactIndexOrTheFirstEntryAbove()
        {
            int[] table = { 0, 10, 20, 30 };
            Assert.Equal(1, _common.GetGrayValue(table, 10));
            Assert.Equal(2, _common.GetGrayValue(table, 15));
            Assert.Equal(3, _common.GetGrayValue(table, 35));
            Assert.Equal(-1, _common.GetGrayIndex(new int[0], 5));
            Assert.Equal(1, _common.GetGrayValue(table, 5));
        }

        [Fact]
        public void ScanGammaWithTopBitSetStaysPositive()
        {
            Assert.Equal(new[] { 0x8000 }, _common.GetBit10ScanGammaTable(new byte[] { 0, 0, 0, 0x80 }, false));
        }

        [Fact]
        public void PrintGammaTableBreaksAfterEveryTenthIndex()
        {
            GammaParameter p = new GammaParameter();
            Assert.Equal("Gamma表为空！！！", p.PrintGammaTable(null));
            string text = p.PrintGammaTable(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 });
            Assert.Equal("\n0 1 2 3 4 5 6 7 8 9 10 \n11 ", text);
            Assert.Equal("\n5 ", new HdrCommonStruct().PrintGammaTable(new[] { 5 }));
        }

        [Fact]
        public void MissingNativeLibraryGivesNoTable()
        {
            GammaParameter gp = new GammaParameter { input_source_bit = 4 };
            Assert.False(new GainGammaTable().GetGammaTable(out int[] gain, ref gp));
            HdrCommonStruct hp = new HdrCommonStruct { bit_lens = 4 };
            Assert.False(new HDRGammaTable().GetGammaTable(out int[] hdr, ref hp));
        }
    }

    public class CoefficientThresholdInteropTests
    {
        [Fact]
        public void MultilayerBytesBecomeUshortsInBlocksOfSixteen()
        {
            byte[] bytes = new byte[16];
            bytes[0] = 0x34; bytes[1] = 0x12; bytes[14] = 0xFF; bytes[15] = 0x01;
            Assert.True(CoefficientThresholdInterop.TryBytesToUshortMultilayer(bytes, out ushort[] values));
            Assert.Equal(8, values.Length);
            Assert.Equal(0x1234, values[0]);
            Assert.Equal(0x01FF, values[7]);

            Assert.False(CoefficientThresholdInterop.TryBytesToUshortMultilayer(new byte[15], out values));
            Assert.Null(values);
            Assert.False(CoefficientThresholdInterop.TryBytesToUshortMultilayer(null, out values));
        }

        [Fact]
        public void ChromaKeepsNineOfSixteenEntriesPerLine()
        {
            byte[] bytes = new byte[64];
            for (int i = 0; i < 32; i++)
            {
                bytes[i * 2] = (byte)i;
            }
            ushort[] values = CoefficientThresholdInterop.ParseChromaCoefsFromScannerBytes(bytes);
            Assert.Equal(new ushort[] { 0, 1, 2, 4, 5, 6, 8, 9, 10, 16, 17, 18, 20, 21, 22, 24, 25, 26 }, values);

            Assert.Null(CoefficientThresholdInterop.ParseChromaCoefsFromScannerBytes(new byte[48]));
            Assert.Null(CoefficientThresholdInterop.ParseChromaCoefsFromScannerBytes(new byte[0]));
        }

        [Fact]
        public void BadInputIsRefusedBeforeTheNativeCalls()
        {
            Assert.Null(CoefficientThresholdInterop.ProcessMultilayerCoefs(0, new ushort[8]));
            Assert.Null(CoefficientThresholdInterop.ProcessMultilayerCoefs(2, new ushort[12]));
            Assert.Null(CoefficientThresholdInterop.ProcessMultilayerCoefs(1, new ushort[0]));
            Assert.Null(CoefficientThresholdInterop.ProcessChromaCoefs(new ushort[24], 0, 2));
            Assert.Null(CoefficientThresholdInterop.ProcessChromaCoefs(null, 4, 2));
            Assert.Null(CoefficientThresholdInterop.CalTotalDecay(new float[3], new float[2]));
        }
    }
}
