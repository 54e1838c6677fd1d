using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI6353
{
    [Collection("WinForms")]
    public class ChipMBI6353Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ExtendPageSendsTheRegistersOfTheThreeChipsAsOneBlock()
        {
            var proxy = new RecordingProxy();
            var page = new UC_MBI6353Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipMBI6353RGBVExtendProperty() } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numUD_GCurrentSetting").Value = 200;
                Field<NumericUpDown>(page, "numUD_BGhost").Value = 5;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(128, write.Data.Length);
            // Register 4 (current setting in its high byte), green chip: bytes 4 * 8 + 2, + 3.
            Assert.Equal(200, write.Data[4 * 8 + 3]);
            // Register 5 bits 15..13 (ghost), blue chip: 5 << 13 = 0xA000.
            Assert.Equal(0xA0, write.Data[5 * 8 + 5]);
            // Register 11: M 51, N 6, O 3 and the PLL bit, on every chip.
            ushort pll = (ushort)(1 << 14 | 51 << 7 | 6 << 2 | 3);
            Assert.Equal(new[] { (byte)pll, (byte)(pll >> 8) }, new[] { write.Data[11 * 8], write.Data[11 * 8 + 1] });
            Assert.Equal(write.Data[11 * 8 + 1], write.Data[11 * 8 + 5]);
        }

        [Fact]
        public void ExtendPageShowsTheNamesOfTheVoltageAndFboItems()
        {
            var page = new UC_MBI6353Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipMBI6353RGBVExtendProperty() } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                foreach (string name in new[] { "comboBox_RVL", "comboBox_BVH", "comboBox_GFboSenseLocation" })
                {
                    var box = Field<ComboBox>(page, name);
                    Assert.Equal(((ComboBoxDataSet)box.Items[0]).Name, box.GetItemText(box.Items[0]));
                }
                form.Close();
            }
        }

        [Fact]
        public void CapabilityPageTakesThePllSettingsFromTheChipTable()
        {
            var chip = new ChipMBI6353RGBVExtendProperty { ScanType = 3 };
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 16 };
            using (var page = new UC_Capability_ChipMBI6353())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 120 };
                Field<ComboBox>(page, "comboBox_partNumPerRef").SelectedItem = 16;

                // Row (120 Hz, scramble 16, 3 scans): DM 7, DT 7, M 55, divider 32, TLPD 14, LED 85.79.
                Assert.Equal(55, chip.M);
                Assert.Equal(7, chip.DummyTime);
                Assert.Equal(7, chip.DieTime);
                Assert.Equal(14, chip.TLPD);
                Assert.Equal(8, chip.Div);
                Assert.Equal(16, chip.Scramble);
                Assert.Equal(2, chip.RedProperty.Scramble);
                Assert.Equal("85.79%", Field<Label>(page, "label_BrightEcyValue").Text);
                Assert.Equal("1920", Field<TextBox>(page, "numTextBox_RefreshRate").Text);
            }
        }
    }
}
