using System.Linq;
using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipLS9005
{
    [Collection("WinForms")]
    public class ChipLS9005Tests
    {
        [Fact]
        public void SendWritesTheScanClocksAndParameterBlocksToEveryScanBoard()
        {
            var chip = new ChipLS9005ExtendProperty { PositiveScan = 3, NegetiveScan = 9, GammaTable = new byte[1536] };
            chip.PmData = new byte[] { 0x11, 0x22 };
            chip.DmFirstData = new byte[] { 0x33 };
            var proxy = new RecordingProxy();
            var page = new UC_LS9005Extend { ServerProxy = proxy, SelectedPortName = "COM5" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip, SubFields = 4, RefNumPerVs = 2 };

            typeof(UC_LS9005Extend).GetMethod("SendData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

            Assert.Equal(ChipType.TypeLS9005, page.ChipType);
            Assert.All(proxy.Writes, w => Assert.Equal("COM5", w.PortName));
            Assert.Equal(3, proxy.Writes[0].Data[0]);
            Assert.Equal(9, proxy.Writes[1].Data[0]);
            Assert.Equal(new byte[] { 4, 0 }, proxy.Writes[2].Data.Take(2).ToArray());   // sub-field count, then the parts
            Assert.Equal(new byte[] { 0x11, 0x22 }, proxy.Writes[4].Data.Take(2).ToArray());
            Assert.Equal(0x33, proxy.Writes[5].Data[0]);
        }
    }
}
