using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipHX8128
{
    [Collection("WinForms")]
    public class ChipHX8128Tests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipHX8128RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var page = new UC_HX8128Extend { ServerProxy = proxy, SelectedPortName = "COM9", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numUD_BVanishingTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipHX8128RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(2, sent.BlueProperty.VaniaBeginTime);
        }

        [Fact]
        public void TheChipClockDividersGoToTheBoardGiven()
        {
            var chip = new ChipHX8128RGBVExtendProperty { P = 9, M = 2, N = 4 };
            var board = new ScanBoardProperty { ChipPropey = chip };
            using (new UC_HX8128Extend { ScanBdProp = board }) { }
            Assert.Equal(new[] { 9, 2, 4 }, new int[] { board.GclkFreqP, board.GclkFreqM, board.GclkFreqN });
        }

        [Fact]
        public void AFailedCalculationLeavesTheBoardTiming()
        {
            // The board's chip property is not the HX8128's, so the calculation fails.
            var board = new ScanBoardProperty { TotalUnitNum = 1560 };
            Assert.False(new ChipHX8128AScannerCapability().UpdateParameters(board, 60));
            Assert.Equal(1560, board.TotalUnitNum);
        }
    }
}
