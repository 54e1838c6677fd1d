using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.Decode5958;
using Xunit;

namespace Tests.ChipNT27002S
{
    [Collection("WinForms")]
    public class ChipNT27002STests
    {
        [Fact]
        public void PageSendsTheSpecialBlockAndBothGroupsToTheChipRegisters()
        {
            var chip = new ChipNT27002SRGBVExtendProperty();
            chip.RedProperty.FirstRegValue = 0x1234;
            chip.VRedProperty.SecondRegValue = 0x0A0B;
            var board = new ScanBoardProperty { ChipPropey = chip };
            var proxy = new AnsweringProxy();
            var page = new UC_NT27002SExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = board };
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                closer.Start();
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x0200008D, 0x020000EA },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var sent = new ChipNT27002SRGBVExtendProperty();
            Assert.True(sent.FromFirstGroupBytes(proxy.Writes[1].Data));
            Assert.True(sent.FromSecondGroupBytes(proxy.Writes[2].Data));
            Assert.Equal(0x1234, sent.RedProperty.FirstRegValue);
            Assert.Equal(0x0A0B, sent.VRedProperty.SecondRegValue);
        }
    }
}
