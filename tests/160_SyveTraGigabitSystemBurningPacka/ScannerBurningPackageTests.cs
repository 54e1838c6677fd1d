using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.BurningPackage;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.BurningPackage160
{
    public class ScannerBurningPackageTests
    {
        [Fact]
        public void CardWithoutTheReadBackFunctionIsReportedAsNotSupported()
        {
            // The card answers the function-list read with a bare module ID and no list, so its
            // functions are looked up the old way, where nothing is known to read packages back.
            var proxy = new AckProxy("COM1") { Answer = addr => new byte[] { 0x34, 0x12 } };
            string folder = Path.Combine(Path.GetTempPath(), "BurningPackage160_" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                var reader = new ScannerBurningPackage(proxy);
                ReadScannerStateEventArgs state = null;
                var done = new ManualResetEvent(false);
                reader.ProgressStateTrackingEvent += (s, e) => { state = e; done.Set(); };

                Assert.False(reader.ReadScannerBurningPackage(folder, false, null));
                Assert.True(reader.ReadScannerBurningPackage(folder, false,
                    new ScannerInfo { PortName = "COM1", SenderAddr = 0, PortAddr = 1, ScanBoardAddr = 2 }));

                Assert.True(done.WaitOne(10000));
                Assert.Equal(RequestPackageProgressState.NotSupport_Read_BurnPack, state.RequestPackageProgressState);
                Assert.Empty(proxy.Writes);
                var read = Assert.Single(proxy.Reads);
                Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)read.DesAddr, read.PortAddr, read.ScanBoardAddr });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
