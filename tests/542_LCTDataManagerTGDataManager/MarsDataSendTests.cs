using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using Nova.Message.Common;
using Xunit;

namespace Tests.LCTDataManagerTGDataManager
{
    public class MarsDataSendTests
    {
        private static readonly ScanBoardPositionNew Position =
            new ScanBoardPositionNew { SelectedPortName = "COM3", SenderIndex = 1, PortIndex = 2, ScanBdIndex = 5 };

        [Fact]
        public void ReadsReceivingCardBlockAtTheSplitAddress()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 7, 8, 9 } };

            byte[] data = MarsDataSend.ReceiveCommandByScanner(proxy, Position, 0x02940010u, "tag", 3);

            Assert.Equal(new byte[] { 7, 8, 9 }, data);
            PackageRequestReadData sent = proxy.Reads[0];
            Assert.Equal("COM3", sent.PortName);
            Assert.Equal(1, sent.DeviceType);
            Assert.Equal(1, sent.DesAddr);
            Assert.Equal(2, sent.PortAddr);
            Assert.Equal(5, sent.ScanBoardAddr);
            Assert.Equal(0x0294, sent.HighAddr);
            Assert.Equal(0x0010, sent.LowAddr);
            Assert.Equal(3, sent.ReplyDataLength);
        }

        [Fact]
        public void SenderReadsGoToTheSendingCard()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 1 } };

            MarsDataSend.ReceiveCommandBySender(proxy, Position, 0x02020020u, "", 1);

            Assert.Equal(0, proxy.Reads[0].DeviceType);
        }

        [Fact]
        public void FailedOrRefusedReadGivesNull()
        {
            FakeServerProxy failed = new FakeServerProxy { Answer = new byte[] { 1 }, Result = PackageResults.timeOut };
            FakeServerProxy refused = new FakeServerProxy { Refuse = true };

            Assert.Null(MarsDataSend.ReceiveCommandByScanner(failed, Position, 0, "", 1));
            Assert.Null(MarsDataSend.ReceiveCommandByScanner(refused, Position, 0, "", 1));
        }
    }
}
