using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LCTServerProvider;
using Xunit;

namespace Tests.LCTServerProvider
{
    [Collection("MessageServerLinks")]
    public class FrmMainTests
    {
        [Fact]
        public void FrmMain_StartsTheServerWithTheConfiguredSwitches_AndListsTheController()
        {
            string config = Path.Combine(Path.GetTempPath(), "FrmMainTests_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(config, "<SysConfig><IsEnableVirtualSender>true</IsEnableVirtualSender>"
                + "<IsStartCOMController>false</IsStartCOMController><IsStartUSBController>false</IsStartUSBController>"
                + "<IsStartWLanController>false</IsStartWLanController></SysConfig>");
            var frm = new FrmMain(config);
            try
            {
                frm.Show();
                // The server's message window carries the title the clients look for.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == FrmMain.SERVER_FORM_NAME);
                for (int i = 0; i < 300 && frm.EquipmentList.Items.Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                ListViewItem row = Assert.Single(frm.EquipmentList.Items.Cast<ListViewItem>());
                Assert.StartsWith("127.0.0.1:", row.SubItems[0].Text);
                Assert.Equal("Virtual", row.SubItems[1].Text);
                Assert.Equal("0x3101", row.SubItems[2].Text);
            }
            finally
            {
                frm.Close();
                File.Delete(config);
            }
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == FrmMain.SERVER_FORM_NAME);
        }

        [Fact]
        public void FrmSelectNetWork_TakesTheListedCard_OrNoneWithoutCards()
        {
            using (var frm = new FrmSelectNetWork())
            {
                frm.Show();
                var ok = frm.Controls.OfType<Nova.Control.CrystalButton>().Single(b => b.Text == "OK");
                // The list holds the host's capture cards; the test sets its own in their place.
                var cards = frm.Controls.OfType<ComboBox>().Single();
                cards.Items.Clear();
                ok.PerformClick();
                Assert.Equal("", frm.SelectedCard);

                cards.Items.Add("Test card");
                cards.SelectedIndex = 0;
                ok.PerformClick();
                Assert.Equal("Test card", frm.SelectedCard);
            }
        }
    }
}
