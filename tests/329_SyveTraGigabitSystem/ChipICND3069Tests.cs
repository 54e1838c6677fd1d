using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND3069
{
    [Collection("WinForms")]
    public class ChipICND3069Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroupAndGainsShowPlain()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipICND3069RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var page = new UC_ICND3069Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_RShadowEliminationTime").Value = 3;
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                var gain = Field<UC_ChipCurrentGain>(page, "uC_ChipCurrentGain1");
                var box = Field<TextBox[]>(gain, "_gainTextBoxes")[0];
                Assert.True(float.Parse(box.Text) < 10);   // setDisplayPercentageIsUnable: the plain gain, not a percentage
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipICND3069RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(3, sent.RedProperty.ShadowEliminationTime);
        }

        [Fact]
        public void BadPointRemovalSendsEachColoursBadPixelGain()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipICND3069RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.BadPixelRedGain = 10;
            chip.BadPixelGreenGain = 20;
            chip.BadPixelBlueGain = 30;
            var page = new UC_ICND3069Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                page.GetType().GetMethod("CrystalButton_GetRidOfTheBadPoints_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var gains = Assert.Single(proxy.Writes, w => (((uint)w.HighAddr << 16) | w.LowAddr) == 0x1B000310u);
            Assert.Equal(new byte[] { 10, 42, 20, 42, 30, 42 }, gains.Data);
        }
    }
}
