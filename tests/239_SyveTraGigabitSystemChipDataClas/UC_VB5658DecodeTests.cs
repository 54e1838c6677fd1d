using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.VB5658Decode
{
    [Collection("WinForms")]
    public class UC_VB5658DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheBoardSettingsAndSendsTheirRegisterByte()
        {
            var proxy = new RecordingProxy();
            var param = new ChipVB5658DecodeParam { EliminateShadowEnhance = false, EliminateShadowElectricPotentialLevel = 3 };
            var page = new UC_VB5658Decode { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var enhance = Field<CheckBox>(page, "checkBox_EliminateShadowEnhance");
                var level = Field<NumericUpDown>(page, "numericUpDown_EliminateShadowElectricPotentialLevel");
                Assert.False(enhance.Checked);
                Assert.Equal(3, level.Value);

                enhance.Checked = true;
                level.Value = 5;
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200, write.HighAddr);
            Assert.Equal(0x018E, write.LowAddr);
            Assert.Equal(new byte[] { 16 - 5 }, write.Data);
            var saved = (ChipVB5658DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp;
            Assert.True(saved.EliminateShadowEnhance);
            Assert.Equal(5, saved.EliminateShadowElectricPotentialLevel);
        }

        [Fact]
        public void ParameterBlockHoldsSwitchAndLevelInByte398()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            Assert.True(new ChipVB5658DecodeParam { EliminateShadowEnhance = false, EliminateShadowElectricPotentialLevel = 4 }.ToArray(board, ref data));
            Assert.Equal(20, data[398]);

            var read = new ChipVB5658DecodeParam { EliminateShadowEnhance = true };
            Assert.True(read.FromArray(data, ref board));
            Assert.False(read.EliminateShadowEnhance);
            Assert.Equal(4, read.EliminateShadowElectricPotentialLevel);

            data[398] = 12;
            Assert.True(read.FromArray(data, ref board));
            Assert.True(read.EliminateShadowEnhance);
            Assert.Equal(4, read.EliminateShadowElectricPotentialLevel);
        }
    }
}
