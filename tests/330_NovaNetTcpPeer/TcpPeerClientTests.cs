extern alias TcpPeer330;

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TcpPeer330::Nova.Net.TcpPeer;
using Xunit;

namespace Tests.NovaNetTcpPeer
{
    public class TcpPeerClientTests
    {
        private const string Loopback = "127.0.0.1";

        [Fact]
        public void SendsReceivesAndReportsTheRemoteClose()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                using (TcpPeerClient client = new TcpPeerClient())
                {
                    byte[] received = null;
                    ManualResetEvent gotData = new ManualResetEvent(false);
                    ManualResetEvent gotClose = new ManualResetEvent(false);
                    client.ReceiveDataEvent += (s, e) => { received = e.Datagram; gotData.Set(); };
                    client.DisconnectedEvent += (s, e) => gotClose.Set();

                    Assert.True(client.Connect(Loopback, port, 1000));
                    Assert.True(client.IsConnected);
                    Assert.Equal(port, client.RemotePort);
                    Socket server = listener.AcceptSocket();

                    Assert.Equal(0, client.SendBytes(new byte[] { 1, 2, 3, 4 }, 3));
                    byte[] buffer = new byte[16];
                    server.ReceiveTimeout = 5000;
                    int n = server.Receive(buffer);
                    Assert.Equal(new byte[] { 1, 2, 3 }, new ArraySegment<byte>(buffer, 0, n));

                    server.Send(new byte[] { 9, 8 });
                    Assert.True(gotData.WaitOne(5000));
                    Assert.Equal(new byte[] { 9, 8 }, received);

                    server.Shutdown(SocketShutdown.Both);
                    server.Close();
                    Assert.True(gotClose.WaitOne(5000));
                    Assert.False(client.IsConnected);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void HandlerExceptionClosesAndReportsTheConnection()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                using (TcpPeerClient client = new TcpPeerClient())
                {
                    ManualResetEvent gotClose = new ManualResetEvent(false);
                    client.ReceiveDataEvent += (s, e) => { throw new InvalidOperationException(); };
                    client.DisconnectedEvent += (s, e) => gotClose.Set();

                    Assert.True(client.Connect(Loopback, port, 1000));
                    Socket server = listener.AcceptSocket();
                    server.Send(new byte[] { 9, 8 });

                    Assert.True(gotClose.WaitOne(5000));
                    Assert.False(client.IsConnected);
                    server.Close();
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ConnectWhileOpenKeepsTheSession()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                TcpPeerClient client = new TcpPeerClient();
                Assert.True(client.Connect(Loopback, port, 1000));
                Assert.True(client.Connect(Loopback, port + 1, 1000));
                Assert.Equal(port, client.RemotePort);
                int closed = 0;
                client.DisconnectedEvent += (s, e) => closed++;
                client.Close();
                client.Close();
                Assert.False(client.IsConnected);
                Assert.Equal(2, closed);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void FailedConnectAndSendWithoutSessionReportFailure()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            TcpPeerClient client = new TcpPeerClient();
            Assert.False(client.Connect(Loopback, port, 1000));
            Assert.False(client.IsConnected);
            Assert.Equal(port, client.RemotePort);

            bool closed = false;
            client.DisconnectedEvent += (s, e) => closed = true;
            Assert.Equal(-1, client.SendBytes(new byte[] { 1 }, 1));
            Assert.True(closed);
        }
    }
}
