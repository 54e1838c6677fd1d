using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.SM16259Extend
{
    [Collection("WinForms")]
    public class UC_SM16259ExtendTests
    {
        [Fact]
        public void SendWritesTheConfigRegistersTheFourthGroupAndTheSwipeFlag()
        {
            var chip = new ChipSM16259RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new AckProxy("COM3");
            var page = new UC_SM16259Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(5, proxy.Writes.Count);
            Assert.All(proxy.Writes, w => Assert.Equal("COM3", w.PortName));
            Assert.Equal(0x020000F5u, AckProxy.Address(proxy.Writes[3]));
            Assert.Equal(8, proxy.Writes[2].DataLength);
            // The bad-point sweep is off, so its flag byte goes out as 0 (5 when on).
            Assert.Equal(new byte[] { 0 }, proxy.Writes[4].Data.Take(proxy.Writes[4].DataLength).ToArray());
        }
    }
}
