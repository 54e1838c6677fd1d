extern alias UI275;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.BLL;
using SyveTra.GigabitSystem.UI.View;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Tests.ScanBdRelay;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUIView
{
    public class CommandOperaTests
    {
        [Fact]
        public void SetModuleStatuLight_SendsTheModulePositionToItsScanBoard()
        {
            WriteProxy proxy = new WriteProxy();
            var module = new Nova.Control.ScanBoardGridBindObj();
            module.ScanBoardAndModuleInfo.ScanBordInfo = new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 2, ConnectIndex = 5 };
            module.ScanBoardAndModuleInfo.ModuleData = new FlashRunTimeInfo { BusIndex = 3, ConnectFlashIndex = 4, NumsInBus = 6 };

            Assert.True(new CommandOpera(proxy, "COM7").SetModuleStatuLight(true, module));

            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            // mode 1 (set the test light), on, bus, modules on the bus, module, polarity 0, bin, colour flag R+G+B
            Assert.Equal(new byte[] { 1, (byte)WRITE_COMM_VALUE.E_SET_PIXEL_ON_COMM, 3, 6, 4, 0, 0, 0, 3, 0, 0 }, write.Data);
            Assert.Equal("COM7", write.PortName);
            Assert.Equal(1, write.DesAddr);
            Assert.Equal(2, write.PortAddr);
            Assert.Equal(5, write.ScanBoardAddr);
        }

        [Fact]
        public void SendCMModeCommand_WithoutAPosition_BroadcastsToEveryCard()
        {
            WriteProxy proxy = new WriteProxy();

            Assert.True(new CommandOpera(proxy, "COM7").SendCMModeCommand(false));

            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            Assert.Equal(new byte[] { (byte)WRITE_COMM_VALUE.E_USE_WARNING_OFF }, write.Data);
            Assert.Equal(0xFF, write.DesAddr);
            Assert.Equal(0xFFFF, write.ScanBoardAddr);
        }
    }
}
