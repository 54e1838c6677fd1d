using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Nova.Diagnostics;
using Xunit;

namespace Tests.NetTcpPeer
{
    /// <summary>
    /// 330_NovaNetTcpPeer declares the same Nova.Net.TcpPeer type names, so this part's types are
    /// taken from its own assembly (the one holding TextDebugSaver) and used late-bound.
    /// </summary>
    public class TcpPeerTests
    {
        private static readonly Assembly Peer = typeof(TextDebugSaver).Assembly;

        private static dynamic NewServer(int maxClient)
        {
            return Activator.CreateInstance(Peer.GetType("Nova.Net.TcpPeer.TcpPeerServer"), maxClient, null);
        }

        private static dynamic NewClient()
        {
            return Activator.CreateInstance(Peer.GetType("Nova.Net.TcpPeer.TcpPeerClient"), new object[] { null });
        }

        private static void On(object peer, string eventName, Action<dynamic> handler)
        {
            EventInfo ev = peer.GetType().GetEvent(eventName);
            ParameterExpression[] ps = ev.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Invoke(Expression.Constant(handler), Expression.Convert(ps[1], typeof(object)));
            ev.AddEventHandler(peer, Expression.Lambda(ev.EventHandlerType, call, ps).Compile());
        }

        /// <summary>Starts the server on a port the system gives it, and returns that port.</summary>
        private static int Start(object server)
        {
            Assert.True((bool)((dynamic)server).Start("127.0.0.1", 0));
            Socket socket = (Socket)server.GetType().GetField("_listenSocket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            return ((IPEndPoint)socket.LocalEndPoint).Port;
        }

        [Fact]
        public void ClientAndServerExchangeBytesAndServerSeesTheClose()
        {
            dynamic server = NewServer(10);
            dynamic client = NewClient();
            try
            {
                dynamic serverSide = null;
                byte[] atServer = null, atClient = null;
                var connected = new ManualResetEventSlim();
                var gotAtServer = new ManualResetEventSlim();
                var gotAtClient = new ManualResetEventSlim();
                var closed = new ManualResetEventSlim();
                On((object)server, "ClientConnectedEvent", e => { serverSide = e.ClientSession; connected.Set(); });
                On((object)server, "ReceiveDataEvent", e => { atServer = (byte[])e.Datagram; gotAtServer.Set(); });
                On((object)server, "ClientCloseEvent", e => closed.Set());
                On((object)client, "ReceiveDataEvent", e => { atClient = (byte[])e.Datagram; gotAtClient.Set(); });

                int port = Start(server);
                Assert.True((bool)client.Connect("127.0.0.1", port, 5000));
                Assert.True(connected.Wait(5000));
                Assert.Equal(1, (int)server.ClientCount);

                Assert.Equal(0, (int)client.SendBytes(new byte[] { 1, 2, 3, 9 }, 3));
                Assert.True(gotAtServer.Wait(5000));
                Assert.Equal(new byte[] { 1, 2, 3 }, atServer);

                Assert.Equal(0, (int)server.SendBytes(serverSide.SessionID, new byte[] { 7, 8 }, 2));
                Assert.True(gotAtClient.Wait(5000));
                Assert.Equal(new byte[] { 7, 8 }, atClient);

                client.Close();
                Assert.False((bool)client.IsConnected);
                Assert.True(closed.Wait(5000));
                Assert.False((bool)server.IsActiveSession(serverSide.SessionID));
                Assert.Equal(-3, (int)server.SendBytes(serverSide.SessionID, new byte[] { 1 }, 1));
                Assert.Equal(-2, (int)client.SendBytes(new byte[] { 1 }, 1));
            }
            finally
            {
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void ServerTurnsAwayClientsBeyondItsMaximum()
        {
            dynamic server = NewServer(1);
            dynamic first = NewClient();
            dynamic second = NewClient();
            try
            {
                var full = new ManualResetEventSlim();
                var connected = new ManualResetEventSlim();
                On((object)server, "ServerFullEvent", e => full.Set());
                On((object)server, "ClientConnectedEvent", e => connected.Set());
                int port = Start(server);
                Assert.True((bool)first.Connect("127.0.0.1", port, 5000));
                Assert.True(connected.Wait(5000));
                second.Connect("127.0.0.1", port, 5000);
                Assert.True(full.Wait(5000));
                Assert.Equal(1, (int)server.ClientCount);
            }
            finally
            {
                first.Dispose();
                second.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void ConnectFailsWithinTheWaitWhenNothingListensAndSendBeforeStartIsRefused()
        {
            dynamic client = NewClient();
            dynamic server = NewServer(1);
            // A port held by a socket that does not listen refuses every connection.
            var bound = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                bound.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                Assert.False((bool)client.Connect("127.0.0.1", ((IPEndPoint)bound.LocalEndPoint).Port, 300));
                Assert.False((bool)client.IsConnected);
                Assert.Equal(-2, (int)server.SendBytes(1, new byte[] { 1 }, 1));
            }
            finally
            {
                bound.Close();
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void TextDebugSaverWritesLinesOnlyWhileOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "textsaver_" + Guid.NewGuid() + ".txt");
            try
            {
                File.WriteAllText(file, "old" + Environment.NewLine);
                var saver = new TextDebugSaver(file, true);
                saver.AddText("before");
                saver.InitTextWrite();
                saver.AddText("one");
                saver.UnInitTextWrite();
                saver.AddText("after");
                Assert.Equal(new[] { "old", "one" }, File.ReadAllLines(file));

                var fresh = new TextDebugSaver(file, false);
                fresh.InitTextWrite();
                fresh.AddText("two");
                fresh.UnInitTextWrite();
                Assert.Equal(new[] { "two" }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
