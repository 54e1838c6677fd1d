using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerNetworkLayer;
using Xunit;

namespace Tests.DiscoveryParts
{
    // The scan reads the Mars proxy that the tests of this collection set.
    [Collection("LCTMarsServerProxy")]
    public class DiscoveryTests
    {
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void DoScanListsTheControllersXCenterNamesAndCompletesEachScan()
        {
            int closedPort = FreePort();
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            var discovery = Discovery.Discovery.Instance;
            string oldUrl = discovery.XCenterUrl;
            var controllers = new ManualResetEventSlim();
            var cards = new ManualResetEventSlim();
            var mars = new ManualResetEventSlim();
            Action<ICustomEvent> onControllers = e => controllers.Set();
            Action<ICustomEvent> onCards = e => cards.Set();
            Action<ICustomEvent> onMars = e => mars.Set();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] reply = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/api/v1/xcenter/device/device-list"
                        ? "{\"code\":0,\"data\":[{\"ip\":\"127.0.0.1\",\"apiPort\":" + closedPort + ",\"https\":0,\"mac\":\"00:11:22:33:44:55\"}]}"
                        : "{\"code\":1}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                });
                discovery.XCenterUrl = prefix.TrimEnd('/');
                discovery.AddEventListener(CustomEventEnum.ControllerScanCompleted, onControllers);
                discovery.AddEventListener(CustomEventEnum.ReceiverCardScanCompleted, onCards);
                discovery.AddEventListener(CustomEventEnum.MarsControllerScanCompleted, onMars);
                try
                {
                    discovery.DoScan("");
                    Assert.True(controllers.Wait(TimeSpan.FromSeconds(30)));
                    Assert.True(cards.Wait(TimeSpan.FromSeconds(30)));
                    Assert.True(mars.Wait(TimeSpan.FromSeconds(30)));
                }
                finally
                {
                    discovery.RemoveEventListener(CustomEventEnum.ControllerScanCompleted, onControllers);
                    discovery.RemoveEventListener(CustomEventEnum.ReceiverCardScanCompleted, onCards);
                    discovery.RemoveEventListener(CustomEventEnum.MarsControllerScanCompleted, onMars);
                    discovery.XCenterUrl = oldUrl;
                }
            }
            var device = XxDeviceInfoManagerService.Instance.GetDeviceInfo("127.0.0.1");
            Assert.NotNull(device);
            Assert.Equal(closedPort, device.ApiPort);
            Assert.Equal("00:11:22:33:44:55", device.Mac);
            // The controller does not answer on its API port, so it is not recorded.
            Assert.Null(XxControllerInfoManagerService.Instance.GetControllerInfo("127.0.0.1"));
        }
    }
}
