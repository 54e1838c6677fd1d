using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Xunit;

namespace Tests.TGProtocol
{
    public class TGProtocolParserMendTests8
    {
        // A read request answered with a reply of the length it asked for.
        private static PackageRequestReadData Answered(PackageRequestReadData pack, int length)
        {
            pack.DataLength = length;
            return pack;
        }

        private static PackageRequestReadData Reply(byte[] data)
        {
            var pack = new PackageRequestReadData("COM1", 254, 0, 1, 0, 0, 0, 0, 0, 1000, "t", data.Length, null, null);
            pack.DataLength = data.Length;
            data.CopyTo(pack.Data, 0);
            return pack;
        }

        [Theory]
        [InlineData(70)]
        [InlineData(130)]
        public void PortRepliesPast16And32PortsGiveTheirPortNumber(int port)
        {
            var indexes = new List<int>();
            TGProtocolParser.ParsePortEnable(Answered(TGProtocolParser.ReadPortEnable("COM1", 0, 1000, "p", port, null, null), AddressMapping.PortEnableOccupancy), out int i, out _);
            indexes.Add(i);
            TGProtocolParser.ParsePortWidth(Answered(TGProtocolParser.ReadPortWidth("COM1", 0, 1000, "p", port, null, null), AddressMapping.PortWidthOccupancy), out i, out _);
            indexes.Add(i);
            TGProtocolParser.ParsePortHeight(Answered(TGProtocolParser.ReadPortHeight("COM1", 0, 1000, "p", port, null, null), AddressMapping.PortHeightOccupancy), out i, out _);
            indexes.Add(i);
            TGProtocolParser.ParsePortOffsetX(Answered(TGProtocolParser.ReadPortOffsetX("COM1", 0, 1000, "p", port, null, null), AddressMapping.PortOffsetXOccupancy), out i, out _);
            indexes.Add(i);
            TGProtocolParser.ParsePortOffsetY(Answered(TGProtocolParser.ReadPortOffsetY("COM1", 0, 1000, "p", port, null, null), AddressMapping.PortOffsetYOccupancy), out i, out _);
            indexes.Add(i);

            Assert.Equal(new[] { port, port, port, port, port }, indexes);
        }

        [Fact]
        public void FullAllPortEnableReplyIsParsed()
        {
            PackageRequestReadData pack = TGProtocolParser.ReadAllPortEnable("COM1", 0, 1000, "a", 0, null, null);
            pack = Answered(pack, pack.ReplyDataLength);
            pack.Data[80] = 1;
            pack.Data[367] = 1;

            Assert.True(TGProtocolParser.ParseAllPortEnable(pack, out int[] enable));
            Assert.Equal(1, enable[0]);
            Assert.Equal(1, enable[15]);
        }

        [Fact]
        public void ScannerXComesBackAsX()
        {
            // X sits in the first slot, before Y, as in the scanner position file.
            PackageRequestWriteData write = TGProtocolParser.SetEthernetPortScannerXY("COM1", 0, 1000, "xy", false, 0, 0, 1, 2, null, null);
            Assert.True(TGProtocolParser.ParseEthernetPortScannerXY(Reply(write.Data), out _, out _, out int x, out _));
            Assert.Equal(1, x);

            write = TGProtocolParser.SetDistributeEthernetPortScannerXY("COM1", 0, 1, 0, 1000, "xy", false, 0, 0, 1, 2, null, null);
            Assert.True(TGProtocolParser.ParseDistributeEthernetPortScannerXY(Reply(write.Data), out _, out _, out x, out _));
            Assert.Equal(1, x);
        }

        [Fact]
        public void AutoModeIsWrittenWhereItIsRead()
        {
            PackageRequestWriteData write = TGProtocolParser.SetSingleChipMicyocoSpaceAuto("COM1", 0, 1, 2, 1000, "auto", false, 1, 35.5f, 10f, null, null);
            PackageRequestReadData read = TGProtocolParser.ReadSingleChipMicyocoSpaceAuto("COM1", 0, 1, 2, 1000, "auto", null, null);

            Assert.Equal(read.HighAddr, write.HighAddr);
            Assert.Equal(read.LowAddr, write.LowAddr);
        }

        [Fact]
        public void AllPortOffsetXIsReadFromTheBlockBase()
        {
            PackageRequestReadData read = TGProtocolParser.ReadAllPortOffsetX("COM1", 0, 1000, "ox", 1, null, null);
            PackageRequestReadData height = TGProtocolParser.ReadAllPortHeight("COM1", 0, 1000, "h", 1, null, null);

            Assert.Equal(height.HighAddr, read.HighAddr);
            Assert.Equal(height.LowAddr, read.LowAddr);
        }
    }
}
