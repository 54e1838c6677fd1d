using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.Decode5958;
using Xunit;

namespace Tests.ChipNT27003
{
    [Collection("WinForms")]
    public class ChipNT27003Tests
    {
        [Fact]
        public void SendWritesTheRegisterBlockThenTheFirstAndSecondGroups()
        {
            var proxy = new AnsweringProxy();
            var chip = new ChipNT27003RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip };
            var page = new UC_NT27003Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_PrechargeVoltagG", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 3;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x0200008D, 0x020000EA }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            var sent = new ChipNT27003RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(proxy.Writes[0].Data));
            Assert.Equal(3, sent.PrechargeVoltagG);
        }

        [Fact]
        public void CurrentGainIsSentInAllFourRegisterCopies()
        {
            var chip = new ChipNT27003RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.CurrentGainR = 300;

            byte[] bytes = chip.GetSpecialGroupBytes();
            int row = 512 + 32 * 11;
            // Row 11 holds red register 11 of copies 147, 98, 49 and 0 at offsets 0, 4, 8 and 12.
            foreach (int offset in new[] { 0, 4, 8, 12 })
            {
                Assert.Equal(300, (bytes[row + offset] | (bytes[row + offset + 1] << 8)) & 0x1FF);
            }
        }
    }
}
