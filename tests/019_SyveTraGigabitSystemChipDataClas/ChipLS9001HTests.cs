using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipLS9001H
{
    [Collection("WinForms")]
    public class ChipLS9001HTests
    {
        [Fact]
        public void ParameterTableMarksCouplingColouring()
        {
            var chip = new ChipLS9001HExtendProperty();
            var data = new byte[256];
            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(0x0B, data[222]);

            chip.CouplingOptimization = 1;
            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(0x09, data[222]);
            byte[] small = new byte[255];
            Assert.False(chip.ToArray(new ScanBoardProperty(), ref small));
        }

        [Fact]
        public void SendWritesScanClocksThreeColourAndParameterBlocks()
        {
            var chip = new ChipLS9001HExtendProperty { PositiveScan = 4, NegetiveScan = 8, CouplingOptimization = 1 };
            chip.PmData = new byte[] { 0x5A };
            var proxy = new RecordingProxy();
            var page = new UC_LS9001HExtend { ServerProxy = proxy, SelectedPortName = "COM2" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip, GammaValue = 255, RefNumPerVs = 2 };

            typeof(UC_LS9001HExtend).GetMethod("SendData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

            Assert.Equal(ChipType.LS9001H, page.ChipType);
            Assert.Equal(4, proxy.Writes[0].Data[0]);
            Assert.Equal(8, proxy.Writes[1].Data[0]);
            Assert.Equal(9, proxy.Writes[3].Data[0]);   // three-colour register: not coloured
            Assert.Equal(2, proxy.Writes[4].Data[0]);
            Assert.Equal(0x5A, proxy.Writes[5].Data[0]);
        }

        [Fact]
        public void LeavingAnEmptyOrFractionalGainBoxKeepsOrCutsTheGain()
        {
            var page = new UC_LS9001HExtend { ServerProxy = new RecordingProxy(), SelectedPortName = "COM2" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipLS9001HExtendProperty(), GammaValue = 255 };
            var leave = typeof(UC_LS9001HExtend).GetMethod("floatNumberTextbox_RCurrentGain_LostFocus", BindingFlags.Instance | BindingFlags.NonPublic);
            page.hScrollBar_RCurrentGain.Value = 30;

            page.floatNumberTextbox_RCurrentGain.Text = "";
            leave.Invoke(page, new object[] { null, System.EventArgs.Empty });
            Assert.Equal(30, page.hScrollBar_RCurrentGain.Value);

            page.floatNumberTextbox_RCurrentGain.Text = "25.7";
            leave.Invoke(page, new object[] { null, System.EventArgs.Empty });
            Assert.Equal(25, page.hScrollBar_RCurrentGain.Value);
        }
    }
}
