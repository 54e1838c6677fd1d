using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipHB200B
{
    public class ChipHB200BTests
    {
        [Fact]
        public void RegisterGroupsArePackedIntoTheParameterTableAndReadBack()
        {
            var chip = new ChipHB200BRGBVExtendProperty { RedGian = 9, HB200B_T1H = 0x123, WorkingMode = 1, AntiInterferenceEn = true };
            var data = new byte[512];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(0x0F, data[0x23]);
            Assert.Equal(9, data[141] & 0x0F);
            // Working mode (bit 6) and anti-interference (bit 3) sit in group two at 234.
            Assert.Equal(0x48, data[234] & 0x48);
            // T1H is the red word of group three at 113, low byte first.
            Assert.Equal(new byte[] { 0x23, 0x01 }, new[] { data[113], data[114] });
            var read = new ChipHB200BRGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(9, read.RedGian);
            Assert.Equal(0x123, read.HB200B_T1H);
            Assert.True(read.AntiInterferenceEn);
            Assert.False(read.FromArray(new byte[511], ref scan));
        }

        [Fact]
        public void OpenDetectionEnableIsTheCodeFiveInItsField()
        {
            var chip = new ChipHB200BRGBVExtendProperty { ChannelOpenDetectionEn = true };

            Assert.Equal(5, (chip.RedFirstReg4 >> 4) & 0x0F);
            chip.RedFirstReg4 = 0x0030;
            Assert.False(chip.ChannelOpenDetectionEn);
        }

        [Fact]
        public void PageShowsTheGainsAndWritesThemBack()
        {
            var chip = new ChipHB200BRGBVExtendProperty { GreenGian = 6, HB200B_T0H = 0x44 };
            var page = new UC_HB200BExtend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(6, Field<NumericUpDown>(page, "numericUpDown_GreenGain").Value);

                Field<NumericUpDown>(page, "numericUpDown_BlueGain").Value = 11;
                Field<CheckBox>(page, "checkBox_ChannelOpenDetectionEn").Checked = true;
                page.SaveDataParam();
                form.Close();
            }

            var saved = (ChipHB200BRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(11, saved.BlueGian);
            Assert.True(saved.ChannelOpenDetectionEn);
            Assert.Equal(0x44, saved.HB200B_T0H);
        }

        [Fact]
        public void CapabilityPageTakesTheSenderFirstAndShowsTheGrayDepthInBits()
        {
            var page = new UC_Capability_ChipHB200B { SenderProperty = new SenderProperty() };
            page.ScanBdProperty = new ScanBoardProperty { GrayDepth = 14, DclkUnitCycle = 125, ChipPropey = new ChipHB200BRGBVExtendProperty() };

            page.UpdateParameters();

            Assert.Equal("14Bit", Field<TextBox>(page, "comboBox_GrayLevel").Text);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
