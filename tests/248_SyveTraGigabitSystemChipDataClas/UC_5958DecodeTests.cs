using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.UINewChip094;
using Xunit;

namespace Tests.Decode5958
{
    /// <summary>
    /// Records each write and answers it at once with the package's own (successful) results.
    /// </summary>
    internal class AnsweringProxy : RecordingProxy, ILCTServerBaseProxy
    {
        public new bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            base.SendRequestWriteData(pack);
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            return true;
        }
    }

    [Collection("WinForms")]
    public class UC_5958DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageKeepsBothMomentsWithinTheirLimitsAndSendsThem()
        {
            var proxy = new AnsweringProxy();
            var board = new ScanBoardProperty { BlankUnitNumPerScan = 25, CtrlEndPoint = 20, RowChangePoint = 3, DclkUnitCycle = 10, TinyAfterglowMoment = 7, TinyLineFeedMoment = 9 };
            var page = new UC_5958Decode { ServerProxy = proxy, ScanBdProp = board };
            string shown = null;
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    shown = box.Controls.Find("lblMessage", true).Single().Text;
                    box.Close();
                };
                form.Controls.Add(page);
                form.Show();
                var afterglow = Field<NumericUpDown>(page, "numericUpDown_ctrlEndPoint1");
                var lineFeed = Field<NumericUpDown>(page, "numericUpDown_lineOccation1");
                // not a PWM chip: (25 - 20) * 10 and (20 - 3) * 10 + afterglow
                Assert.Equal(7, afterglow.Value);
                Assert.Equal(50, afterglow.Maximum);
                Assert.Equal(9, lineFeed.Value);
                Assert.Equal(177, lineFeed.Maximum);

                afterglow.Value = 30;
                Assert.Equal(200, lineFeed.Maximum);
                lineFeed.Value = 190;
                Assert.Equal(30, board.TinyAfterglowMoment);
                Assert.Equal(190, board.TinyLineFeedMoment);

                closer.Start();
                Field<Button>(page, "crystalButton_SewndData").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x200, write.HighAddr);
            Assert.Equal(0x165, write.LowAddr);
            Assert.Equal(new byte[] { 30, 190 }, write.Data);
            Assert.Equal("发送成功！", shown);
        }
    }
}
