using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SyveTra.Message.Server;
using Xunit;

namespace Tests.SyveTraMessageServer
{
    public class DeviceEnumeratorTests
    {
        [Fact]
        public void WanLanControllerThatAnswersIsListed()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                string name = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
                Assert.Equal(new[] { name }, WanLanDeviceEnumerator.GetAllDevice(name));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void NoAddressOrNoAnswerListsNothing()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.Empty(WanLanDeviceEnumerator.GetAllDevice());
            Assert.Empty(WanLanDeviceEnumerator.GetAllDevice("127.0.0.1:" + closedPort));
        }

        [Fact]
        public void OnlyEthernetInterfacesAreValid()
        {
            var valid = EthernetDeviceEnumerator.GetValidInterface();
            Assert.DoesNotContain(valid, n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            Assert.All(valid, n => Assert.Contains(n.NetworkInterfaceType, new[]
            {
                NetworkInterfaceType.Ethernet, NetworkInterfaceType.Ethernet3Megabit, NetworkInterfaceType.FastEthernetFx,
                NetworkInterfaceType.FastEthernetT, NetworkInterfaceType.GigabitEthernet
            }));
        }

        [Fact]
        public void SelectedCardIsTakenWhenPresent()
        {
            var valid = EthernetDeviceEnumerator.GetValidInterface();
            if (valid.Count == 0)
                return;
            string card = valid[0].Description;
            EthernetDeviceEnumerator.SelectedNetWorkCard = card;
            try
            {
                Assert.Equal(card, EthernetDeviceEnumerator.GetEthernetDevice().First());
            }
            finally
            {
                EthernetDeviceEnumerator.SelectedNetWorkCard = "";
            }
        }
    }
}
