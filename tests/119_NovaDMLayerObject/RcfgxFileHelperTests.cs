using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nova.DMLayer.Object.Cabinet;
using Xunit;

namespace Tests.NovaDMLayerObject
{
    public class RcfgxFileHelperTests
    {
        private static byte[] Block(uint address, byte[] payload)
        {
            var block = new List<byte>();
            block.AddRange(BitConverter.GetBytes((uint)(32 + payload.Length)));
            block.AddRange(new byte[2]);
            block.AddRange(BitConverter.GetBytes(address));
            block.AddRange(BitConverter.GetBytes((uint)payload.Length));
            block.AddRange(new byte[1 + 17]);
            block.AddRange(payload);
            return block.ToArray();
        }

        [Fact]
        public void BlocksLandInBuffersKeyedByTheirStartAddress()
        {
            byte[] first = Enumerable.Range(1, 16).Select(b => (byte)b).ToArray();
            byte[] data = new byte[64]
                .Concat(Block(0x02000010, first))
                .Concat(Block(0x30000000, new byte[] { 9, 8, 7, 6 }))
                .ToArray();

            Dictionary<uint, byte[]> bin = RcfgxFileHelper.ParseBinData(data);

            // Addresses starting 0x02 share one 0x200-byte buffer at 0x02000000.
            Assert.Equal(0x200, bin[0x02000000].Length);
            Assert.Equal(first, bin[0x02000000].Skip(0x10).Take(16).ToArray());
            Assert.Equal(0, bin[0x02000000][0x0F]);
            Assert.Equal(new byte[] { 9, 8, 7, 6 }, bin[0x30000000]);
        }

        [Fact]
        public void BlockShorterThanItsHeaderIsRejected()
        {
            byte[] data = new byte[64].Concat(BitConverter.GetBytes(16u)).Concat(new byte[40]).ToArray();

            Assert.Throws<InvalidDataException>(() => RcfgxFileHelper.ParseBinData(data));
        }

        [Fact]
        public void NoFileNameIsNotAnRcfgxFile()
        {
            var result = RcfgxFileHelper.ReadRcfgxFile("");

            Assert.False(result.IsRcfgxFile);
            Assert.Null(result.binData);
        }
    }
}
