using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5253NewB
{
    [Collection("WinForms")]
    public class ChipMBI5253NewBTests
    {
        [Fact]
        public void SendWritesTheBoardsGrayDepthInTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI5253NewBRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GrayDepth = 14;
            var board = new ScanBoardProperty { ChipPropey = chip, GrayDepth = 13 };
            var page = new UC_MBI5253NewBExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = proxy.Writes.First(w => (((uint)w.HighAddr << 16) | w.LowAddr) == 0x1B000000u);
            var sent = new ChipMBI5253NewBRGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(13, sent.GrayDepth);
        }
    }
}
