using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Tests.ChipToolChainML;
using Xunit;

namespace Tests.IpSetting093
{
    // Its closer shuts whichever message box is open: it runs with the other form tests, not beside them.
    [Collection("WinForms")]
    public class IpSettingTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Opens the IP page of sender 2 on a proxy that takes writes, fills it, presses OK and
        /// returns the message the page showed.
        /// </summary>
        private static string PressOk(WriteProxy proxy, int mode, string ip, string mask, string gate)
        {
            string shown = null;
            using (var page = new Frm_IpSetting { ServerProxy = proxy, SelectPortName = "COM5", SenderIndex = 2 })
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
                page.UpdateLanguage("none.xml");
                page.Show();
                Field<ComboBox>(page, "comboBox_mode").SelectedIndex = mode;
                Field<IPAddressTextBox>(page, "ipAddressTextBox_ip").Text = ip;
                Field<IPAddressTextBox>(page, "ipAddressTextBox_mask").Text = mask;
                Field<IPAddressTextBox>(page, "ipAddressTextBox_gate").Text = gate;
                closer.Start();
                Field<Button>(page, "crystalButton_ok").PerformClick();
                page.Close();
            }
            return shown;
        }

        [Fact]
        public void ManualAddressIsWrittenToTheSenderThenDhcpIsSwitchedOff()
        {
            var proxy = new WriteProxy();
            Assert.Equal("IP设置成功", PressOk(proxy, 0, "192.168.1.20", "255.255.255.0", "192.168.1.1"));

            Assert.Equal(2, proxy.Writes.Count);
            var address = proxy.Writes[0];
            Assert.Equal(AddressMapping.SenderIPAddr, (uint)((address.HighAddr << 16) | address.LowAddr));
            Assert.Equal(new byte[] { 192, 168, 1, 20, 255, 255, 255, 0, 192, 168, 1, 1 }, address.Data);
            Assert.Equal(2, address.DesAddr);
            Assert.Equal("COM5", address.PortName);
            var dhcp = proxy.Writes[1];
            Assert.Equal(AddressMapping.SenderDhcpAddr, (uint)((dhcp.HighAddr << 16) | dhcp.LowAddr));
            Assert.Equal(new byte[] { 0x00 }, dhcp.Data);
        }

        [Fact]
        public void AutomaticModeOnlySwitchesDhcpOn()
        {
            var proxy = new WriteProxy();
            PressOk(proxy, 1, "", "", "");
            Assert.Equal(new byte[] { 0xA8 }, Assert.Single(proxy.Writes).Data);
        }

        [Fact]
        public void BadAddressMaskOrGatewayIsRefusedBeforeAnythingIsSent()
        {
            var proxy = new WriteProxy();
            Assert.Equal("IP地址参数设置不正确", PressOk(proxy, 0, "127.0.0.5", "255.255.255.0", "127.0.0.1"));
            Assert.Equal("子网掩码参数设置不正确", PressOk(proxy, 0, "10.1.2.3", "255.0.255.0", "10.1.2.1"));
            Assert.Equal("网关参数设置不正确", PressOk(proxy, 0, "10.1.2.3", "255.255.255.0", "10.1.9.1"));
            Assert.Empty(proxy.Writes);

            proxy.Refuse = true;
            Assert.Equal("IP设置失败", PressOk(proxy, 0, "10.1.2.3", "255.255.255.0", "10.1.2.1"));
        }
    }
}
