using System.Collections.Generic;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.BERDetection;
using SyveTra.GigabitSystem.Common;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.BERDetection
{
    public class BERDetectionAccessorTests
    {
        private static List<ScreenDisplay> OneBoardScreen()
        {
            ScanBoardRegionInfo board = new ScanBoardRegionInfo();
            board.SenderIndex = 0;
            board.PortIndex = 1;
            board.ConnectIndex = 2;
            return new List<ScreenDisplay>
            {
                new ScreenDisplay
                {
                    ScreenSN = "SCR1",
                    LedDisplayInfoList = new List<LEDDisplay>
                    {
                        new LEDDisplay { ComeName = "COM1", ScanBoardRegionInfoList = new List<ScanBoardRegionInfo> { board } }
                    }
                }
            };
        }

        private static List<BitErrorRateRequestData> Read(FakeServerProxy proxy)
        {
            BERDetectionAccessor accessor = new BERDetectionAccessor(proxy, OneBoardScreen());
            List<BitErrorRateRequestData> rows = null;
            ManualResetEvent done = new ManualResetEvent(false);
            accessor.ReadingBitErrorRateEvent += (s, e) => { };
            accessor.FinshedGetAllBitErrorRateEvent += (s, e) =>
            {
                rows = new List<BitErrorRateRequestData>(e.BitErrorRateRequestDataList);
                done.Set();
            };
            accessor.SendBitErrorRateAccessToScanCar("SCR1");
            Assert.True(done.WaitOne(5000));
            return rows;
        }

        [Fact]
        public void ReadingAScreenReportsEachBoardsErrorCount()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 0x05, 0x34, 0x12 } };
            List<BitErrorRateRequestData> rows = Read(proxy);

            BitErrorRateRequestData row = Assert.Single(rows);
            Assert.Equal("COM1", row.CommPort);
            Assert.Equal(2, row.ScanIndex);
            Assert.True(row.IsSuccessRequest);
            Assert.True(row.IsSupportBER);
            Assert.Equal(0x1234, row.BitErrorRate);
        }

        [Fact]
        public void AReadForAnUnknownScreenDoesNotBlockTheNextRead()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 0x05, 1, 0 } };
            BERDetectionAccessor accessor = new BERDetectionAccessor(proxy, OneBoardScreen());
            ManualResetEvent done = new ManualResetEvent(false);
            accessor.ReadingBitErrorRateEvent += (s, e) => { };
            accessor.FinshedGetAllBitErrorRateEvent += (s, e) => done.Set();

            accessor.SendBitErrorRateAccessToScanCar("NO_SUCH_SCREEN");
            accessor.SendBitErrorRateAccessToScanCar("SCR1");

            Assert.True(done.WaitOne(5000));
        }

        [Fact]
        public void AFailedReplyStillGivesARowMarkedUnsuccessful()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 0x05, 1, 0 }, Result = PackageResults.failure };
            BitErrorRateRequestData row = Assert.Single(Read(proxy));
            Assert.False(row.IsSuccessRequest);
            Assert.False(row.IsSupportBER);
            Assert.Equal(0, row.BitErrorRate);
        }

        [Fact]
        public void ABoardWithoutTheMarkerIsReportedAsNotSupported()
        {
            FakeServerProxy proxy = new FakeServerProxy { Answer = new byte[] { 0x00, 1, 0 } };
            BitErrorRateRequestData row = Assert.Single(Read(proxy));
            Assert.True(row.IsSuccessRequest);
            Assert.False(row.IsSupportBER);
        }
    }
}
