using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCFD335B
{
    [Collection("WinForms")]
    public class ChipCFD335BTests
    {
        [Fact]
        public void SendWritesTheSpecialRegisterGroup()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipCFD335BRGBVExtendProperty() };
            var proxy = new RecordingProxy();
            var page = new UC_CFD335BExtend { ServerProxy = proxy, SelectedPortName = "COM8", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("CrystalBt_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(((ChipCFD335BRGBVExtendProperty)board.ChipPropey).GetSpecialGroupBytes(), write.Data);
        }

        [Fact]
        public void CapabilityTakesTheGclksFromTheSubfieldsAndFitsTheRefreshesInTheField()
        {
            var chip = new ChipCFD335BRGBVExtendProperty { SubField = 4 };
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 4, BlankUnitNumPerScan = 10 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var cap = new ChipCFD335BInfo().ScanBdCap;

            Assert.True(cap.UpdateParameters(board, 60));

            Assert.Equal(264, board.GclkNumPerScan);
            int units = (int)(125 * (1000f / 60 - 0.1f) * 1000);
            int perRefresh = ((264 + 10) * 4 + 8) * 16 + 4 + 4;
            Assert.Equal((int)((units - (5 * 4 + 41 * 4 + 12f)) / perRefresh), board.RefNumPerVs);
            Assert.True(board.TotalGclkUnitNumPerScan >= 264);
        }

        [Fact]
        public void ScanType64IsStoredWholeInRegisterZero()
        {
            var chip = new ChipCFD335BRGBVExtendProperty { ScanType = 64 };

            Assert.Equal(63, (chip.RedProperty.RegisterArray[0] >> 6) & 0x3F);
        }

        [Fact]
        public void LoadingThePageWritesNothingToTheHardware()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipCFD335BRGBVExtendProperty { OpenCircuitDetectionSuspends = true } };
            var proxy = new RecordingProxy();
            var page = new UC_CFD335BExtend { ServerProxy = proxy, SelectedPortName = "COM8", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                form.Close();
            }

            Assert.Empty(proxy.Writes);
        }
    }
}
