using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.ReadScanBoardParams
{
    public class ReadScanBoardParametersTests
    {
        [Fact]
        public void SpecialRegisterReadIsTheSameRequestInBothReaders()
        {
            var proxy = new FakeServerProxy() { Refuse = true };
            new ReadScanBoardParameters(proxy, "COM9", null, null).ReadScanner_SpecialGroupRegister(2, 3, 5, 64, 0x00120034);
            new ReadScanBoardParametersNew(proxy, "COM9", null, null).ReadScanner_SpecialGroupRegister(2, 3, 5, 64, 0x00120034);

            Assert.Equal(2, proxy.Reads.Count);
            foreach (var read in proxy.Reads)
            {
                Assert.Equal("COM9", read.PortName);
                Assert.Equal(254, read.ScrAddr);
                Assert.Equal(2, read.DesAddr);
                Assert.Equal(1, read.DeviceType);
                Assert.Equal(3, read.PortAddr);
                Assert.Equal(5, read.ScanBoardAddr);
                Assert.Equal(0x0012, read.HighAddr);
                Assert.Equal(0x0034, read.LowAddr);
                Assert.Equal(0, read.Reserved2);
                Assert.Equal(64, read.ReplyDataLength);
            }
        }

        [Fact]
        public void ReadingDoesNotStartWithoutAUsableServerOrAfterDispose()
        {
            var proxy = new FakeServerProxy();
            Assert.Equal(ReadScanBoardParametersResult.ServerIsInvalid, new ReadScanBoardParameters(null, "COM9", null, null).BeginReadScanBoardParamters());
            Assert.Equal(ReadScanBoardParametersResult.ServerIsInvalid, new ReadScanBoardParameters(proxy, "COM9", null, null).BeginReadScanBoardParamters());

            var reader = new ReadScanBoardParameters(proxy, "COM9", null, null);
            reader.Dispose();
            Assert.Equal(ReadScanBoardParametersResult.ObjIsDispose, reader.BeginReadScanBoardParamters());
            Assert.Empty(proxy.Reads);
        }
    }
}
