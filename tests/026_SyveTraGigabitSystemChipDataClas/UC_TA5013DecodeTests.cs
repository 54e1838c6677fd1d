using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.TA5013Decode
{
    [Collection("WinForms")]
    public class UC_TA5013DecodeTests
    {
        [Fact]
        public void PageShowsTheLevelAndSendsTheEditedRegisterByte()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = new ChipTA5013DecodeParam { Registor = 0x0B } };
            using (var form = new Form())
            {
                var page = new UC_TA5013Decode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var level = (NumericUpDown)typeof(UC_TA5013Decode)
                    .GetField("numUD_ShadowEliminationPotentialLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal(4, level.Value);

                level.Value = 6;
                typeof(UC_TA5013Decode).GetMethod("Bt_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                var write = Assert.Single(proxy.Writes);
                Assert.Equal(0x0200, write.HighAddr);
                Assert.Equal(398, write.LowAddr);
                Assert.Equal(new byte[] { 0x0D }, write.Data);
                Assert.Equal(0x0D, ((ChipTA5013DecodeParam)page.ScanBdProp.DecodeChipParamExtendProp).Registor);
                form.Close();
            }
        }
    }
}
