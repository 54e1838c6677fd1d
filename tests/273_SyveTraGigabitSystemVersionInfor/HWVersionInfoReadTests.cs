using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.VersionInformation;
using Tests.HWConfigAccessor;
using Xunit;

namespace Tests.VersionInformation
{
    public class HWVersionInfoReadTests
    {
        // A program-info block as the cards hold it: 4 bytes, the version (low byte first), a remark.
        private static byte[] ProgramInfo(byte[] version, string remark)
        {
            byte[] block = new byte[130];
            version.CopyTo(block, 4);
            Encoding.UTF8.GetBytes(remark).CopyTo(block, 8);
            return block;
        }

        private static List<VersionItem> Read(CardMemory card, string port, HWVersionInfoRead reader)
        {
            var items = new List<VersionItem>();
            var done = new ManualResetEvent(false);
            reader.ReadVersionResEvent += (sender, cont) => { lock (items) items.AddRange(cont.VersionList); };
            reader.OnCompletedReadAllResultEvent += (s, e) => done.Set();
            reader.ReadVersionInformation(port);
            Assert.True(done.WaitOne(10000), "the read did not finish");
            lock (items) return items.ToList();
        }

        [Fact]
        public void ReadVersionInformation_OfOneCard_ReportsTheSendingCardMcuAndTheReceivingCardFpgaAndMcuVersions()
        {
            var card = new CardMemory("COM1", 1);
            card.Preset(0, 0, 0, 0x1F, new byte[] { 0x55 });   // a sending card of the new kind
            card.Preset(0, 0, 0, 0x18201000, ProgramInfo(new byte[] { 4, 3, 2, 1 }, "sender mcu"));
            card.Preset(0, 1, 2, AddressMapping.Scanner_FPGAProgramInfoAddr, ProgramInfo(new byte[] { 1, 0, 0x12, 3 }, "rv fpga"));
            card.Preset(0, 1, 2, AddressMapping.Scanner_McuProgramInfoAddr, ProgramInfo(new byte[] { 2, 0, 0, 1 }, "rv mcu"));
            var reader = new HWVersionInfoRead(card) { nSCardType = NSCardType.MCTRL300, IsRefreshAll = false, SenderAddr = 0, PortAddr = 1, ScanderAddr = 2 };

            List<VersionItem> items = Read(card, "COM1", reader);

            VersionItem sender = items.Single(i => i.VersionType == EVersionType.SenderMcu);
            Assert.Equal("4.3.2.1", sender.VersionName);
            Assert.Equal("sender mcu", sender.Remark);
            Assert.True(sender.IsMainVersion);
            VersionItem fpga = items.Single(i => i.VersionType == EVersionType.ScannerFpga);
            Assert.Equal("1.0.12.3", fpga.VersionName);
            Assert.Equal("rv fpga", fpga.Remark);
            Assert.Equal(new[] { "1", "2", "3" }, new[] { fpga.SendName, fpga.NetName, fpga.ScannerName });
            Assert.Equal("2.0.0.1", items.Single(i => i.VersionType == EVersionType.ScannerMcu).VersionName);
        }

        [Fact]
        public void ReadVersionInformation_OnAPortWithoutAController_EndsAtOnceWithoutVersions()
        {
            var card = new CardMemory("COM1", 1);
            var reader = new HWVersionInfoRead(card) { IsRefreshAll = false };

            Assert.Empty(Read(card, "COM7", reader));
        }
    }
}
