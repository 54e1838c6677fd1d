using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.LS9716CommonDecode
{
    [Collection("WinForms")]
    public class UC_LS9716CommonDecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheVoltageAndSendsTheRegister()
        {
            var proxy = new RecordingProxy();
            var param = new ChipLS9716CommonDecodeParam { Register = 0xA7 };
            var page = new UC_LS9716CommonDecode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<NumericUpDown>(page, "nud_ShadowEliminationVoltage");
                Assert.Equal(7, voltage.Value);
                Assert.Equal(string.Format("({0:0.00}×VDD)", 9f / 21), Field<Label>(page, "lblVoltageMemo").Text);

                voltage.Value = 13;
                Assert.Equal(string.Format("({0:0.00}×VDD)", 15f / 21), Field<Label>(page, "lblVoltageMemo").Text);
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x200, write.HighAddr);
            Assert.Equal(0x186, write.LowAddr);
            // the upper bits of the register stay as read
            Assert.Equal(new byte[] { 0xAD }, write.Data);
            Assert.Equal(0xAD, ((ChipLS9716CommonDecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).Register);
        }

        [Fact]
        public void PageLoadsAVoltageBelowTheControlRange()
        {
            var param = new ChipLS9716CommonDecodeParam { Register = 0x02 };
            var page = new UC_LS9716CommonDecode { ServerProxy = new RecordingProxy(), ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(5, Field<NumericUpDown>(page, "nud_ShadowEliminationVoltage").Value);
                form.Close();
            }
        }

        [Fact]
        public void RegisterGoesToByte0x186AndToTheDecodeCardCommand()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            Assert.True(new ChipLS9716CommonDecodeParam { Register = 0x3B }.ToArray(board, ref data));
            Assert.Equal(0x3B, data[0x186]);

            var read = new ChipLS9716CommonDecodeParam();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(0x0B, read.ShadowEliminationVoltage);

            var cmd = Assert.Single(read.GetDecodeParamSendList());
            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(0x186, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 0x3B }, cmd.ScanParamDataBytes);
        }
    }
}
