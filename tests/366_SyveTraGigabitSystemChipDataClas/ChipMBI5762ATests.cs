using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5762A
{
    [Collection("WinForms")]
    public class ChipMBI5762ATests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = new ChipMBI5762ARGBVExtendPropertyDao() };
            var page = new UC_MBI5762AExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RCrossEliminateLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipMBI5762ARGBVExtendPropertyDao();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(2, sent.BlueProperty.OpenCircuitErrorDetectionVoltageLevelR);
        }
    }
}
