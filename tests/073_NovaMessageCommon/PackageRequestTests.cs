using System;
using System.IO;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
using Xunit;

namespace Tests.MessageCommon
{
    public class PackageRequestTests
    {
        private static PackageRequestReadData ReadData(string port, int length)
        {
            return new PackageRequestReadData(port, 1, 2, 3, 4, 0x0506, 0x0007, 0x0800, 9, 1500, "tag", length, null, null);
        }

        private static PackageRequestWriteData WriteData(byte[] data)
        {
            return new PackageRequestWriteData("COM3", 1, 2, 3, 4, 5, 6, 7, 0, 2000, "w", true, data, data.Length, null, null);
        }

        [Fact]
        public void ReadRequestSurvivesTheTextRoundTripWithEscapedPortName()
        {
            PackageRequestReadData sent = ReadData("net,1/a", 600);
            var got = new PackageRequestReadData();
            Assert.True(got.UnPackageRequest(sent.MakePackageRequest()));
            Assert.Equal("net,1/a", got.PortName);
            Assert.Equal(sent.SerialNum, got.SerialNum);
            Assert.Equal(0x0506, got.ScanBoardAddr);
            Assert.Equal(0x0800, got.LowAddr);
            Assert.Equal(1500, got.Timeout);
            Assert.Equal("tag", got.Tag);
            Assert.Equal(CommResults.Ok, got.CommResult);
            Assert.Equal(PackTypes.read, got.PackageType);
            Assert.Equal(600, got.ReplyDataLength);
            Assert.Equal(ReadTypes.data, got.ReadType);
        }

        [Fact]
        public void ReadDataReplyCarriesTheBytesAndAckCode()
        {
            PackageRequestReadData reply = ReadData("COM1", 3);
            reply.DataLength = 3;
            reply.Data[0] = 1; reply.Data[1] = 128; reply.Data[2] = 255;
            reply.PackResult = PackageResults.timeOut;
            var got = new PackageRequestReadData();
            Assert.True(got.UnPackageReply(reply.MakePackageReply()));
            Assert.Equal(new byte[] { 1, 128, 255 }, got.Data);
            Assert.Equal(PackageResults.timeOut, got.PackResult);

            string text = reply.MakePackageReply();
            Assert.False(new PackageRequestReadData().UnPackageReply(text.Replace("1/128/255", "1/128")));
            Assert.False(new PackageRequestReadData().UnPackageReply("1,COM1,3"));
        }

        [Fact]
        public void ReadDataReplyWithoutDataSurvivesTheRoundTrip()
        {
            PackageRequestReadData reply = ReadData("COM1", 4);
            reply.PackResult = PackageResults.timeOut;
            var got = new PackageRequestReadData();
            Assert.True(got.UnPackageReply(reply.MakePackageReply()));
            Assert.Equal(0, got.DataLength);
            Assert.Equal(PackageResults.timeOut, got.PackResult);
        }

        [Fact]
        public void WriteDataRequestSurvivesTheRoundTrip()
        {
            var got = new PackageRequestWriteData();
            Assert.True(got.UnPackageRequest(WriteData(new byte[] { 10, 20, 30 }).MakePackageRequest()));
            Assert.Equal(new byte[] { 10, 20, 30 }, got.Data);
            Assert.True(got.bBroadcast);
            Assert.Equal(WriteTypes.data, got.WriteType);
            Assert.Equal(PackTypes.write, got.PackageType);
        }

        [Fact]
        public void LargeTransfersAreSplitIntoPartsWithCarriedAddresses()
        {
            var read = new PackageRequestReadData("COM1", 0, 0, 0, 0, 0, 1, 65280, 0, 1000, "", 600, null, null);
            ushort high, low;
            int size;
            Assert.True(read.GetPartInfo(0, out high, out low, out size));
            Assert.Equal(new[] { 1, 65280, 256 }, new[] { (int)high, low, size });
            Assert.True(read.GetPartInfo(1, out high, out low, out size));
            Assert.Equal(new[] { 2, 0, 256 }, new[] { (int)high, low, size });
            Assert.True(read.GetPartInfo(2, out high, out low, out size));
            Assert.Equal(new[] { 2, 256, 88 }, new[] { (int)high, low, size });
            Assert.Equal(3, read.PartCount);
            Assert.False(read.PartSendComplete(2));
            Assert.True(read.PartSendComplete(3));

            PackageRequestWriteData write = WriteData(new byte[512]);
            write.GetPartInfo(1, out high, out low, out size);
            Assert.Equal(2, write.PartCount);
            Assert.Equal(256, size);
        }

        [Fact]
        public void CombinationPackagesSeveralRequestsAndRebuildsTheirTypes()
        {
            var combo = new PackageRequestCombination();
            combo.PackageList.Add(ReadData("COM1", 16));
            combo.PackageList.Add(WriteData(new byte[] { 7, 8 }));
            combo.PackageList.Add(new PackageRequestReadMemData("COM1", 0, 0, 0, 0, 0, 0, 0, 0, 1000, "", 4, 123456789012L, null, null));
            string text;
            Assert.True(combo.MakeCombinationPackageRequest(out text));
            Assert.StartsWith("ReadData^", text);

            var back = new PackageRequestCombination();
            Assert.True(back.UnCombinationPackageRequest(text));
            Assert.Equal(3, back.PackageList.Count);
            Assert.Equal(16, Assert.IsType<PackageRequestReadData>(back.PackageList[0]).ReplyDataLength);
            Assert.Equal(new byte[] { 7, 8 }, Assert.IsType<PackageRequestWriteData>(back.PackageList[1]).Data);
            Assert.Equal(123456789012L, Assert.IsType<PackageRequestReadMemData>(back.PackageList[2]).Offset);
        }

        [Fact]
        public void CombinationRefusesEmptyListsZeroLengthReadsAndMissingFiles()
        {
            string text;
            Assert.False(new PackageRequestCombination().MakeCombinationPackageRequest(out text));

            var zeroRead = new PackageRequestCombination();
            zeroRead.PackageList.Add(ReadData("COM1", 0));
            Assert.False(zeroRead.MakeCombinationPackageRequest(out text));
            Assert.Equal("", text);

            var missingFile = new PackageRequestCombination();
            missingFile.PackageList.Add(new PackageRequestWriteFile("COM1", 0, 0, 0, 0, 0, 0, 0, 0, 1000, "", false,
                Path.Combine(Path.GetTempPath(), "missing_" + Guid.NewGuid()), 0, null, null));
            Assert.False(missingFile.MakeCombinationPackageRequest(out text));
        }

        [Fact]
        public void SpecialPackageRoundTrips()
        {
            var sent = new SpecialPackageRequest(5, 800) { StrData = "start" };
            var got = new SpecialPackageRequest();
            Assert.True(got.UnPackage(sent.MakePackage()));
            Assert.Equal(5, got.ID);
            Assert.Equal(800, got.TimeOut);
            Assert.Equal("start", got.StrData);
            Assert.False(got.UnPackage("1,2"));
        }

        private class ReceiveForm : MessageReceiveForm
        {
            public IntPtr Deliver(int msg)
            {
                Message m = Message.Create(IntPtr.Zero, msg, IntPtr.Zero, IntPtr.Zero);
                DefWndProc(ref m);
                return m.Result;
            }
        }

        [Fact]
        public void MessageFormHandsItsMessagesToTheHandler()
        {
            using (var form = new ReceiveForm())
            {
                int seen = 0;
                form.ReceiveMessage += (s, e) => { seen = e.M.Msg; return 42; };
                Assert.Equal(new IntPtr(42), form.Deliver(CommonMessageAPI.MESSAGEID));
                Assert.Equal(CommonMessageAPI.MESSAGEID, seen);
                Assert.Equal(new IntPtr(42), form.Deliver(CommonMessageAPI.OLDMESSAGEID));
            }
            using (var form = new ReceiveForm())
            {
                form.ReceiveMessage += (s, e) => { throw new InvalidOperationException("x"); };
                Assert.Equal(new IntPtr(2), form.Deliver(CommonMessageAPI.MESSAGEID));
            }
        }
    }
}
