using System.IO;
using System.Linq;
using System.Windows.Forms;
using LCTServerProvider;
using Xunit;

namespace Tests.SyveTraMessageServer
{
    [Collection("WinForms")]
    public class NetWorkCardTests
    {
        /// <summary>
        /// The server's "Select NetWork Card" dialog lists each of this machine's Ethernet interfaces
        /// (under /sys/class/net: type 1, not wireless; the loopback is type 772) that the capture library
        /// (SharpPcap over libpcap) names: without libpcap the list is empty.
        /// </summary>
        [Fact]
        public void SelectNetWorkCardListsTheMachinesEthernetInterfaces()
        {
            using (var frm = new FrmSelectNetWork())
            {
                frm.Show();
                var cards = frm.Controls.OfType<ComboBox>().Single();
                var ethernet = Directory.GetDirectories("/sys/class/net").Where(d => File.ReadAllText(Path.Combine(d, "type")).Trim() == "1" && !Directory.Exists(Path.Combine(d, "wireless")));
                Assert.Equal(ethernet.Select(Path.GetFileName).OrderBy(d => d), cards.Items.Cast<string>().OrderBy(d => d));
            }
        }
    }
}
