using System;
using System.IO;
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

        [Fact]
        public void CalibrationSeriesStartsAtATwoDigitFileNumber()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NT27002S_" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "Test1.txt"), new[] { "01" });
            File.WriteAllLines(Path.Combine(folder, "Test12.txt"), new[] { "12" });
            var proxy = new AnsweringProxy();
            var page = new UC_NT27002SExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipNT27002SRGBVExtendProperty() } };
            try
            {
                using (var form = new Form())
                using (var closer = new Timer { Interval = 50 })
                {
                    closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                    closer.Start();
                    form.Controls.Add(page);
                    form.Show();
                    // what picking D:\cal\Test12.txt in the load dialog leaves behind
                    page.GetType().GetField("myFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, folder);
                    page.GetType().GetField("myFileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, "Test12.txt");
                    page.GetType().GetMethod("crystalButton_SendLoadFile_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(page, new object[] { null, EventArgs.Empty });
                    form.Close();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x12, write.Data[0]);
        }
    }
}
