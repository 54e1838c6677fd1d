using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipICND2126
{
    public class ChipICND2126Tests
    {
        [Fact]
        public void RegisterGroupsArePackedIntoTheParameterTableAndReadBack()
        {
            var chip = new ChipICND2126RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = true;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[35] = 9;

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(0, data[35]);
            // Red, green, blue 0xC02B low byte first, then V-red 0x0010 with bit 0 (advanced mode) set.
            Assert.Equal(new byte[] { 0x2B, 0xC0, 0x2B, 0xC0, 0x2B, 0xC0, 0x11, 0x00 }, Sub(data, 141, 8));
            Assert.Equal(new byte[] { 0x0C, 0x41, 0x0A, 0x41, 0x08, 0x41 }, Sub(data, chip.SecondRegisterAddr, 6));
            var read = new ChipICND2126RGBVExtendProperty();
            Assert.True(read.FromFirstGroupBytes(Sub(data, 141, 8)));
            Assert.True(read.IsAdvancedMode);
            Assert.Equal(0xC02B, read.GreenProperty.FirstRegValue);
            Assert.False(read.FromFirstGroupBytes(new byte[7]));
            var shortTable = new byte[130];
            Assert.False(chip.ToArray(new ScanBoardProperty(), ref shortTable));
        }

        [Fact]
        public void GainCommandSendsTheFirstGroup()
        {
            var chip = new ChipICND2126RGBVExtendProperty { RedGain = 40 };

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(141, cmd.Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmd.RegisterData);
            // Steps 0-31 rise by 1.17 %, steps 32-63 by 4.615 %.
            Assert.Equal(0.125f, chip.CurrentGainStepInfo.GainStepMapping[0].CurrentGain, 4);
            Assert.Equal(0.508f, chip.CurrentGainStepInfo.GainStepMapping[32].CurrentGain, 4);
        }

        [Fact]
        public void PageShowsAndWritesTheChannelSettings()
        {
            var chip = new ChipICND2126RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenProperty.InflectionPiont = 2;
            var page = new UC_ICND2126Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(2, Field<NumericUpDown>(page, "numericUpDown_InflectionPiont_G").Value);

                Field<NumericUpDown>(page, "numericUpDown_ShadowEliminationElectric_B").Value = 5;
                Field<CheckBox>(page, "checkBox_ShadowEliminationElectric_R").Checked = false;
                page.SaveDataParam();
                form.Close();
            }

            var saved = (ChipICND2126RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(5, saved.BlueProperty.ShadowEliminationElectric);
            Assert.False(saved.RedProperty.ShadowEliminationEn);
            Assert.Equal(2, saved.GreenProperty.InflectionPiont);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static byte[] Sub(byte[] data, int start, int length)
        {
            var part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
