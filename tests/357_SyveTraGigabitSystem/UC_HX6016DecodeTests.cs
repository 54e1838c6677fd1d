using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Tests.UINewChip094;
using Xunit;

namespace Tests.HX6016Decode
{
    [Collection("WinForms")]
    public class UC_HX6016DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheVoltageLevelAndSendsItsRegister()
        {
            var proxy = new RecordingProxy();
            var param = new ChipHX6016DecodeParam { BlankVoltageLevel = 3 };
            var page = new UC_HX6016Decode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var level = Field<NumericUpDown>(page, "numericUpDown_EliminateShadowLevel");
                Assert.Equal(3, level.Value);

                level.Value = 12;
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200, write.HighAddr);
            Assert.Equal(0x018E, write.LowAddr);
            Assert.Equal(new byte[] { 12 + 7 }, write.Data);
            Assert.Equal(12, ((ChipHX6016DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).BlankVoltageLevel);
        }

        [Fact]
        public void RegisterHoldsTheLevelPlusSevenAtByte398()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            var param = new ChipHX6016DecodeParam();
            Assert.Equal(8, param.BlankVoltageLevel);
            param.BlankVoltageLevel = 5;
            Assert.True(param.ToArray(board, ref data));
            Assert.Equal(12, data[398]);

            var read = new ChipHX6016DecodeParam();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(5, read.BlankVoltageLevel);
            read.Registor = 3;
            // below the first level's register value it reads as level 1
            Assert.Equal(1, read.BlankVoltageLevel);

            var cmd = Assert.Single(param.GetDecodeParamSendList());
            Assert.Equal(0x0200, cmd.Address.HightAddress);
            Assert.Equal(0x018E, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 12 }, cmd.ScanParamDataBytes);
        }
    }
}
