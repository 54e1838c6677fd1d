using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI6033
{
    [Collection("WinForms")]
    public class ChipMBI6033Tests
    {
        [Fact]
        public void ParameterTableCarriesTheChipCountAndGclkCodeInTheColourRegisters()
        {
            var chip = new ChipMBI6033RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty { ShiftUnitNum = 432, GCLKRate = 5 };
            chip.UpdateParamer(scan);
            var data = new byte[256];

            Assert.True(chip.ToArray(scan, ref data));

            // 432 shift units / 3 / 4 = 36 chips, stored as 35: green second register bits 9..0
            // hold 2, blue third register bits 15..12 hold 3, bits 10..8 the GCLK code 5.
            Assert.Equal(0x0F, data[0x23]);
            Assert.Equal(new byte[] { 0x00, 0xF3 }, data.Skip(0x8D).Take(2));
            Assert.Equal(new byte[] { 2, 0 }, data.Skip(0xEA + 2).Take(2));
            Assert.Equal(new byte[] { 0x20, 0x35 }, data.Skip(0x71 + 4).Take(2));
            var read = new ChipMBI6033RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(36, read.ICNumber);
            Assert.Equal(5, read.GclkUnitCycle);
        }

        [Fact]
        public void ViewModelLabelsTheDefaultGclkCodeInKHz()
        {
            var vm = new UC_Capability_Chip6033_VM();

            // Code 5 is 156.25 kHz and equals the field's starting value.
            vm.InUIFromData(new SenderProperty { FieldRate = 60 }, new ScanBoardProperty { GCLKRate = 5 });

            Assert.Equal("KHz", vm.GclkUnit);
        }

        [Fact]
        public void CapabilitySharesTheFieldOverTheScanLines()
        {
            var scan = new ScanBoardProperty { DclkUnitCycle = 1, Width = 64, Height = 32 };
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var capability = new ChipMBI6033ScannerCapability();

            Assert.True(capability.UpdateParameters(scan, 60f));

            // 125 x (16.667 - 0.1) x 1000 - 488 = 2070345 clocks over 16 x 18: 7188 units.
            Assert.Equal(7188, capability.TotalUnitNumPerSubField);
            Assert.Equal(7185, capability.MaxLoadedPixels);
        }

        [Fact]
        public void ExtendPageSendsTheTypedRegistersInThreeGroups()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI6033RGBVExtendProperty();
            var page = new UC_MBI6033Extend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = new ScanBoardProperty { ChipPropey = chip, ShiftUnitNum = 12 } };
            string[] texts = { "12", "AB", "00", "00", "00", "00" };
            for (int i = 0; i < texts.Length; i++)
            {
                Field<TextBox>(page, "textBox_Reg" + (i + 1)).Text = texts[i];
            }

            page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });

            Assert.Equal(new[] { 0x8D, 0xEA, 0x71 }, proxy.Writes.Select(w => (int)w.LowAddr));
            Assert.All(proxy.Writes, w => Assert.Equal(0x0200, w.HighAddr));
            Assert.Equal(new byte[] { 0xAB, 0x12 }, proxy.Writes[0].Data.Take(2));
            Assert.Equal(0x12AB, chip.RedProperty.FirstReg);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
