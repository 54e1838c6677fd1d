using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.ScanBdRelay;
using Xunit;

namespace Tests.MBI5988Decode
{
    [Collection("WinForms")]
    public class UC_MBI5988DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheRegisterFieldsAndSendsTheFiveRegisters()
        {
            var proxy = new WriteProxy();
            // ghost elimination on at level 3, overheating on, 3 ICs in series enabled
            var param = new ChipMBI5988DecodeParam { FirstRegValue = 0x4A, SecondRegValue = 0x80, ThirdRegValue = 0x11, FourthRegValue = 0x22, MY5988ICNumber = 0x53 };
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            using (var form = new Form())
            {
                var page = new UC_MBI5988Decode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var level = Field<NumericUpDown>(page, "numericUpDown_GhostEliminationLevel");
                Assert.True(Field<CheckBox>(page, "checkBox_GhostElimination").Checked);
                Assert.Equal(3, level.Value);
                Assert.True(Field<CheckBox>(page, "checkBox__Overheating").Checked);
                Assert.True(Field<CheckBox>(page, "checkBox_ICNumber").Checked);
                Assert.Equal(3, Field<NumericUpDown>(page, "numericUpDown_ICNumber").Value);
                Assert.Equal("4A", Field<TextBox>(page, "textBox_registvalue1").Text);

                level.Value = 6;
                typeof(UC_MBI5988Decode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                Assert.Equal(new[] { 0x18E, 0x60, 0x18F, 0x190, 0xD9 }, proxy.Writes.ConvertAll(w => (int)w.LowAddr));
                Assert.All(proxy.Writes, w => Assert.Equal(0x200, w.HighAddr));
                Assert.Equal(new byte[] { 0x44 }, proxy.Writes[0].Data);
                Assert.Equal(new byte[] { 0x53 }, proxy.Writes[4].Data);
                form.Close();
            }
        }
    }
}
