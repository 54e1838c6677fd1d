using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.扩展属性;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2100Pages
{
    [Collection("WinForms")]
    public class ChipICND2100PagesTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(object page, string handler)
        {
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ExtendPageBroadcastsOneWordPerColourWithRedRepeated()
        {
            var chip = new ChipICND2100RGBVExtendProperty();
            chip.BlueProperty.BlueRegValueConfigFirst = 0x1234;
            var proxy = new RecordingProxy();
            var page = new UC_ICND2100ExtendNew { ServerProxy = proxy, SelectedPortName = "COM3" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<CheckBox>(page, "checkBox_Blue").Checked = true;
                Field<ComboBox>(page, "comboBox_BVoltage").SelectedIndex = 5;
                Field<ComboBox>(page, "comboBox_RVoltage").SelectedIndex = 2;
                Click(page, "crystalButton_Send_Click");
                form.Close();
            }

            byte[] data = Assert.Single(proxy.Writes).Data;
            Assert.Equal(new byte[] { 0x69, 0xFF, 0xFF }, new[] { data[0], data[1], data[2] });
            // Blue: the upper 12 bits of its base word, bit 3 ghost elimination, bits 0-2 the voltage code.
            Assert.Equal(0x3D, data[7]);
            Assert.Equal(0x12, data[8]);
            Assert.Equal(2, data[3] & 0x0F);
            Assert.Equal(data[3], data[9]);
            Assert.Equal(data[4], data[10]);
        }

        [Fact]
        public void ExtendPageAdvancedModeTakesTheRawBytesIntoTheChip()
        {
            var page = new UC_ICND2100ExtendNew();
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipICND2100RGBVExtendProperty() };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Click(page, "crystalButton_Advance_Click");
                Field<TextBox>(page, "textBox_GLow").Text = "0E";
                Click(page, "crystalButton_Advance_Click");
                form.Close();
            }

            // 0x0E: ghost elimination on (bit 3), voltage code 6, shown again on the normal page.
            Assert.True(page.Chip2100RGBVExtendPropey.GreenProperty.IsEliminateShadow);
            Assert.Equal(6, page.Chip2100RGBVExtendPropey.GreenProperty.TurningPointVoltage);
        }

        [Fact]
        public void CapabilityPageShowsTheGrayDepthAndBrightEfficiency()
        {
            var scan = new ScanBoardProperty { GrayDepth = 14 };
            using (var page = new UC_Capability_ChipICND2100())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                Assert.Equal("14Bit", Field<Control>(page, "numTextBox_GrayScale").Text);
                Assert.EndsWith("%", Field<Label>(page, "label_BrightEcyValue").Text);
            }
        }
    }
}
