using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.LS9735Decode
{
    [Collection("WinForms")]
    public class UC_LS9735DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheRegisterTableAndSendsItWithTheChosenPotential()
        {
            var proxy = new RecordingProxy();
            var param = new ChipLS9735DecodeParam();
            param.SetDecodeChipDefaultParam();
            param.LineBlankingClamp = 3;
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            using (var form = new Form())
            {
                var page = new UC_LS9735Decode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var grid = Field<DataGridView>(page, "dataGridView_RegistorList");
                Assert.Equal(21, grid.Rows.Count);
                Assert.Equal("21", grid.Rows[0].Cells[1].Value);
                Assert.Equal("98", grid.Rows[1].Cells[2].Value);
                Assert.Equal(3, Field<ComboBox>(page, "comboBox_LineBlankingClamp").SelectedIndex);

                Field<ComboBox>(page, "comboBox_LineBlankingPotential").SelectedIndex = 2;
                Assert.Equal("A0", grid.Rows[13].Cells[2].Value);
                typeof(UC_LS9735Decode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                var write = Assert.Single(proxy.Writes);
                Assert.Equal(0x1B00, write.HighAddr);
                Assert.Equal(0x0200, write.LowAddr);
                Assert.Equal(21 * 8, write.Data.Length);
                // each register word goes low byte first, D0..D3
                Assert.Equal(new byte[] { 0x90, 0x21 }, new[] { write.Data[0], write.Data[1] });
                Assert.Equal(0xA0, write.Data[13 * 8]);
                form.Close();
            }
        }

        [Fact]
        public void CloneKeepsItsOwnRegisters()
        {
            var param = new ChipLS9735DecodeParam();
            param.SetDecodeChipDefaultParam();
            byte voltage = param.EliminationVoltage;

            var copy = (ChipLS9735DecodeParam)param.Clone();
            copy.EliminationVoltage = (byte)(voltage ^ 1);

            Assert.Equal(voltage, param.EliminationVoltage);
        }

        [Fact]
        public void ToArrayReportsSuccessForAFullTableAndFailureForNone()
        {
            var param = new ChipLS9735DecodeParam();
            var data = new byte[512];
            byte[] none = null;

            Assert.True(param.ToArray(null, ref data));
            Assert.False(param.ToArray(null, ref none));
        }
    }
}
