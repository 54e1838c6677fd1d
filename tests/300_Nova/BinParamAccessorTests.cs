using System.Collections.Generic;
using System.Text;
using Nova.DMLayer.Common.Data;
using PDLayer.Bin;
using Xunit;

namespace Tests.NovaDMLayerCommon
{
    public class BinParamAccessorTests
    {
        private static List<Block> TwoBlocks()
        {
            return new List<Block>
            {
                new Block { RegisterAddr = 0x02000010, SleepTime = 300, Data = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 } },
                new Block { RegisterAddr = 0x0A000000, SleepTime = 0, Data = new byte[] { 0xAA } },
            };
        }

        [Fact]
        public void RccbFileWrittenFromBlocksReadsBackTheSameBlocks()
        {
            Assert.True(BinParamAccessor.GetArrayByBlockList(TwoBlocks(), out byte[] bin));

            Assert.Equal("RCCB", Encoding.ASCII.GetString(bin, 0, 4));
            Assert.Equal(64 + 40 + 33, bin.Length);
            Assert.Equal(bin.Length, bin[4] | (bin[5] << 8) | (bin[6] << 16) | (bin[7] << 24));
            Assert.Equal(1001, bin[10] | (bin[11] << 8));

            Assert.True(BinParamAccessor.GetBlockListByArray(bin, out List<Block> blocks));
            Assert.Equal(2, blocks.Count);
            Assert.Equal(0x02000010u, blocks[0].RegisterAddr);
            Assert.Equal(300, blocks[0].SleepTime);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, blocks[0].Data);
            Assert.Equal(0x0A000000u, blocks[1].RegisterAddr);
            Assert.Equal(new byte[] { 0xAA }, blocks[1].Data);
        }

        [Fact]
        public void RccbFileWithChangedDataOrTooShortIsRejected()
        {
            BinParamAccessor.GetArrayByBlockList(TwoBlocks(), out byte[] bin);
            bin[64 + 32] ^= 0xFF;
            Assert.False(BinParamAccessor.GetBlockListByArray(bin, out _));

            Assert.False(BinParamAccessor.GetBlockListByArray(new byte[63], out List<Block> none));
            Assert.Empty(none);
            Assert.False(BinParamAccessor.GetArrayByBlockList(new List<Block>(), out byte[] empty));
            Assert.Null(empty);
        }

        [Fact]
        public void ChecksumIsByteSumPlusFactorAndZeroOutOfRange()
        {
            Assert.Equal(0x555B, BinParamAccessor.CaculateCRC(new byte[] { 1, 2, 3 }, 0, 3, 0x5555));
            Assert.Equal(0, BinParamAccessor.CaculateCRC(new byte[] { 1, 2, 3 }, 2, 2, 0x5555));
        }

        [Fact]
        public void TlvFileHoldsHeaderCountChecksumAndBlockFields()
        {
            var blocks = new List<Block>
            {
                new Block { TagAddr = 0xA3, SleepTime = 100, OverTime = 2000, Data = new byte[] { 9, 8, 7 } },
            };

            Assert.True(TlvBinParamAccessor.GetArrayByBlockList(blocks, out byte[] tlv));

            Assert.Equal(16 + 16 + 3, tlv.Length);
            Assert.Equal(1001, tlv[0] | (tlv[1] << 8) | (tlv[2] << 16));
            Assert.Equal(1, tlv[3] | (tlv[4] << 8));
            int sum = 0x5555;
            for (int i = 16; i < tlv.Length; i++) sum += tlv[i];
            Assert.Equal((ushort)sum, (ushort)(tlv[12] | (tlv[13] << 8)));

            Assert.Equal(19, tlv[16]);
            Assert.Equal(0xA3, tlv[20]);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, new[] { tlv[24], tlv[25], tlv[26], tlv[27] });
            Assert.Equal(100, tlv[28] | (tlv[29] << 8));
            Assert.Equal(2000, tlv[30] | (tlv[31] << 8));
            Assert.Equal(new byte[] { 9, 8, 7 }, new[] { tlv[32], tlv[33], tlv[34] });
        }

        [Fact]
        public void SendPackageWrapsOneRegisterWriteAndPadsDataTo16Bytes()
        {
            byte[] bin = SendPackage.GetBinArray(new byte[] { 5, 6 }, 0x01000020);
            Assert.True(BinParamAccessor.GetBlockListByArray(bin, out List<Block> blocks));
            Assert.Equal(0x01000020u, Assert.Single(blocks).RegisterAddr);
            Assert.Null(SendPackage.GetBlock(new byte[0], 1));

            byte[] padded = SendPackage.GetAppend16Data(new byte[20]);
            Assert.Equal(32, padded.Length);
            byte[] aligned = new byte[16];
            Assert.Same(aligned, SendPackage.GetAppend16Data(aligned));
        }
    }
}
