using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.IpSetting093
{
    [Collection("WinForms")]
    public class LanModeTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Opens the LAN-mode window on the demo controller, clicks the sender's 定位 cell to on when asked, and returns
        /// the locate state the window read back as it opened, with the message its click showed.
        /// </summary>
        private static bool Open(LCTServerProxyTest demo, bool click, out string shown)
        {
            string message = null;
            using (var window = new Frm_LanMode { ServerProxy = demo })
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                {
                    message = b.Controls.Find("lblMessage", true).Single().Text;
                    b.Close();
                });
                window.UpdateLanguage("none.xml", "");
                window.Show();
                var grid = (DataGridView)typeof(Frm_LanMode).GetField("dataGridView_deviceIp", Flags).GetValue(window);
                DataGridViewCell locate = grid.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Locate"];
                bool read = (bool)locate.Value;
                if (click)
                {
                    closer.Start();
                    locate.Value = true;
                    typeof(DataGridView).GetMethod("OnCellContentClick", Flags).Invoke(grid, new object[] { new DataGridViewCellEventArgs(locate.ColumnIndex, 0) });
                }
                window.Close();
                shown = message;
                return read;
            }
        }

        [Fact]
        public void ALocateSetOnTheSenderReadsBackOnWhenTheWindowOpensAgain()
        {
            // The sending card's flash as the program ships it (its demo start copies it from the program folder).
            string block = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\220");
            Directory.CreateDirectory(Path.GetDirectoryName(block));
            byte[] before = File.Exists(block) ? File.ReadAllBytes(block) : null;
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CommonData", "Demonstrate", "Sender", "220"), block, true);
            var demo = new LCTServerProxyTest(false, Path.GetTempPath());
            demo.Initalize();
            try
            {
                string shown;
                Assert.False(Open(demo, true, out shown));
                Assert.Equal("设置成功", shown);
                Assert.True(Open(demo, false, out shown));
            }
            finally
            {
                demo.Terminate();
                if (before == null) File.Delete(block); else File.WriteAllBytes(block, before);
            }
        }
    }
}
