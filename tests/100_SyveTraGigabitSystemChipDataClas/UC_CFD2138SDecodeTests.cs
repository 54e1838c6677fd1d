using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.CFD2138SDecode
{
    [Collection("WinForms")]
    public class UC_CFD2138SDecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheRegisterFieldsAndSendsTheThreeRegisters()
        {
            var proxy = new RecordingProxy();
            // voltage 5, strong blanking; repeat decoding, board discount 3; 5 ICs in series
            var param = new ChipCFD2138SDecodeParam { RegByteOne = 0x0D, RegByteTwo = 0x52, RegByteThree = 0x04 };
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            using (var form = new Form())
            {
                var page = new UC_CFD2138SDecode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<ComboBox>(page, "comboBox_EliminationVoltage");
                Assert.Equal(5, voltage.SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(page, "comboBox_BlankMoudle").SelectedIndex);
                Assert.True(Field<CheckBox>(page, "checkBox_RepeatDecoding").Checked);
                Assert.Equal(5, Field<NumericUpDown>(page, "numericUpDown_NumOfICsInSeries").Value);
                Assert.Equal(3, Field<NumericUpDown>(page, "numericUpDown_DiscountOfBoard").Value);

                voltage.SelectedIndex = 2;
                typeof(UC_CFD2138SDecode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                Assert.Equal(new[] { 0x18E, 0x60, 0xD9 }, proxy.Writes.ConvertAll(w => (int)w.LowAddr));
                Assert.All(proxy.Writes, w => Assert.Equal(0x200, w.HighAddr));
                Assert.Equal(new byte[] { 0x0A }, proxy.Writes[0].Data);
                Assert.Equal(new byte[] { 0x52 }, proxy.Writes[1].Data);
                Assert.Equal(new byte[] { 0x04 }, proxy.Writes[2].Data);
                form.Close();
            }
        }
    }
}
