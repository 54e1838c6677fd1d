using System.Linq;
using System.Windows.Forms;
using LCTServerProvider;
using SyveTra.Message.Server;
using Xunit;

namespace Tests.SyveTraMessageServer
{
    [Collection("WinForms")]
    public class NetWorkCardTests
    {
        /// <summary>
        /// The server's "Select NetWork Card" dialog lists each of this machine's Ethernet interfaces
        /// (EthernetDeviceEnumerator.GetValidInterface) that the capture library (SharpPcap over
        /// libpcap) names.
        /// </summary>
        [Fact]
        public void SelectNetWorkCardListsTheMachinesEthernetInterfaces()
        {
            using (var frm = new FrmSelectNetWork())
            {
                frm.Show();
                var cards = frm.Controls.OfType<ComboBox>().Single();
                Assert.Equal(EthernetDeviceEnumerator.GetValidInterface().Select(i => i.Description).OrderBy(d => d),
                    cards.Items.Cast<string>().OrderBy(d => d));
            }
        }
    }
}
