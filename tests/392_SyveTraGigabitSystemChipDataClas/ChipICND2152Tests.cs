using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2152
{
    [Collection("WinForms")]
    public class ChipICND2152Tests
    {
        [Fact]
        public void SpecialGroupRoundTripsEveryColour()
        {
            var chip = new ChipICND2152RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            byte[] bytes = chip.GetSpecialGroupBytes();
            // Register 0 of red (0x1F40) first, low byte first; blue's register 2 is 0x2006.
            Assert.Equal(new byte[] { 0x40, 0x1F }, new[] { bytes[0], bytes[1] });
            Assert.Equal(new byte[] { 0x06, 0x20 }, new[] { bytes[20], bytes[21] });

            var copy = new ChipICND2152RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(bytes));
            Assert.Equal(bytes, copy.GetSpecialGroupBytes());
            Assert.False(copy.FromSpecialGroupBytes(new byte[bytes.Length - 1]));
        }

        [Fact]
        public void GclkPerScanFollowsRegisterBitsFiveAndFour()
        {
            var caculator = new ChipICND2152Caculator();
            var chip = new ChipICND2152RGBVExtendProperty();

            chip.RedProperty.RegValue[0] = 0x0010;
            Assert.Equal(272, caculator.GetGclkNumPerScan(chip));
            chip.RedProperty.RegValue[0] = 0x0030;
            Assert.Equal(528, caculator.GetGclkNumPerScan(chip));
            // The unlisted value 2 falls back to 144.
            chip.RedProperty.RegValue[0] = 0x0020;
            Assert.Equal(144, caculator.GetGclkNumPerScan(chip));
        }

        [Fact]
        public void OpeningTheExtendPageSendsNothing()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipICND2152RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RemoveBadPointEnable = true;
            using (var form = new Form())
            {
                form.Controls.Add(new UC_ICND2152Extend { ServerProxy = proxy, SelectedPortName = "COM9", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } });
                form.Show();
                form.Close();
            }
            Assert.Empty(proxy.Writes);
        }

        [Fact]
        public void AStoredGclkDutyOf75PercentShowsAs75()
        {
            var chip = new ChipICND2152RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            // 75 % of a GCLK count of 10 is stored as 8 (80 %).
            using (var page = new UC_Capability_ChipICND2152 { ScanBdProperty = new ScanBoardProperty { ChipPropey = chip, GCLKRate = 10, GCLKDuty = 8 } })
            {
                var box = (ComboBox)page.GetType().GetField("comboBoxWithTooltip_GCLKOccupy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal("75", box.Text);
            }
        }
    }
}
