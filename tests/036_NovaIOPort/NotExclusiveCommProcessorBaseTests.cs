using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;
using Xunit;

namespace Tests.IOPort
{
    /// <summary>
    /// The port, protocol and server tests open loopback links and threads of their own; they run
    /// apart from the parallel tests so that neither side's timing disturbs the other.
    /// </summary>
    [CollectionDefinition("MessageServerLinks", DisableParallelization = true)]
    public class MessageServerLinksCollection
    {
    }

    [Collection("MessageServerLinks")]
    public class NotExclusiveCommProcessorBaseTests
    {
        private static CommPackageRequestThirdGeneration Read(RecvedReplyEventHandler done)
        {
            return new CommPackageRequestThirdGeneration(5, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, null, 0, 2000, null, done);
        }

        [Fact]
        public void SendRequest_BeforeInitialize_FailsWithPortNotOpen()
        {
            var proc = new NotExclusiveCommProcessorBase(new UnPackagerThirdGeneration());
            CommResults got = CommResults.Success;
            Assert.False(proc.SendRequest(Read((s, e) => got = e.Reply.Result)));
            Assert.Equal(CommResults.PortNotOpen, got);
        }

        [Fact]
        public void Request_IsWrittenToThePort_TheReplyAnswersIt_AndAnUnaskedFrameIsReported()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var proc = new NotExclusiveCommProcessorBase(new UnPackagerThirdGeneration());
            try
            {
                var reported = new ManualResetEvent(false);
                string reportedTag = null;
                proc.RecvedRequestEvent += (s, e) => { reportedTag = e.Request.Tag as string; reported.Set(); };
                Assert.True(proc.Initialize("127.0.0.1", port));

                var replied = new ManualResetEvent(false);
                RecvedReplyEventArgs reply = null;
                var request = Read((s, e) => { reply = e; replied.Set(); });
                Assert.True(proc.SendRequest(request));

                using (TcpClient device = listener.AcceptTcpClient())
                {
                    NetworkStream st = device.GetStream();
                    byte[] got = new byte[20];
                    int n = 0;
                    while (n < 20) n += st.Read(got, n, 20 - n);
                    Assert.Equal(request.Datagram, got);

                    // The reply arrives in two pieces; the first is kept until the rest comes.
                    byte[] frame = new CommPackageReplyThirdGeneration(5, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[] { 7, 8, 9, 10 }, 4).Datagram;
                    st.Write(frame, 0, 10);
                    st.Flush();
                    Thread.Sleep(100);
                    st.Write(frame, 10, frame.Length - 10);
                    Assert.True(replied.WaitOne(3000));
                    Assert.Equal(CommResults.Success, reply.Reply.Result);
                    Assert.Equal(new byte[] { 7, 8, 9, 10 }, reply.Reply.Data);
                    Assert.Same(request, reply.Request);

                    byte[] unasked = new CommPackageRequestThirdGeneration(1, OpCodeTypes.write, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[] { 1 }, 1, 100, null, null).Datagram;
                    st.Write(unasked, 0, unasked.Length);
                    Assert.True(reported.WaitOne(3000));
                    Assert.Equal("127.0.0.1", reportedTag);
                }
            }
            finally
            {
                proc.Terminate();
                listener.Stop();
            }
        }

        [Fact]
        public void Terminate_EndsQueuedRequests_AndLaterRequestsFail()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var proc = new NotExclusiveCommProcessorBase(new UnPackagerThirdGeneration());
            try
            {
                proc.Initialize("127.0.0.1", port);
                CommResults first = CommResults.Success, second = CommResults.Success;
                var firstDone = new ManualResetEvent(false);
                proc.SendRequest(Read((s, e) => { first = e.Reply.Result; firstDone.Set(); }));
                proc.SendRequest(Read((s, e) => second = e.Reply.Result));
                // Sent or still waiting, a request stays queued until its reply, so either way
                // Terminate ends it.
                proc.Terminate();
                Assert.True(firstDone.WaitOne(3000));
                Assert.Equal(CommResults.Terminate, first);
                Assert.Equal(CommResults.Terminate, second);

                CommResults after = CommResults.Success;
                Assert.False(proc.SendRequest(Read((s, e) => after = e.Reply.Result)));
                Assert.Equal(CommResults.PortNotOpen, after);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
