using System;
using Nova.IO.Communication;
using Xunit;

namespace Tests.IOCommunicationUsb
{
    public class UsbCmdMakerTests
    {
        [Fact]
        public void ReadWrapper_AnnouncesTheReadLength()
        {
            byte[] cmd = new byte[31];
            UsbCmdMaker.MakeReadPackCmd(0x01020304, ref cmd);
            Assert.Equal(new byte[] { 0x55, 0x53, 0x42, 0x43 }, new ArraySegment<byte>(cmd, 0, 4));
            Assert.Equal(new byte[] { 0x04, 0x03, 0x02, 0x01, 0x80, 0x00, 0x10, 0xA3 }, new ArraySegment<byte>(cmd, 8, 8));
            Assert.Equal(0x01, cmd[22]);
        }

        [Fact]
        public void WriteWrapper_AnnouncesTheWriteLength_WithAFreshTag()
        {
            byte[] first = new byte[31], second = new byte[31];
            UsbCmdMaker.MakeWritePackCmd(292, ref first);
            Assert.Equal(new byte[] { 0x24, 0x01, 0x00, 0x00, 0x00, 0x00, 0x10, 0xA2 }, new ArraySegment<byte>(first, 8, 8));
            UsbCmdMaker.MakeWritePackCmd(292, ref second);
            bool sameTag = true;
            for (int i = 4; i < 8; i++) sameTag &= first[i] == second[i];
            Assert.False(sameTag);
        }

        [Fact]
        public void WritePacket_PutsThePayloadBehindA31ByteWrapper()
        {
            byte[] pack = UsbCmdMaker.MakeWritePackCmd(new byte[] { 7, 8, 9 });
            Assert.Equal(34, pack.Length);
            Assert.Equal(new byte[] { 0x55, 0x53, 0x42, 0x43, 0x10, 0x10, 0x66, 0x10, 34, 0, 0, 0, 0, 0, 0x10, 0xA2 }, new ArraySegment<byte>(pack, 0, 16));
            Assert.Equal(new byte[] { 7, 8, 9 }, new ArraySegment<byte>(pack, 31, 3));
        }

        [Fact]
        public void TestPacket_IsTheFixedUnlockFrame()
        {
            byte[] pack = UsbCmdMaker.MakeTestPackCmd();
            Assert.Equal(23, pack.Length);
            Assert.Equal(new byte[] { 0x55, 0xAA, 0x00, 0xE5, 0xFE }, new ArraySegment<byte>(pack, 0, 5));
            Assert.Equal(new byte[] { 0x4C, 0x57 }, new ArraySegment<byte>(pack, 21, 2));
        }

        [Fact]
        public void ValidDataLength_EndsAfterTheStatusBlock_OrIsTheWholeBuffer()
        {
            byte[] buf = new byte[200];
            Assert.Equal(200, UsbCmdMaker.FindValidDataLend(buf));
            buf[100] = 0x55; buf[101] = 0x53; buf[102] = 0x42; buf[103] = 0x53;
            Assert.Equal(113, UsbCmdMaker.FindValidDataLend(buf));
        }

        [Fact]
        public void ValidDataLength_FindsTheMarkerRightAfterAStrayMarkerByte()
        {
            byte[] buf = new byte[200];
            buf[99] = 0x55;
            buf[100] = 0x55; buf[101] = 0x53; buf[102] = 0x42; buf[103] = 0x53;
            Assert.Equal(113, UsbCmdMaker.FindValidDataLend(buf));
        }
    }

    public class UsbControllerTests
    {
        [Fact]
        public void Controller_WithNoMatchingDevice_StaysClosedAndHoldsNoData()
        {
            var usb = new UsbController(@"usb@Port_#0001.Hub_#0001");
            usb.Open();
            Assert.False(usb.IsOpen);
            usb.Write(new byte[64], 0, 64);
            Assert.Equal(0, usb.BytesToRead);
            Assert.Equal(0, usb.Read(new byte[8], 0, 8));
            usb.Close();
        }
    }
}
