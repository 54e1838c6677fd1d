using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.DP32020Decode
{
    [Collection("WinForms")]
    public class UC_DP32020DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsVoltageAndPatternAndSendsTheEditedRegister()
        {
            var proxy = new RecordingProxy();
            // voltage index 5 (bit 3 and bits 1-0), open-plus blanking (bit 2)
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = new ChipDP32020DecodeParam { Registor = 0x0D } };
            using (var form = new Form())
            {
                var page = new UC_DP32020Decode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<ComboBox>(page, "cb_BlankVoltage");
                Assert.Equal(5, voltage.SelectedIndex);
                Assert.True(Field<RadioButton>(page, "radioButton_OpenPlusMoudle").Checked);

                voltage.SelectedIndex = 2;
                Field<RadioButton>(page, "radioButton_CommonMoudle").Checked = true;
                typeof(UC_DP32020Decode).GetMethod("Bt_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                var write = Assert.Single(proxy.Writes);
                Assert.Equal(0x200, write.HighAddr);
                Assert.Equal(0x18E, write.LowAddr);
                Assert.Equal(new byte[] { 0x02 }, write.Data);
                form.Close();
            }
        }
    }
}
