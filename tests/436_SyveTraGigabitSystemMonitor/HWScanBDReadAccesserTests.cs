using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Monitor.HWAccesser.Common;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;
using SyveTra.GigabitSystem.Monitor;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.GigabitSystemMonitor436
{
    /// <summary>
    /// The readers fetch the program's one service proxy, so its message-server proxy is the
    /// test double here; the tests of this class run one after another.
    /// </summary>
    public class HWScanBDReadAccesserTests
    {
        private static ScanBDReadRegionAddress Card(byte port)
        {
            return new ScanBDReadRegionAddress("COM3", 0, port, 2);
        }

        /// <summary>Runs one monitor pass over the card and returns what it read.</summary>
        private static ScanBDMonitorInfo ReadPass(FakeServerProxy card, ScanBDReadAddressInfo address, int failReadCount, Dictionary<byte, byte> portLinks, ScanBDReadTypes read = ScanBDReadTypes.Scanner_Monitor)
        {
            ServiceProxyManager.ProxtManager.GetProxy().SetRealProxy(card);
            HWScanBDReadAccesser accesser = new HWScanBDReadAccesser(new HWStatusMonitorConfiguration
            {
                ScanBDRegions = new List<ScanBDReadAddressInfo> { address },
                FailReadCount = failReadCount,
                PortLinks = new Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> { { "COM3", new Dictionary<byte, Dictionary<byte, byte>> { { 0, portLinks } } } },
                ScanBDReads = new List<ScanBDReadTypes> { read }
            });
            List<ScanBDMonitorInfo> result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            accesser.OnALLScanBDMonitorComplate += (s, e) => { result = e.ScanBDMonitors; done.Set(); };
            accesser.ReadMonitor();
            Assert.True(done.WaitOne(30000));
            return Assert.Single(result);
        }

        [Fact]
        public void AMonitorPassReadsTheCardsTemperatureHumidityAndVoltage()
        {
            byte[] monitorBlock = new byte[AddressMapping.Scanner_AllMonitorDataOccupancy];
            monitorBlock[0] = 0x81;   // valid, negative
            monitorBlock[1] = 21;     // 10.5 degrees
            monitorBlock[2] = 0xB2;   // valid, 50 %
            monitorBlock[3] = 0xB2;   // valid, 5.0 V
            FakeServerProxy card = new FakeServerProxy { Answer = monitorBlock };

            ScanBDMonitorInfo info = ReadPass(card, new ScanBDReadAddressInfo { SrcRegionInfo = Card(1) }, 0, new Dictionary<byte, byte> { { 1, 0 } });

            Assert.Equal(MonitorReadResult.OK, info.ReadResult);
            ScanBDMonitorState state = Assert.IsType<ScanBDMonitorState>(info.Monitors[ScanBDReadTypes.Scanner_Monitor]);
            Assert.Equal(new[] { -10.5f, 50f, 5.0f }, new[] { state.ScanBDTemperature.Value, state.ScanBDHumidity.Value, state.ScanBDVoltage.Value }, new FloatComparer());
            Nova.Message.Common.PackageRequestReadData read = Assert.Single(card.Reads);
            Assert.Equal(new object[] { "COM3", (byte)0, (byte)1, (byte)1, (ushort)2 }, new object[] { read.PortName, read.DesAddr, read.DeviceType, read.PortAddr, read.ScanBoardAddr });
            Assert.Equal((uint)AddressMapping.Scanner_AllMonitorDataAddr, ((uint)read.HighAddr << 16) | read.LowAddr);
        }

        [Fact]
        public void ACardBehindAnUnlinkedPortIsReadThroughItsRedundantPath()
        {
            FakeServerProxy card = new FakeServerProxy { Answer = new byte[AddressMapping.Scanner_AllMonitorDataOccupancy] };
            ScanBDReadAddressInfo address = new ScanBDReadAddressInfo { SrcRegionInfo = Card(1), IsHasRedundancy = true, ReduRegionInfo = Card(2) };

            ScanBDMonitorInfo info = ReadPass(card, address, 0, new Dictionary<byte, byte> { { 1, 1 }, { 2, 0 } });

            Assert.Equal((byte)2, Assert.Single(card.Reads).PortAddr);
            Assert.Same(address.ReduRegionInfo, info.ReadRegionInfo);
            Assert.Equal(MonitorReadResult.OK, info.ReadResult);
        }

        [Fact]
        public void ARefusedReadIsRetriedThenReportedAborted()
        {
            FakeServerProxy card = new FakeServerProxy { Refuse = true };

            ScanBDMonitorInfo info = ReadPass(card, new ScanBDReadAddressInfo { SrcRegionInfo = Card(1) }, 2, new Dictionary<byte, byte> { { 1, 0 } });

            Assert.Equal(3, card.Reads.Count);
            Assert.Equal(MonitorReadResult.Abort, info.ReadResult);
            Assert.Equal(MonitorReadResult.Abort, info.Monitors[ScanBDReadTypes.Scanner_Monitor].Result);
        }

        [Fact]
        public void AVersionPassStoresTheFpgaAndMcuVersionsUnderTheCard()
        {
            FakeServerProxy card = new FakeServerProxy { Answer = new byte[] { 7 } };

            ScanBDMonitorInfo info = ReadPass(card, new ScanBDReadAddressInfo { SrcRegionInfo = Card(1) }, 0, new Dictionary<byte, byte> { { 1, 0 } }, ScanBDReadTypes.Scanner_FPGAVersion);

            Assert.Equal(2, card.Reads.Count);
            Assert.IsType<ScanBDFPGAVersion>(info.Monitors[ScanBDReadTypes.Scanner_FPGAVersion]);
            Assert.Equal(7, Assert.IsType<ScanBDMCUVersion>(info.Monitors[ScanBDReadTypes.Scanner_MCUVersion]).McuVersion);
        }

        private class FloatComparer : IEqualityComparer<float>
        {
            public bool Equals(float x, float y) => System.Math.Abs(x - y) < 0.001f;
            public int GetHashCode(float obj) => 0;
        }
    }
}
