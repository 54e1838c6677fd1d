using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Nova.Data.Resolver;
using Nova.Net.Tcp;
using Xunit;

namespace Tests.NetTcp
{
    /// <summary>
    /// The transfers block pool threads (the receive side pauses inside its callbacks), so they run
    /// apart from the other tests' short connect timeouts.
    /// </summary>
    [CollectionDefinition("NetTcpTransfers", DisableParallelization = true)]
    public class NetTcpTransfersCollection
    {
    }

    [Collection("NetTcpTransfers")]
    public class TcpFileTransferTests
    {
        /// <summary>The port that the system gave one of the server's listeners (started on port 0).</summary>
        internal static int BoundPort(TcpSvr server, string peer)
        {
            object listener = typeof(TcpSvr).GetField(peer, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            Socket socket = (Socket)listener.GetType().GetField("_listenSocket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(listener);
            return ((IPEndPoint)socket.LocalEndPoint).Port;
        }

        private static IResolver LineResolver()
        {
            return new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), "\r\n"), "\r\n");
        }

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tcp431_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void SinglePort_ClientDatagramReachesTheServer()
        {
            var server = new TcpSvr(4, LineResolver());
            var client = new TcpCli(LineResolver());
            string got = null;
            var received = new ManualResetEvent(false);
            server.ReceivedDatagramEvent += (s, e) => { got = Encoding.UTF8.GetString(e.Datagram); received.Set(); };
            try
            {
                Assert.Equal(0, server.Start("127.0.0.1", 0));
                Assert.Equal(0, client.Connect("127.0.0.1", BoundPort(server, "_cmdPeer")));
                byte[] data = Encoding.UTF8.GetBytes("first\r\nsec");
                client.SendBytes(data);
                Assert.True(received.WaitOne(5000));
                Assert.Equal("first\r\n", got);
            }
            finally
            {
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void DoublePort_SentFileIsStoredAndChecked()
        {
            string srcDir = TempDir(), dstDir = TempDir();
            string src = Path.Combine(srcDir, "screen.bin");
            byte[] content = new byte[300000];
            new Random(7).NextBytes(content);
            File.WriteAllBytes(src, content);

            var server = new TcpSvr(4, LineResolver());
            var client = new TcpCli(LineResolver());
            RecvFileOverEventArgs recvOver = null, remoteOver = null;
            var serverDone = new ManualResetEvent(false);
            var clientDone = new ManualResetEvent(false);
            server.RecvFileOverEvent += (s, e) => { recvOver = e; serverDone.Set(); };
            client.RemoteRecvFileOverEvent += (s, e) => { remoteOver = e; clientDone.Set(); };
            try
            {
                Assert.Equal(0, server.Start("127.0.0.1", 0, 0, dstDir));
                Assert.Equal(0, client.Connect("127.0.0.1", BoundPort(server, "_cmdPeer"), BoundPort(server, "_filePeer"), 5000, srcDir));
                client.SendFile(src, "added", 9);

                Assert.True(serverDone.WaitOne(20000));
                Assert.Equal(RecvFileResult.OK, recvOver.Res);
                // The file is stored under the receive path with the sender's file name.
                Assert.Equal(server.RecvFilePath + "screen.bin", recvOver.FileName);
                Assert.Equal("added", recvOver.AddedInfo);
                Assert.Equal(content, File.ReadAllBytes(recvOver.FileName));
                Assert.True(clientDone.WaitOne(20000));
                Assert.Equal(RecvFileResult.OK, remoteOver.Res);
            }
            finally
            {
                client.Dispose();
                server.Dispose();
                try { Directory.Delete(srcDir, true); Directory.Delete(dstDir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void DoublePort_AfterACheckCodeErrorTheNextFileIsReceived()
        {
            string srcDir = TempDir(), dstDir = TempDir();
            string src = Path.Combine(srcDir, "screen.bin");
            byte[] content = new byte[1000];
            new Random(7).NextBytes(content);
            File.WriteAllBytes(src, content);

            var server = new TcpSvr(4, LineResolver());
            var client = new TcpCli(LineResolver());
            var results = new System.Collections.Concurrent.BlockingCollection<RecvFileResult>();
            server.RecvFileOverEvent += (s, e) => results.Add(e.Res);
            try
            {
                Assert.Equal(0, server.Start("127.0.0.1", 0, 0, dstDir));
                Assert.Equal(0, client.Connect("127.0.0.1", BoundPort(server, "_cmdPeer"), BoundPort(server, "_filePeer"), 5000, srcDir));
                RecvFileResult res;
                // A file of that name and length is held open elsewhere, so its check code cannot be made.
                string held = server.RecvFilePath + "screen.bin";
                File.WriteAllBytes(held, new byte[content.Length]);
                using (new FileStream(held, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    client.SendFile(src, "first", 1);
                    Assert.True(results.TryTake(out res, 20000));
                    Assert.Equal(RecvFileResult.createCheckCodeError, res);
                }

                // The server is not left waiting for data of the first file.
                client.SendFile(src, "second", 2);
                Assert.True(results.TryTake(out res, 20000));
                Assert.Equal(RecvFileResult.OK, res);
                Assert.Equal(content, File.ReadAllBytes(held));
            }
            finally
            {
                client.Dispose();
                server.Dispose();
                try { Directory.Delete(srcDir, true); Directory.Delete(dstDir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void StreamFileIO_InterruptedWriteKeepsItsLengthForResume()
        {
            string dir = TempDir();
            string target = Path.Combine(dir, "part.bin");
            var writer = new StreamFileIO();
            try
            {
                Assert.True(writer.CreateWriteFile(target, 10, true));
                Assert.False(writer.WriteFile(new byte[] { 1, 2, 3, 4 }, 0, 4));
                writer.CloseWriteFile();

                Assert.Equal(4, new StreamFileIO().GetFileWriteLength(target));
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
