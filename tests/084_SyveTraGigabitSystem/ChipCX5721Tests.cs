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

namespace Tests.ChipCX5721
{
    [Collection("WinForms")]
    public class ChipCX5721Tests
    {
        [Fact]
        public void SendWritesTheSpecialRegisterGroup()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipCX5721RGBExtendProperty() };
            var proxy = new AnsweringProxy();
            var page = new UC_CX5721Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = board };
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                closer.Start();
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(((ChipCX5721RGBExtendProperty)board.ChipPropey).GetSpecialGroupBytes(), write.Data);
        }

        [Fact]
        public void ShowingAStoredBadPointFlagSendsNothing()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipCX5721RGBExtendProperty(), BadPointEn = 5 };
            var proxy = new AnsweringProxy();
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                closer.Start();
                var page = new UC_CX5721Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = board };
                form.Controls.Add(page);
                form.Show();
                form.Close();
            }

            Assert.Empty(proxy.Writes);
            Assert.Equal(5, board.BadPointEn);
        }
    }
}
