using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipFactory.RT5958.UI;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.DecodeRT5958
{
    [Collection("WinForms")]
    public class UC_RT5958DecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PageLimitsBothMomentsAndBroadcastsThemInOneWrite()
        {
            var proxy = new AckProxy("COM1");
            var board = new ScanBoardProperty { BlankUnitNumPerScan = 25, CtrlEndPoint = 20, RowChangePoint = 3, GCLKDuty = 2, TinyAfterglowMoment = 7 };
            var page = new UC_RT5958Decode { ServerProxy = proxy, SelectedPortName = "COM1", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var afterglow = Field<NumericUpDown>(page, "numericUpDown_ctrlEndPoint1");
                var lineFeed = Field<NumericUpDown>(page, "numericUpDown_lineOccation1");
                // (25 - 20) * 2 and (20 - 3) * 2 + afterglow
                Assert.Equal(7, afterglow.Value);
                Assert.Equal(10, afterglow.Maximum);
                Assert.Equal(41, lineFeed.Maximum);

                afterglow.Value = 9;
                Assert.Equal(43, lineFeed.Maximum);
                lineFeed.Value = 40;
                Assert.Equal(9, board.TinyAfterglowMoment);
                Assert.Equal(40, board.TinyLineFeedMoment);

                Field<Button>(page, "crystalButton_Send").PerformClick();
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x02000165u, AckProxy.Address(write));
            Assert.Equal(new byte[] { 9, 40 }, write.Data);
            Assert.Equal(SystemAddress.SENDER_BROADCAST_ADDRESS, write.DesAddr);
            Assert.Equal(SystemAddress.SCANBOARD_BROADCAST_ADDRESS, write.ScanBoardAddr);
        }

        [Fact]
        public void PageShowsTheStoredLineFeedMoment()
        {
            var board = new ScanBoardProperty { BlankUnitNumPerScan = 25, CtrlEndPoint = 20, RowChangePoint = 3, GCLKDuty = 2, TinyAfterglowMoment = 7, TinyLineFeedMoment = 12 };
            var page = new UC_RT5958Decode { ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(12, Field<NumericUpDown>(page, "numericUpDown_lineOccation1").Value);
                form.Close();
            }
            Assert.Equal(12, board.TinyLineFeedMoment);
        }
    }
}
