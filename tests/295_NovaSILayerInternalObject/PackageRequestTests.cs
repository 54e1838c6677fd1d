using System;
using System.IO;
using Nova.SILayer.InternalCommon;
using Nova.SILayer.InternalObject;
using Xunit;

namespace Tests.SILayerInternalObject
{
    public class PackageRequestTests
    {
        private static PackageRequestWriteData NewDataPackage(string port, byte[] data, int length)
        {
            return new PackageRequestWriteData(port, 1, 2, 3, 4, 5, 0x0001, 0x0010, 6, 3000, "tag", true, data, length, null, null);
        }

        [Fact]
        public void WriteDataRequest_RoundTripsFieldsDataAndEscapedPortName()
        {
            var sent = NewDataPackage("COM1,a/b", new byte[] { 1, 2, 255, 9 }, 3);
            string datagram = sent.MakePackageRequest();
            Assert.EndsWith(",True,Data,3,1/2/255", datagram);

            var got = new PackageRequestWriteData();
            Assert.True(got.UnPackageRequest(datagram));
            Assert.Equal("COM1,a/b", got.PortName);
            Assert.Equal(sent.SerialNum, got.SerialNum);
            Assert.Equal((ushort)5, got.ScanBoardAddr);
            Assert.Equal(PackageTypes.Write, got.PackageType);
            Assert.Equal(PackageWriteTypes.Data, got.WriteType);
            Assert.True(got.bBroadcast);
            Assert.Equal(ProtocolMessageResults.None, got.MessageResult);
            Assert.Equal(new byte[] { 1, 2, 255 }, got.Data);
        }

        [Fact]
        public void WriteDataReply_CarriesAckCode()
        {
            var sent = NewDataPackage("COM2", new byte[] { 7 }, 1);
            sent.AckCode = 0x5A;
            var got = new PackageRequestWriteData();
            Assert.True(got.UnPackageReply(sent.MakePackageReply()));
            Assert.Equal(0x5A, got.AckCode);
            Assert.Equal("COM2", got.PortName);
        }

        [Fact]
        public void UnPackage_ShortOrMismatchedDatagram_IsRejected()
        {
            var got = new PackageRequestWriteData();
            Assert.False(got.UnPackageRequest("1,COM1,3"));
            string datagram = NewDataPackage("COM1", new byte[] { 1, 2 }, 2).MakePackageRequest();
            Assert.False(got.UnPackageRequest(datagram.Replace(",2,1/2", ",3,1/2")));
        }

        [Fact]
        public void GetPartInfo_SplitsDataIntoAddressedParts()
        {
            var package = NewDataPackage("COM1", new byte[600], 600);
            Assert.True(package.GetPartInfo(2, out ushort high, out ushort low, out int size));
            Assert.Equal(3, package.PartCount);
            Assert.Equal((ushort)0x0001, high);
            Assert.Equal((ushort)(0x0010 + 512), low);
            Assert.Equal(88, size);
            Assert.True(package.GetPartInfo(0, out _, out _, out size));
            Assert.Equal(256, size);
            Assert.False(package.PartSendComplete(2));
            Assert.True(package.PartSendComplete(3));

            var whole = NewDataPackage("COM1", new byte[512], 512);
            whole.GetPartInfo(0, out _, out _, out _);
            Assert.Equal(2, whole.PartCount);
        }

        [Fact]
        public void WriteFileRequest_NeedsTheFileOnTheReceivingSide()
        {
            string file = Path.Combine(Path.GetTempPath(), "pkgfile_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[1000]);
            try
            {
                var sent = new PackageRequestWriteFile("COM1", 1, 2, 3, 4, 5, 0, 0, 0, 3000, "t", false, file, 200, null, null);
                string datagram = sent.MakePackageRequest();
                var got = new PackageRequestWriteFile();
                Assert.True(got.UnPackageRequest(datagram));
                Assert.Equal(1000, got.GetPackageDataLength());
                Assert.True(got.GetPartInfo(0, out _, out _, out int size));
                Assert.Equal(4, got.PartCount);
                Assert.Equal(256, size);

                File.Delete(file);
                Assert.False(new PackageRequestWriteFile().UnPackageRequest(datagram));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void WriteFileRequest_KeepsACommaInThePath()
        {
            string file = Path.Combine(Path.GetTempPath(), "pkgfile_" + Guid.NewGuid().ToString("N") + ",copy.bin");
            File.WriteAllBytes(file, new byte[300]);
            try
            {
                string datagram = new PackageRequestWriteFile("COM1", 1, 2, 3, 4, 5, 0, 0, 0, 3000, "t", false, file, 44, null, null).MakePackageRequest();
                var got = new PackageRequestWriteFile();
                Assert.True(got.UnPackageRequest(datagram));
                Assert.Equal(file, got.FileNameWithPath);
                Assert.Equal(44, got.Offset);
                Assert.Equal(300, got.GetPackageDataLength());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
