using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.MBI5981Decode
{
    [Collection("WinForms")]
    public class UC_MBI5981DecodeTests
    {
        [Fact]
        public void PageShowsTheGhostLevelAndSavesTheChosenOneIntoTheDecodeData()
        {
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = new ChipMBI5981DecodeParam { GhostEliminationLevel = 2 } };
            using (var form = new Form())
            {
                var page = new UC_MBI5981Decode { ScanBdProp = board };
                form.Controls.Add(page);
                form.Show();
                var level = (ComboBox)typeof(UC_MBI5981Decode)
                    .GetField("comboBox_GhostEliminationLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal((byte)2, level.SelectedValue);

                level.SelectedIndex = 5;
                page.SaveDecodeParam();
                var data = new byte[512];
                Assert.True(page.ScanBdProp.DecodeChipParamExtendProp.ToArray(board, ref data));
                Assert.Equal(5, data[398]);
                form.Close();
            }
        }
    }
}
