using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipHX8128
{
    [Collection("WinForms")]
    public class ChipHX8128Tests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipHX8128RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var page = new UC_HX8128Extend { ServerProxy = proxy, SelectedPortName = "COM9", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numUD_BVanishingTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipHX8128RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(2, sent.BlueProperty.VaniaBeginTime);
        }
    }
}
