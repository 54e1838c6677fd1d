using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipTBS5266A
{
    [Collection("WinForms")]
    public class ChipTBS5266ATests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ChipTBS5266ARGBVExtendProperty Chip()
        {
            var chip = new ChipTBS5266ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesTheRegisterBlockWithTheShownSettingsThenTheGrayTable()
        {
            var chip = Chip();
            chip.GclkExpect = 0x33;
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 4, GrayDepth = 14 };
            var page = new UC_TBS5266AExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<NumericUpDown>(page, "numericUpDown_HiddenOptimizationOneG").Value = 5;
                Field<CheckBox>(page, "checkBox_HiddenOptimizationTwoB").Checked = true;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x38003C00, 0x38003C01 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.All(proxy.Writes, w => Assert.Equal("COM5", w.PortName));
            byte[] block = proxy.Writes[0].Data;
            // Register 0x0A: green's gear in bits 2-0 (byte 82), blue's enhancement as 2 in bits 5-4 (byte 84).
            Assert.Equal(5, block[0x0A * 8 + 2] & 0x07);
            Assert.Equal(0x20, block[0x0A * 8 + 4] & 0x30);
            // The expected GCLK stays in VRed's fifth register (byte 38).
            Assert.Equal(0x33, block[4 * 8 + 6]);
            Assert.Equal(new byte[] { 0xFF }, proxy.Writes[1].Data);

            var saved = Assert.IsType<ChipTBS5266ARGBVExtendProperty>(scan.ChipPropey);
            Assert.Equal(ChipType.Chip_TBS5266A, saved.ChipType);
            Assert.Equal(5, saved.GreenProperty.OcclusionOptimizationOne);
        }

        [Fact]
        public void CapabilityPageKeepsTheExpectedGclkInTheChip()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 4, GrayDepth = 14 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            using (var page = new UC_Capability_ChipTBS5266A())
            {
                page.ScanBdProperty = scan;
                Field<NumericUpDown>(page, "numericUpDown_GclkExpect").Value = 120;
            }

            Assert.Equal(120, chip.GclkExpect);
            Assert.Equal(120, ((ChipTBS5266ARGBVExtendProperty)chip.Clone()).GclkExpect);
        }
    }
}
