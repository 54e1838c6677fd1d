using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.CapabilityICND2076
{
    [Collection("WinForms")]
    public class CapabilityICND2076Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void GrayClockRatioSetsTheDividerOfTheChipAndTheBoard()
        {
            var chip = new ChipICND2076RGBVExtendProperty();
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 8 };
            using (var page = new UC_Capability_DriverChipICND2076())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty();
                var ratios = Field<ComboBox>(page, "comboBox_GrayClockPMN");

                // 7.8 MHz shift clock: the table above 4 MHz, where R 4.5 is P 9, M 2, N 1.
                ratios.SelectedItem = 4.5f;

                Assert.Equal(new byte[] { 9, 2, 1 }, new[] { chip.GclkFreqP, chip.GclkFreqM, chip.GclkFreqN });
                Assert.Equal(new byte[] { 9, 2, 1 }, new[] { scan.GclkFreqP, scan.GclkFreqM, scan.GclkFreqN });
                Assert.Equal("35.16", Field<TextBox>(page, "textBox_gclkFreq").Text);
            }
        }

        [Fact]
        public void SenderPropertyMayBeSetBeforeTheScanBoard()
        {
            using (var page = new UC_Capability_DriverChipICND2076())
            {
                page.SenderProperty = new SenderProperty();
                page.ScanBdProperty = new ScanBoardProperty { ChipPropey = new ChipICND2076RGBVExtendProperty(), DclkUnitCycle = 8 };
            }
        }
    }
}
