using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND1065
{
    [Collection("WinForms")]
    public class ChipICND1065Tests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipICND1065RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var page = new UC_ICND1065Extend { ServerProxy = proxy, SelectedPortName = "COM8", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_GShadowEliminationTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 3;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipICND1065RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(3, sent.GreenProperty.ShadowEliminationTime);
        }

        [Fact]
        public void GclkDividerTwoIsSentAsTwo()
        {
            var chip = new ChipICND1065RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GclkFreqN = 2;

            var sent = new ChipICND1065RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal(2, sent.GclkFreqN);
        }

        [Fact]
        public void LowDataClockPageKeepsTheStoredDividerAndStoresRatioTwoAsTwo()
        {
            var chip = new ChipICND1065RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GclkFreqP = 5;   // ratio 5 / (2 * 1) = 2.5
            chip.GclkFreqM = 2;
            chip.GclkFreqN = 1;
            var board = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 25 };   // 125 / 25 = 5 MHz
            var page = new UC_Capability_DriverChipICND1065();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.ScanBdProperty = board;
                var combo = (ComboBox)typeof(UC_Capability_DriverChipICND1065).GetField("comboBox_GrayClockPMN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal(2.5f, combo.SelectedItem);
                Assert.Equal(new[] { 5, 2, 1 }, new int[] { chip.GclkFreqP, chip.GclkFreqM, chip.GclkFreqN });
                combo.SelectedItem = 2f;
                form.Close();
            }

            Assert.Equal(2f, (float)chip.GclkFreqP / (chip.GclkFreqM * chip.GclkFreqN));
        }
    }
}
