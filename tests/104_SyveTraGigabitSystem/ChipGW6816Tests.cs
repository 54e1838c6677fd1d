using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipGW6816
{
    [Collection("WinForms")]
    public class ChipGW6816Tests
    {
        [Fact]
        public void ParameterTableCarriesTheGainsAndTheCodeTimesAndReadsBack()
        {
            var chip = new ChipGW6816RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedGain = 63;
            chip.BlueGain = 9;
            chip.IsAdvancedMode = true;
            chip.T1H = 0x0123;
            var scan = new ScanBoardProperty();
            var data = new byte[512];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(new byte[] { 63, 0, 0, 0, 9, 0, 1, 0 }, data.Skip(0x8D).Take(8));
            Assert.Equal(new byte[] { 0x23, 0x01, 25, 0, 136, 0, 0, 0 }, data.Skip(0x71).Take(8));
            var read = new ChipGW6816RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(63, read.RedGain);
            Assert.True(read.IsAdvancedMode);
            Assert.Equal(0x0123, read.T1H);
            var shortTable = new byte[511];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void CurrentGainGoesOutAsTheFirstGroup()
        {
            var chip = new ChipGW6816RGBVExtendProperty { GreenGain = 32 };

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(RegisterGroupType.FirstGroup, cmd.RegisterType);
            Assert.Equal(0x0200, cmd.Address.HightAddress);
            Assert.Equal(141, cmd.Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmd.RegisterData);
            chip.GetStepCurrentGain(63, out int step, out float gain);
            Assert.Equal(1f, gain, 3);
        }

        [Fact]
        public void CapabilityPageShowsTheLowTimesAndLoadsTheFieldFromTheCodeCycle()
        {
            var chip = new ChipGW6816RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty { ChipPropey = chip };
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            using (var page = new UC_Capability_ChipGW6816())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                // (16.567 ms x 10^6 - 9 x 136) / (136 x 16) = 7612 pixels, 3 held back.
                Assert.Equal("61", Field<TextBox>(page, "textBox_T1L").Text);
                Assert.Equal(7609, scan.TotalGclkUnitNumPerScan);
                Assert.Equal(16, scan.GrayDepth);

                Field<NumericUpDown>(page, "numericUpDown_CodeCycle").Value = 200;

                Assert.Equal(200, chip.CodeCycle);
                Assert.Equal("125", Field<TextBox>(page, "textBox_T1L").Text);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void FirstGroupCarriesTheFourthChannelGainWithTheAdvancedBit()
        {
            var chip = new ChipGW6816RGBVExtendProperty { VRedGain = 20, IsAdvancedMode = true };

            Assert.Equal(21, chip.GetFirstGroupBytes()[6]);
        }
    }
}
