using System.Net;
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
            // A port held by a socket that does not listen refuses every connection.
            using (var bound = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                bound.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                Assert.Empty(WanLanDeviceEnumerator.GetAllDevice());
                Assert.Empty(WanLanDeviceEnumerator.GetAllDevice("127.0.0.1:" + ((IPEndPoint)bound.LocalEndPoint).Port));
            }
        }
    }
}
