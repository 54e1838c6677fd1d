using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.LS9737Decode
{
    [Collection("WinForms")]
    public class UC_LS9737DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageSendsTheRegisterBlockWithTheChosenVoltageAndScanCountThenTheCompensation()
        {
            var proxy = new RecordingProxy();
            var param = new ChipLS9737DecodeParam();
            param.SetDecodeChipDefaultParam();
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            using (var form = new Form())
            {
                var page = new UC_LS9737Decode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                // The loader finds the page by the decode type its parameters carry.
                Assert.Equal(param.DecodeChipType, page.DecodeType);
                form.Controls.Add(page);
                form.Show();
                Field<ComboBox>(page, "comboBox_EliminationVoltage").SelectedIndex = 3;
                typeof(UC_LS9737Decode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(2, proxy.Writes.Count);
            var block = proxy.Writes[0];
            Assert.Equal(0x1B00, block.HighAddr);
            Assert.Equal(0x0200, block.LowAddr);
            Assert.Equal(21 * 8, block.Data.Length);
            Assert.Equal(3, (block.Data[1 * 8] >> 3) & 7);      // voltage bits 2..0 in register 1, bits 5..3
            Assert.Equal(15, block.Data[6 * 8] & 0x3F);          // scan count minus one in register 6
            Assert.Equal(0x018E, proxy.Writes[1].LowAddr);
            Assert.Equal(new[] { param.FirstLineEliminationCompsention }, proxy.Writes[1].Data);
        }

        [Fact]
        public void EliminationVoltageValueReadsAndSetsTheChosenCode()
        {
            var param = new ChipLS9737DecodeParam();
            param.SetDecodeChipDefaultParam();
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            using (var form = new Form())
            {
                var page = new UC_LS9737Decode { ServerProxy = new RecordingProxy(), ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var combo = Field<ComboBox>(page, "comboBox_EliminationVoltage");
                combo.SelectedIndex = 3;
                Assert.Equal(3, page.comboBox_EliminationVoltageValue);
                page.comboBox_EliminationVoltageValue = 35;
                Assert.Equal(9, combo.SelectedIndex);
                Assert.Equal(35, page.comboBox_EliminationVoltageValue);
                form.Close();
            }
        }
    }
}
