using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Nova.Data.Resolver;
using Nova.Net.Tcp;
using Nova.SiteManager;
using Xunit;

namespace Tests.NovaSiteManager
{
    /// <summary>
    /// A site (Nova.Net.Tcp client speaking the server's line format) on loopback.
    /// </summary>
    internal sealed class TestSite : IDisposable
    {
        public readonly TcpCli Client = new TcpCli(new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), "\r\n"), "\r\n"));
        public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "site432_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public TestSite()
        {
            Directory.CreateDirectory(_dir);
            Client.ReceivedDatagramEvent += (s, e) => Lines.Add(Encoding.UTF8.GetString(e.Datagram, 0, e.DatagramLength).TrimEnd('\r', '\n'));
        }

        public int Connect(int cmdPort, int filePort)
        {
            return Client.Connect("127.0.0.1", cmdPort, filePort, 5000, _dir);
        }

        public void Send(string line)
        {
            Client.SendBytes(Encoding.UTF8.GetBytes(line + "\r\n"));
        }

        public string Next()
        {
            string line;
            Assert.True(Lines.TryTake(out line, 5000), "no line from the server");
            return line;
        }

        public void Dispose()
        {
            Client.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        public static string TempDir()
        {
            return Path.Combine(Path.GetTempPath(), "srv432_" + Guid.NewGuid().ToString("N"));
        }
    }

    [Collection("NetTcpTransfers")]
    public class SiteManagerServerTests
    {
        private static SiteManagerServer Start(out int siteId, out TestSite site)
        {
            var server = new SiteManagerServer();
            var connected = new ManualResetEvent(false);
            int id = -1;
            server.SiteStatusChanged += (s, e) => { if (e.bConnect) { id = e.SiteId; connected.Set(); } };
            // Ports 0: the system gives the listeners free ports.
            Assert.Equal((int)ServerStartResult.OK, server.Initalize("127.0.0.1", 0, 0, 2, TestSite.TempDir()));
            TcpSvr svr = (TcpSvr)typeof(SiteManagerServer).GetField("_svr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            site = new TestSite();
            Assert.Equal(0, site.Connect(Tests.NetTcp.TcpFileTransferTests.BoundPort(svr, "_cmdPeer"), Tests.NetTcp.TcpFileTransferTests.BoundPort(svr, "_filePeer")));
            Assert.True(connected.WaitOne(5000));
            siteId = id;
            return server;
        }

        [Fact]
        public void SiteRequestIsRaisedAndTheReplyGoesBack()
        {
            SiteManagerServer server = Start(out int siteId, out TestSite site);
            try
            {
                RecvRequestEventArgs got = null;
                server.RecvRequestEvent += (s, e) =>
                {
                    got = e;
                    server.SendReply(new ReplyPackage(e.Request.ClientId, e.Request.SerialNumber, 3, "answer, with comma"));
                };
                var request = new RequestPackage(0, 0, (byte)LCTCommands.KillDisplay, 0, false, "a,b|c", 0, null);
                request.SerialNumber = 41;
                site.Send(SiteManagerServer.PackRequest(request));

                ReplyPackage reply = SiteManagerServer.UnpackReply(siteId, site.Next());
                Assert.Equal(41, reply.SerialNumber);
                Assert.Equal(3, reply.Res);
                Assert.Equal("answer, with comma", reply.Data);
                Assert.Equal(siteId, got.Request.ClientId);
                Assert.Equal((byte)LCTCommands.KillDisplay, got.Request.Cmd);
                Assert.Equal("a,b|c", got.Request.Data);
                Assert.Equal(PackageIntegralityType.Integrality, got.RecvPackIntegrality);
            }
            finally
            {
                server.Terminate();
                site.Dispose();
            }
        }

        [Fact]
        public void SyncRequestWaitsForTheSiteReplyAndFailsOnTimeout()
        {
            SiteManagerServer server = Start(out int siteId, out TestSite site);
            try
            {
                RecvReplyEventArgs replied = null;
                var request = new RequestPackage(siteId, 0, (byte)LCTCommands.GetDisplayCount, 0, true, "q", 5000, (s, e) => replied = e);
                var answer = new Thread(() =>
                {
                    RequestPackage seen = SiteManagerServer.UnpackRequest(siteId, site.Next());
                    site.Send(SiteManagerServer.PackReply(new ReplyPackage(siteId, seen.SerialNumber, 0, "7")));
                });
                answer.Start();
                Assert.True(server.SendRequest(request));
                answer.Join();
                Assert.True(SpinWait.SpinUntil(() => replied != null, 2000));
                Assert.Equal("7", replied.Reply.Data);
                Assert.Same(request, replied.Request);

                var unanswered = new RequestPackage(siteId, 0, (byte)LCTCommands.GetDisplayCount, 0, true, "q", 300, null);
                Assert.False(server.SendRequest(unanswered));
                Assert.False(server.SendRequest(new RequestPackage(siteId + 1000, 0, 1, 0, false, "", 300, null)));
            }
            finally
            {
                server.Terminate();
                site.Dispose();
            }
        }

        [Fact]
        public void MalformedLinesAreNotPackages()
        {
            Assert.Null(SiteManagerServer.UnpackRequest(1, "REQ,1,0,2"));
            Assert.Null(SiteManagerServer.UnpackRequest(1, "REQ,x,0,2,0,"));
            Assert.Null(SiteManagerServer.UnpackRequest(1, "REQ,1,0,2,0,%%%"));
            Assert.Null(SiteManagerServer.UnpackReply(1, "REQ,1,0,"));
            Assert.Null(SiteManagerServer.UnpackReply(1, "REP,1,300,"));
        }
    }
}
