using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.LCTCommandManager;
using SyveTra.LCTCommandManager.Manager;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.LCTCommandManager
{
    public class CommandCommanderTests
    {
        /// <summary>
        /// One screen on COM1: two cards on sender 0 port 0, one on sender 0 port 1.
        /// </summary>
        private static PhysicalDisplayInfo Display()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(3, 1);
            screen.ScannerRegionList = new List<ScanBoardRegionInfo>
            {
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 },
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 1, Width = 64, Height = 32 },
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 1, ConnectIndex = 0, Width = 64, Height = 32 },
            };
            return new PhysicalDisplayInfo
            {
                LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { screen } } }
            };
        }

        private static OrderResults Wait(System.Action<CompleteOrderEventHandler> order)
        {
            OrderResults result = OrderResults.Exception;
            ManualResetEvent done = new ManualResetEvent(false);
            order(res => { result = res; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return result;
        }

        [Fact]
        public void BrightnessGoesToEachPortBroadcastAtRegister0x02000001()
        {
            AckProxy proxy = new AckProxy("COM1");
            CommandCommander commander = new CommandCommander(proxy, Display());

            Assert.Equal(OrderResults.Success, Wait(h => commander.SendBright(200, h)));

            Assert.Equal(2, proxy.Writes.Count);
            Assert.All(proxy.Writes, w =>
            {
                Assert.Equal(0x02000001u, AckProxy.Address(w));
                Assert.Equal(new byte[] { 200 }, w.Data);
                Assert.Equal(SystemAddress.SCANBOARD_BROADCAST_ADDRESS, w.ScanBoardAddr);
            });
            Assert.Equal(new byte[] { 0, 1 }, proxy.Writes.Select(w => w.PortAddr).OrderBy(p => p).ToArray());
        }

        [Fact]
        public void NothingIsSentWhenThePortIsNotConnected()
        {
            AckProxy proxy = new AckProxy("COM2");
            CommandCommander commander = new CommandCommander(proxy, Display());

            Assert.Equal(OrderResults.Fail, Wait(h => commander.SendBright(10, h)));
            Assert.Empty(proxy.Writes);
        }

        [Fact]
        public void ARefusedWriteStopsTheBatch()
        {
            AckProxy proxy = new AckProxy("COM1") { Refuse = w => true };
            CommandCommander commander = new CommandCommander(proxy, Display());

            Assert.Equal(OrderResults.Fail, Wait(h => commander.SendBright(10, h)));
            Assert.Single(proxy.Writes);
        }

        [Fact]
        public void ColourBrightnessGoesToRegister0x02000002()
        {
            AckProxy proxy = new AckProxy("COM1");
            CommandCommander commander = new CommandCommander(proxy, Display());

            Assert.Equal(OrderResults.Success, Wait(h => commander.SendRGBVBright(new byte[] { 1, 2, 3, 4 }, h)));

            Assert.Equal(2, proxy.Writes.Count);
            Assert.All(proxy.Writes, w =>
            {
                Assert.Equal(0x02000002u, AckProxy.Address(w));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, w.Data);
            });
        }

        [Fact]
        public void ColourRestoreWritesEnableWithMatrixThenTheCorrectionBlock()
        {
            AckProxy proxy = new AckProxy("COM1");
            CommandCommander commander = new CommandCommander(proxy, Display());
            ColorRestoreInfo info = new ColorRestoreInfo();
            info.AdjustMatrix = new ushort[] { 10, 11, 12, 99, 20, 21, 22, 99, 30, 31, 300 };

            Assert.Equal(OrderResults.Success, Wait(h => commander.SendScreenRestoreInfo(new ColorRestoreComand(true, info), h)));

            Assert.Equal(4, proxy.Writes.Count);
            PackageRequestWriteData enable = proxy.Writes[0];
            Assert.Equal(0x02000130u, AckProxy.Address(enable));
            Assert.Equal(new byte[] { 0x02, 10, 11, 12, 20, 21, 22, 30, 31, 44 }, enable.Data);
            Assert.Equal(0x12008000u, AckProxy.Address(proxy.Writes[1]));
            Assert.Equal(info.ToArray(), proxy.Writes[1].Data);
        }

        [Fact]
        public void WithRedundancyBoardsOutsideTheRecordStillGetCommands()
        {
            AckProxy proxy = new AckProxy("COM1");
            var redundancy = new Dictionary<string, List<SenderRedundancyInfo>> { { "COM1", new List<SenderRedundancyInfo> { new SenderRedundancyInfo(0, 0, 1, 0) } } };
            CommandCommander commander = new CommandCommander(proxy, Display(), redundancy);

            Assert.Equal(OrderResults.Success, Wait(h => commander.SendBright(10, h)));
            Assert.Equal(new[] { "0/0", "0/1", "1/0" }, proxy.Writes.Select(w => w.DesAddr + "/" + w.PortAddr).OrderBy(p => p).ToArray());
        }

        [Fact]
        public void ReadingTheFirstCardLeavesTheSaveOnEveryBroadcastAddress()
        {
            // The block at 0x02000000 is both the sender's link status (port 0 linked at byte 0x1F) and the card's property.
            byte[] block = new byte[512];
            block[0x1F] = 0x01;
            AckProxy proxy = new AckProxy("COM1") { Answer = addr => addr == 0x02000000u ? block : null };
            proxy.Table["COM1"].EquipmentInfoList = new List<EquipmentInfo> { new EquipmentInfo() };
            CommandCommander commander = new CommandCommander(proxy, Display());
            ManualResetEvent read = new ManualResetEvent(false), bright = new ManualResetEvent(false);
            commander.ReadScanBoardProperty(args => read.Set());
            Assert.True(read.WaitOne(10000));
            commander.ReadBright(args => bright.Set());
            Assert.True(bright.WaitOne(10000));
            Assert.Contains(proxy.Reads, r => AckProxy.Address(r) == 0x02000001u && r.ScanBoardAddr == 0);

            Assert.Equal(OrderResults.Success, Wait(h => commander.SendSaveParameters(h)));
            Assert.Equal(2, proxy.Writes.Count);
            Assert.All(proxy.Writes, w => Assert.Equal(SystemAddress.SCANBOARD_BROADCAST_ADDRESS, w.ScanBoardAddr));
        }

        [Fact]
        public void SavingAScreenWithoutBoardsReportsNoScreenInfo()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(0, 0);
            var display = new PhysicalDisplayInfo { LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { screen } } } };
            AckProxy proxy = new AckProxy("COM1");

            Assert.Equal(OrderResults.NoScreenInfo, Wait(h => new CommandCommander(proxy, display).SendSaveParameters(h)));
            Assert.Empty(proxy.Writes);
        }
    }
}
