using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.VB5628Decode
{
    [Collection("WinForms")]
    public class UC_VB5628DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheLevelAndSendsItsRegisterByte()
        {
            var proxy = new RecordingProxy();
            var param = new ChipVB5628DecodeParam { EliminateShadowElectricPotentialLevel = 6 };
            var page = new UC_VB5628Decode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var level = Field<NumericUpDown>(page, "numericUpDown_EliminateShadowElectricPotentialLevel");
                Assert.Equal(6, level.Value);

                level.Value = 10;
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200, write.HighAddr);
            Assert.Equal(0x018E, write.LowAddr);
            Assert.Equal(new byte[] { 10 + 7 }, write.Data);
            Assert.Equal(10, ((ChipVB5628DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).EliminateShadowElectricPotentialLevel);
        }

        [Fact]
        public void ParameterBlockHoldsTheLevelPlusSevenAtByte398()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            var param = new ChipVB5628DecodeParam();
            param.SetDecodeChipDefaultParam();
            Assert.True(param.ToArray(board, ref data));
            Assert.Equal(15, data[398]);

            data[398] = 9;
            Assert.True(param.FromArray(data, ref board));
            Assert.Equal(2, param.EliminateShadowElectricPotentialLevel);
            Assert.False(param.FromArray(new byte[400], ref board));
        }
    }
}
