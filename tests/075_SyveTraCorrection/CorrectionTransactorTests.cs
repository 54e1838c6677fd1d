using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Nova.Data.Resolver;
using Nova.Net.Tcp;
using Nova.SiteManager;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using Xunit;

namespace Tests.SyveTraCorrection
{
    [Collection("NetTcpTransfers")]
    public class CorrectionTransactorTests : IDisposable
    {
        private readonly CorrectionTransactor _transactor = new CorrectionTransactor();
        private readonly TcpCli _client = new TcpCli(new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), "\r\n"), "\r\n"));
        private readonly BlockingCollection<string> _lines = new BlockingCollection<string>();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "corr075_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private int _port;
        private int _serial;

        public CorrectionTransactorTests()
        {
            Directory.CreateDirectory(_dir);
            _client.ReceivedDatagramEvent += (s, e) => _lines.Add(Encoding.UTF8.GetString(e.Datagram, 0, e.DatagramLength).TrimEnd('\r', '\n'));
        }

        public void Dispose()
        {
            _client.Dispose();
            _transactor.EndListen();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A port p with p, p+1 (first interface), p+1000 and p+1001 (second) free on loopback: what
        /// the transactor listens on.
        /// </summary>
        internal static int FreeListenPort()
        {
            var rnd = new Random();
            int port;
            do
            {
                port = rnd.Next(20000, 50000);
            } while (!(Free(port) && Free(port + 1) && Free(port + 1000) && Free(port + 1001)));
            return port;
        }

        private static bool Free(int port)
        {
            try
            {
                var l = new TcpListener(IPAddress.Loopback, port);
                l.Start();
                l.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void Connect()
        {
            _port = FreeListenPort();

            var connected = new ManualResetEvent(false);
            _transactor.ConnectedEvent += (s, e) => connected.Set();
            Assert.True(_transactor.StartListen("127.0.0.1", _port));
            Assert.Equal(0, _client.Connect("127.0.0.1", _port, _port + 1, 5000, _dir));
            Assert.True(connected.WaitOne(5000));
        }

        private ReplyPackage Ask(LCTCommands cmd, string data)
        {
            var request = new RequestPackage(0, 0, (byte)cmd, 0, false, data, 0, null);
            request.SerialNumber = ++_serial;
            _client.SendBytes(Encoding.UTF8.GetBytes(SiteManagerServer.PackRequest(request) + "\r\n"));
            string line;
            Assert.True(_lines.TryTake(out line, 5000), "no reply");
            ReplyPackage reply = SiteManagerServer.UnpackReply(0, line);
            Assert.Equal(request.SerialNumber, reply.SerialNumber);
            return reply;
        }

        [Fact]
        public void DisplaySectionCommandReachesTheHandlerAndItsResultIsReplied()
        {
            Connect();
            SetDisplaySectionEventArgs seen = null;
            _transactor.SetDisplaySectionEvent += (s, e) => { seen = e; e.EventRes = ReplyPackageResult.ServerError; };

            ReplyPackage reply = Ask(LCTCommands.SetDisplaySection, "1,2,3,4,0,128,1,1");

            Assert.Equal((byte)ReplyPackageResult.ServerError, reply.Res);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { seen.BegModColNo, seen.BegModRowNo, seen.EndModColNo, seen.EndModRowNo });
            Assert.False(seen.bCorrection);
            Assert.Equal(128, seen.Intensity);
            Assert.Equal((DisplayColorType)1, seen.DisplayColor);
        }

        [Fact]
        public void QueryRepliesCarryTheHandlersValue()
        {
            Connect();
            _transactor.GetDisplayCountEvent += (s, e) => e.DisplayCount = 3;
            _transactor.GetCurrentScreenUseModeEvent += (s, e) => e.UseMode = ScreenOperationMode.Module622;

            Assert.Equal("3", Ask(LCTCommands.GetDisplayCount, "").Data);
            ReplyPackage mode = Ask(LCTCommands.GetCurrentUseMode, "");
            Assert.Equal((byte)ReplyPackageResult.Successful, mode.Res);
            Assert.Equal("Module622", mode.Data);
        }

        [Fact]
        public void UnreadableParametersAreAnsweredWithParamParsingFailure()
        {
            Connect();
            bool raised = false;
            _transactor.SetCorrectionScreenIndexEvent += (s, e) => raised = true;

            Assert.Equal((byte)ReplyPackageResult.ParamParsingFailure, Ask(LCTCommands.CM_SetCorrectionScreenIndex, "first").Res);
            Assert.Equal((byte)ReplyPackageResult.ParamParsingFailure, Ask(LCTCommands.ModuleFlashOperation, "NoSuchOperation").Res);
            Assert.False(raised);
        }

        /// <summary>
        /// The low-grey commands' handlers answer the request themselves, as the page's do, so the
        /// client must get their result and no second reply from the transactor.
        /// </summary>
        [Fact]
        public void LowGreyCommandsReachTheirHandlersWhichAnswerOnce()
        {
            Connect();
            bool? isOpen = null;
            _transactor.SetLowCorrectionStateEvent += (s, e, r) =>
            {
                isOpen = e.IsOpen;
                _transactor.ReturnResultForMultiLayer(ReplyPackageResult.ServerError, "", r);
            };
            _transactor.SetLowAshuniformityEvent += (s, e, r) => _transactor.ReturnResultForMultiLayer(e.EventRes, "", r);

            Assert.Equal((byte)ReplyPackageResult.ServerError, Ask(LCTCommands.HW_SetLowCorrectionState, "true").Res);
            Assert.True(isOpen);
            Assert.Equal((byte)ReplyPackageResult.ParamParsingFailure, Ask(LCTCommands.HW_SetLowAshuniformity, "RVal=3").Res);
            string extra;
            Assert.False(_lines.TryTake(out extra, 500), "second reply: " + extra);
        }

        /// <summary>
        /// The page's clients use the first interface (p, p+1): when p is held by another program,
        /// the start must be reported failed even though the second interface starts.
        /// </summary>
        [Fact]
        public void AHeldFirstPortIsReportedAsAFailedStart()
        {
            int port = FreeListenPort();
            var holder = new TcpListener(IPAddress.Loopback, port);
            holder.Start();
            try
            {
                bool started = false, failed = false;
                _transactor.ServerStartedEvent += (s, e) => started = true;
                _transactor.ServerStartedFailedEvent += (s, e) => failed = true;
                Assert.True(_transactor.StartListen("127.0.0.1", port));
                Assert.True(failed);
                Assert.False(started);
            }
            finally
            {
                holder.Stop();
            }
        }

        [Fact]
        public void NotificationsGoToTheConnectedClientOnly()
        {
            Assert.False(_transactor.NotifyReadHwDisplayFlag(true));

            Connect();
            Assert.True(_transactor.NotifyReadHwDisplayFlag(true));
            string line;
            Assert.True(_lines.TryTake(out line, 5000));
            RequestPackage notice = SiteManagerServer.UnpackRequest(0, line);
            Assert.Equal((byte)LCTCommands.CM_HwDisplayFlag, notice.Cmd);
            Assert.Equal("True", notice.Data);
        }
    }
}
