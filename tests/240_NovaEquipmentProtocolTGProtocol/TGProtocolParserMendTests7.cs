using System;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Xunit;

namespace Tests.TGProtocol
{
    public class TGProtocolParserMendTests7
    {
        [Fact]
        public void PassedFlashCheckIsReadBackAsPassed()
        {
            var info = new CheckModuleFlashResultInfo { IsCheckResult = true, CorrectionCode = 0x1234 };
            PackageRequestWriteData write = TGProtocolParser.SetCheckModuleFlashResult("COM1", 0, 1, 2, 1000, "f", false, info, null, null);

            int length = AddressMapping.CheckModuleFlashResultOccupancy;
            var reply = new PackageRequestReadData("COM1", 254, 0, 1, 0, 0, 0, 0, 0, 1000, "t", length, null, null);
            reply.DataLength = length;
            Array.Copy(write.Data, reply.Data, length);

            Assert.True(TGProtocolParser.ParseCheckModuleFlashResult(reply, out CheckModuleFlashResultInfo read));
            Assert.True(read.IsCheckResult);
            Assert.Equal(0x1234, read.CorrectionCode);
        }

        [Fact]
        public void SourceBackupCountsTenOrMoreGroups()
        {
            PackageRequestWriteData write = TGProtocolParser.WriteSourceBackupInfoNew("COM1", 0, 1000, "sb", false, true, new byte[40], null, null);
            Assert.Equal(10, write.Data[1]);
            Assert.Equal(16, TGProtocolParser.WriteSourceBackupInfoNew("COM1", 0, 1000, "sb", false, true, new byte[64], null, null).Data[1]);
        }
    }
}
