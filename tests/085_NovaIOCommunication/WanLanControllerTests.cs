using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.IO.Communication;
using Xunit;

namespace Tests.IOCommunicationWanLan
{
    /// <summary>
    /// The peer's socket setup (16 MiB buffers, keep-alive) slows other tests' short connect
    /// timeouts, so these run apart.
    /// </summary>
    [CollectionDefinition("IOCommunicationWanLan", DisableParallelization = true)]
    public class WanLanCollection
    {
    }

    [Collection("IOCommunicationWanLan")]
    public class WanLanControllerTests
    {
        private static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 200 && !cond(); i++) Thread.Sleep(20);
            return cond();
        }

        [Fact]
        public void Open_Write_AndRead_TalkToTheRemotePeer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var ctl = new WanLanController("127.0.0.1", port);
            try
            {
                ctl.Open();
                Assert.True(ctl.IsOpen);
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    NetworkStream s = server.GetStream();
                    Assert.True(ctl.Write(new byte[] { 9, 1, 2, 3, 9 }, 1, 3));
                    byte[] got = new byte[3];
                    int n = 0;
                    while (n < 3) n += s.Read(got, n, 3 - n);
                    Assert.Equal(new byte[] { 1, 2, 3 }, got);

                    int events = 0;
                    ctl.DataReceived += (o, e) => Interlocked.Increment(ref events);
                    s.Write(new byte[] { 10, 20, 30, 40, 50 }, 0, 5);
                    Assert.True(WaitFor(() => ctl.BytesToRead == 5));
                    Assert.True(WaitFor(() => events > 0));

                    // A partial read returns the oldest bytes and keeps the rest for the next read.
                    byte[] buf = new byte[6];
                    Assert.Equal(2, ctl.Read(buf, 1, 2));
                    Assert.Equal(new byte[] { 0, 10, 20, 0, 0, 0 }, buf);
                    Assert.Equal(3, ctl.Read(buf, 0, 10));
                    Assert.Equal(new byte[] { 30, 40, 50 }, new[] { buf[0], buf[1], buf[2] });
                    Assert.Equal(0, ctl.Read(buf, 0, 6));
                }
                ctl.Close();
                Assert.False(ctl.IsOpen);
            }
            finally
            {
                ctl.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ShrinkingTheReadBufferBelowTheUnreadBytes_KeepsPartialReadsWorking()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var ctl = new WanLanController("127.0.0.1", port);
            try
            {
                ctl.Open();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    server.GetStream().Write(new byte[] { 10, 20, 30, 40, 50 }, 0, 5);
                    Assert.True(WaitFor(() => ctl.BytesToRead == 5));

                    // Only the first three bytes fit the smaller buffer.
                    ctl.ReadBufferSize = 3;
                    byte[] buf = new byte[2];
                    Assert.Equal(2, ctl.Read(buf, 0, 2));
                    Assert.Equal(new byte[] { 10, 20 }, buf);
                    Assert.Equal(1, ctl.BytesToRead);
                }
            }
            finally
            {
                ctl.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void Open_WithNoListener_StaysClosed_AndWriteFails()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var ctl = new WanLanController("127.0.0.1", port);
            ctl.Open();
            Assert.False(ctl.IsOpen);
            Assert.False(ctl.Write(new byte[] { 1 }, 0, 1));
        }
    }
}
