using System.IO;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace Tests.SyveTraGigabitSystemTest
{
    /// <summary>
    /// The brightness page on the demo controller: the global brightness it sends to the receiving cards (240's
    /// SetGlobalBrightness, broadcast) is what 刷新 reads back from their parameter table (025's ScannerPropertyReader).
    /// </summary>
    public class ScannerBrightnessTests
    {
        [Fact]
        public void TheGlobalBrightnessSentToTheDemoCardsIsTheBrightnessTheirParameterTableReadsBack()
        {
            string file = LCTServerProxyTest.APPDATA_PATH + "Scanner\\200";
            Directory.CreateDirectory(LCTServerProxyTest.APPDATA_PATH + "Scanner");
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            File.WriteAllBytes(file, new ScanBoardProperty().ToArray());
            LCTServerProxyTest demo = new LCTServerProxyTest(false, Path.GetTempPath());
            demo.Initalize();
            try
            {
                AutoResetEvent done = new AutoResetEvent(false);
                Assert.True(demo.SendRequestWriteData(TGProtocolParser.SetGlobalBrightness("COM99", 0, 0, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGlobalBrightness", false, 128, null, (s, e) => done.Set())));
                Assert.True(done.WaitOne(5000));
                CompletedReadScanBdPropInfo read = null;
                new ScannerPropertyReader(demo, "COM99").ReadScanBd200ParasInfo(new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 },
                    info => { read = info; done.Set(); });
                Assert.True(done.WaitOne(5000));
                Assert.Equal(ReadConfigRes.Succeed, read.ReadRes);
                Assert.Equal(128, read.ScanBdProperty.Brightness);
            }
            finally
            {
                demo.Terminate();
                if (kept == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllBytes(file, kept);
                }
            }
        }
    }
}
