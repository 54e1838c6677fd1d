using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.HX6158HDecode
{
    [Collection("WinForms")]
    public class UC_HX6158HDecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheLevelAndSendsItsRegisterByte()
        {
            var proxy = new RecordingProxy();
            var param = new ChipHX6158HDecodeParam { ShadowEliminationPotentialLevel = 3, ShadowEliminationEnhancedEnable = true };
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            using (var form = new Form())
            {
                var page = new UC_HX6158HDecode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var level = Field<ComboBox>(page, "comboBox_ShadowEliminationPotentialLevel");
                var enhanced = Field<CheckBox>(page, "checkBox_ShadowEliminationEnhanced");
                Assert.Equal((byte)3, level.SelectedValue);
                Assert.True(enhanced.Checked);

                level.SelectedIndex = 5;
                enhanced.Checked = false;
                typeof(UC_HX6158HDecode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                var write = Assert.Single(proxy.Writes);
                Assert.Equal(512, write.HighAddr);
                Assert.Equal(398, write.LowAddr);
                // normal mode: bit 4 set, low nibble 8 - level
                Assert.Equal(new byte[] { 0x12 }, write.Data);
                form.Close();
            }
        }
    }
}
