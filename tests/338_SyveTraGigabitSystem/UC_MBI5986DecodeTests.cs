using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Tests.UINewChip094;
using Xunit;

namespace Tests.MBI5986Decode
{
    [Collection("WinForms")]
    public class UC_MBI5986DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheLevelAndSendsTheChosenOne()
        {
            var proxy = new RecordingProxy();
            var param = new ChipMBI5986DecodeParam { EliminateShortCircuitLevel = 5 };
            var page = new UC_MBI5986Decode { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty { DecodeChipParamExtendProp = param } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var level = Field<ComboBox>(page, "cb_EliminateShortCircuitLevel");
                Assert.Equal(1, level.SelectedIndex);

                level.SelectedIndex = 0;
                Field<Button>(page, "Bt_Send").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(512, write.HighAddr);
            Assert.Equal(398, write.LowAddr);
            Assert.Equal(new byte[] { 0 }, write.Data);
            Assert.Equal(0, ((ChipMBI5986DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).EliminateShortCircuitLevel);
        }

        [Fact]
        public void LevelGoesToByte398AndToTheDecodeCardCommand()
        {
            var board = new ScanBoardProperty();
            var data = new byte[512];
            Assert.True(new ChipMBI5986DecodeParam { EliminateShortCircuitLevel = 5 }.ToArray(board, ref data));
            Assert.Equal(5, data[398]);

            var read = new ChipMBI5986DecodeParam();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(5, read.EliminateShortCircuitLevel);
            Assert.False(read.FromArray(new byte[400], ref board));

            var cmd = Assert.Single(read.GetDecodeParamSendList());
            Assert.Equal(512, cmd.Address.HightAddress);
            Assert.Equal(398, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 5 }, cmd.ScanParamDataBytes);
        }
    }
}
