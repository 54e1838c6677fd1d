using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Tests.UINewChip094;
using Xunit;

namespace Tests.SM5368Decode
{
    [Collection("WinForms")]
    public class UC_SM5368DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheVoltageStepAndSendsItsRegister()
        {
            var proxy = new RecordingProxy();
            var page = new UC_SM5368Decode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = new ChipSM5368DecodeParam() } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<NumericUpDown>(page, "numericUpDown_ShadowEliminationVoltage");
                // default register 0x28 is step 11
                Assert.Equal(11, voltage.Value);

                voltage.Value = 3;
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(512, write.HighAddr);
            Assert.Equal(398, write.LowAddr);
            Assert.Equal(new byte[] { (3 - 1) * 4 }, write.Data);
            Assert.Equal(8, ((ChipSM5368DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).Registor);
        }

        [Fact]
        public void ParameterBlockGetsTheRegisterAndTheWorkMode()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            var param = new ChipSM5368DecodeParam { ShadowEliminationVoltage = 16 };
            Assert.True(param.ToArray(board, ref data));
            Assert.Equal(60, data[398]);
            Assert.Equal(0x02, data[358]);

            var read = new ChipSM5368DecodeParam();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(16, read.ShadowEliminationVoltage);

            var cmd = Assert.Single(read.GetDecodeParamSendList());
            Assert.Equal(512, cmd.Address.HightAddress);
            Assert.Equal(398, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 60 }, cmd.ScanParamDataBytes);
        }

        [Fact]
        public void ACopyOfTheRegisterReadFromTheCardSendsTheSameByte()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            data[398] = 42;
            var read = new ChipSM5368DecodeParam();
            Assert.True(read.FromArray(data, ref board));

            var copy = (ChipSM5368DecodeParam)read.Clone();

            Assert.Equal(new byte[] { 42 }, Assert.Single(copy.GetDecodeParamSendList()).ScanParamDataBytes);
        }
    }
}
