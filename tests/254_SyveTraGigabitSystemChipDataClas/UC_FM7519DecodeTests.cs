using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.FM7519Decode
{
    [Collection("WinForms")]
    public class UC_FM7519DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheRegisterFieldsAndSendsTheEditedRegister()
        {
            var proxy = new RecordingProxy();
            // bits 2-0 voltage 5, bit 3 enhance off, bits 6-4 blank mode 4 (listed as "3")
            var param = new ChipFM7519DecodeParam { Registor = 0x45 };
            var page = new UC_FM7519Decode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<ComboBox>(page, "comboBox_EliminationVoltage");
                var mode = Field<ComboBox>(page, "comboBox_BlankMoudle");
                var enhance = Field<CheckBox>(page, "checkBox_ShadowEliminationEnhanced");
                Assert.Equal("2.10V", voltage.Text);
                Assert.Equal("3", mode.Text);
                Assert.False(enhance.Checked);

                voltage.SelectedIndex = 1;
                mode.SelectedIndex = 4;
                enhance.Checked = true;
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(512, write.HighAddr);
            Assert.Equal(398, write.LowAddr);
            Assert.Equal(new byte[] { 0x79 }, write.Data);
            Assert.Equal(0x79, ((ChipFM7519DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).Registor);
        }

        [Fact]
        public void RegisterGoesToByte398AndToTheDecodeCardCommand()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            var param = new ChipFM7519DecodeParam { BlankVoltage = 3, ShadowEliminationEnhancedEnable = false, BlankMoudle = 7 };
            Assert.True(param.ToArray(board, ref data));
            Assert.Equal(0x73, data[398]);

            var read = new ChipFM7519DecodeParam();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(3, read.BlankVoltage);
            Assert.False(read.ShadowEliminationEnhancedEnable);
            Assert.Equal(7, read.BlankMoudle);

            var cmd = Assert.Single(read.GetDecodeParamSendList());
            Assert.Equal(512, cmd.Address.HightAddress);
            Assert.Equal(398, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 0x73 }, cmd.ScanParamDataBytes);
        }

        [Fact]
        public void CloneKeepsTheWholeRegisterByte()
        {
            // bit 7 set, as read back from stored data
            var param = new ChipFM7519DecodeParam { Registor = 0xC5 };
            var clone = (ChipFM7519DecodeParam)param.Clone();
            Assert.Equal(0xC5, clone.Registor);
        }
    }
}
