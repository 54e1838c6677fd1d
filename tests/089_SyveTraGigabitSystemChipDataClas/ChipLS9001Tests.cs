using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipLS9001
{
    [Collection("WinForms")]
    public class ChipLS9001Tests
    {
        [Fact]
        public void ScanTypeStepCountsTheChipChannelsOfASerialModule()
        {
            var board = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 3, ModCascadeType = ModuleCascadeDiretion.LeftToRight };
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            board.StandardLedModuleProp.SerialColorNum = 3;
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.Scan_1, DriverNumPerColor = 3 };

            Assert.True(new ChipLS9001AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref board));

            Assert.Equal(new[] { 128, 96 }, new[] { board.Width, board.Height });
            Assert.Equal(16, board.StandardLedModuleProp.TotalPointInTable);   // 16 channels x 3 drivers / 3 colours
            Assert.Equal(16 * 3, board.ShiftUnitNum);
        }

        [Fact]
        public void SendWritesTheScanClocksSubfieldsRefreshesAndParameterBlock()
        {
            var chip = new ChipLS9001ExtendProperty { PositiveScan = 4, NegetiveScan = 8 };
            chip.PmData = new byte[] { 0x5A };
            var proxy = new RecordingProxy();
            var page = new UC_LS9001Extend { ServerProxy = proxy, SelectedPortName = "COM2" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip, GammaValue = 28, RefNumPerVs = 2 };

            typeof(UC_LS9001Extend).GetMethod("SendData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

            Assert.Equal(ChipType.LS9001, page.ChipType);
            Assert.Equal(4, proxy.Writes[0].Data[0]);
            Assert.Equal(8, proxy.Writes[1].Data[0]);
            Assert.Equal(2, proxy.Writes[3].Data[0]);
            Assert.Equal(0x5A, proxy.Writes[4].Data[0]);
        }

        [Fact]
        public void LeavingAClearedGainBoxKeepsTheBarValue()
        {
            var page = new UC_LS9001Extend { ServerProxy = new RecordingProxy(), SelectedPortName = "COM2" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipLS9001ExtendProperty() };
            int before = page.hScrollBar_RCurrentGain.Value;
            page.floatNumberTextbox_RCurrentGain.Text = "";

            typeof(UC_LS9001Extend).GetMethod("floatNumberTextbox_RCurrentGain_LostFocus", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { null, System.EventArgs.Empty });

            Assert.Equal(before, page.hScrollBar_RCurrentGain.Value);
        }
    }
}
