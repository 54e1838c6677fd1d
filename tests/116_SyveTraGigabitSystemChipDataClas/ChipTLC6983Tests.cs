using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipTLC6983
{
    [Collection("WinForms")]
    public class ChipTLC6983Tests
    {
        private static ChipTLC6983RGBVExtendProperty Chip()
        {
            var chip = new ChipTLC6983RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void DefaultsGoFromTheUiOrderIntoTheRegisterFields()
        {
            var chip = Chip();

            // Register 1 in UI order is 1000 701F 011F: each word goes out low byte first.
            Assert.Equal(new byte[] { 0x00, 0x10, 0x1F, 0x70, 0x1F, 0x01 }, chip.GetSpecialGroupBytes().Take(6));
            Assert.Equal(32, chip.ScanType);
            Assert.Equal(16, chip.SubField);
            Assert.Equal(8, chip.GclkFreqR);
            Assert.Equal(127, chip.RedGain);
            chip.PWMNum = 600;
            chip.SubField = 64;
            Assert.Equal(0x58, chip.ExtendProperty.RegisterArray[12]);
            Assert.Equal(2, chip.ExtendProperty.RegisterArray[13] & 0x03);
            Assert.Equal(0x60, chip.ExtendProperty.RegisterArray[2] & 0xE0);
        }

        [Fact]
        public void CapabilityPageShowsTheRefreshAndThePwmShareOfTheField()
        {
            var chip = Chip();
            chip.PWMNum = 1023;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            using (var page = new UC_Capability_ChipTLC6983())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                // 16 sub-fields x 60 Hz; GCLK 125 / 10 / 2 x 8 = 50 MHz; 1024 GCLKs x 32 lines x 16
                // sub-fields = 10486 us of a 16667 us field.
                Assert.Equal("960", Field<TextBox>(page, "TB_RefreshRate1").Text);
                Assert.Equal("62.91%", Field<Label>(page, "lb_BrightEcyValue").Text);
                Assert.Equal(14, scan.GrayDepth);
            }
        }

        [Fact]
        public void ExtendPageSendsTheRegistersToTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var page = new UC_TLC6983Extend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numUD_RLowGrayBrightComps").Value = 9;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B00, write.HighAddr);
            Assert.Equal(0, write.LowAddr);
            Assert.Equal(96, write.Data.Length);
            Assert.Equal(15, write.Data[2] & 0x1F);
            var saved = (ChipTLC6983RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(9, saved.ExtendProperty.RLowGrayBrightCompensation);
            Assert.Equal(saved.GetSpecialGroupBytes(), write.Data);
        }

        [Fact]
        public void VRedGainKeepsItsOwnValueAndLeavesTheBlueGain()
        {
            var chip = Chip();
            chip.BlueGain = 100;

            chip.VRedGain = 60;

            Assert.Equal(100, chip.BlueGain);
            Assert.Equal(60, chip.VRedGain);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
