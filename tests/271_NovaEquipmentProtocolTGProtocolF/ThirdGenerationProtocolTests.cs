using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;
using Xunit;

namespace Tests.TGProtocolFramework
{
    public class ThirdGenerationPacketTests
    {
        [Fact]
        public void WriteRequest_IsFramedWithHeadLengthDataAndChecksum()
        {
            var req = new CommPackageRequestThirdGeneration(7, OpCodeTypes.write, 0, 0x01, 0xFE, 0x00, 2, 0x0304, 0x0A0B, 0x0C0D, 0,
                0, new byte[] { 0x11, 0x22 }, 2, 1000, null, null);

            byte[] d = req.Datagram;
            Assert.Equal(22, req.DatagramLength);
            Assert.Equal(new byte[] { 0x55, 0xAA, 0, 7, 0xFE, 0x00, 0x01, 2, 0x04, 0x03, 0x01, 0, 0x0D, 0x0C, 0x0B, 0x0A, 2, 0, 0x11, 0x22 },
                new ArraySegment<byte>(d, 0, 20));
            int sum = 0x5555;
            for (int i = 2; i < 20; i++) sum += d[i];
            Assert.Equal(sum & 0xFFFF, d[20] + (d[21] << 8));
            // A write waits for a 20-byte reply without data.
            Assert.Equal(20, req.WaitDataLength);
        }

        [Fact]
        public void UnPackager_FindsAReplyAfterJunk_AndParsesItsFields()
        {
            var reply = new CommPackageReplyThirdGeneration(9, OpCodeTypes.read, 0, 0x01, 0x00, 0xFE, 1, 5, 0x0100, 0x0200, 0,
                new byte[] { 1, 2, 3 }, 3);
            byte[] buf = new byte[3 + reply.DatagramLength];
            buf[0] = 0x12; buf[1] = 0x34; buf[2] = 0x56;
            Array.Copy(reply.Datagram, 0, buf, 3, reply.DatagramLength);

            var unpack = new UnPackagerThirdGeneration();
            int offset = 0, len;
            Assert.Equal(ParsePackResults.Find, unpack.GetIntactDatagram(buf, ref offset, buf.Length, null, out len));
            Assert.Equal(3, offset);
            Assert.Equal(23, len);

            var parsed = (CommPackageReplyThirdGeneration)unpack.UnPackage(buf, offset, len);
            Assert.Equal(CommResults.Success, parsed.Result);
            Assert.Equal(9, parsed.SerialNum);
            Assert.Equal(0xFE, parsed.DesAddr);
            Assert.Equal(5, parsed.ScanBoardAddr);
            Assert.Equal(new byte[] { 1, 2, 3 }, parsed.Data);
        }

        [Fact]
        public void UnPackager_WaitsOnPartFrames_AndRejectsBadChecksumAndOversizedLength()
        {
            var unpack = new UnPackagerThirdGeneration();
            byte[] full = new CommPackageReplyThirdGeneration(1, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[8], 8).Datagram;
            int offset = 0, len;
            Assert.NotEqual(ParsePackResults.Find, unpack.GetIntactDatagram(full, ref offset, 20, null, out len));

            full[full.Length - 1] ^= 0xFF;
            Assert.Equal(CommResults.UnpackageError, unpack.UnPackage(full, 0, full.Length).Result);

            byte[] big = new CommPackageReplyThirdGeneration(1, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[300], 300).Datagram;
            offset = 0;
            Assert.NotEqual(ParsePackResults.Find, unpack.GetIntactDatagram(big, ref offset, big.Length, null, out len));
            unpack.MaxPackagSize = 512;
            Assert.Equal(ParsePackResults.Find, unpack.GetIntactDatagram(big, ref offset, big.Length, null, out len));
        }

        [Fact]
        public void UnPackager_ParsesARequestFromTheDevice()
        {
            byte[] req = new CommPackageRequestThirdGeneration(3, OpCodeTypes.read, 0, 0, 1, 2, 0, 0, 0, 0x10, 0, 8, null, 0, 100, null, null).Datagram;
            var unpack = new UnPackagerThirdGeneration();
            int offset = 0, len;
            Assert.Equal(ParsePackResults.Find, unpack.GetIntactDatagram(req, ref offset, req.Length, null, out len));
            var parsed = Assert.IsType<CommPackageRequestThirdGeneration>(unpack.UnPackage(req, offset, len));
            Assert.Equal(OpCodeTypes.read, parsed.OpCode);
            Assert.Equal(8, parsed.ReplyDataLength);
            Assert.Equal(28, parsed.WaitDataLength);
        }
    }

    [Collection("MessageServerLinks")]
    public class ThirdGenerationProcessorTests
    {
        /// <summary>
        /// A controller on loopback: reads one 20-byte request and answers with the given frames.
        /// </summary>
        private static Thread Device(TcpListener listener, Func<byte[], byte[][]> answer)
        {
            var t = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    byte[] req = new byte[20];
                    int n = 0;
                    while (n < 20) n += s.Read(req, n, 20 - n);
                    foreach (byte[] frame in answer(req)) s.Write(frame, 0, frame.Length);
                    Thread.Sleep(500);
                }
            });
            t.IsBackground = true;
            t.Start();
            return t;
        }

        [Fact]
        public void Request_OverWanLan_MatchesTheReplyBySerialNumber()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Device(listener, req => new[]
            {
                // A reply to another request comes first and is passed over.
                new CommPackageReplyThirdGeneration((byte)(req[3] + 1), OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[] { 9, 9, 9, 9 }, 4).Datagram,
                new CommPackageReplyThirdGeneration(req[3], OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[] { 1, 2, 3, 4 }, 4).Datagram,
            });
            var proc = new ThirdGenerationProcessor();
            try
            {
                Assert.True(proc.InitializeWanLanController("127.0.0.1:" + port));
                RecvedReplyEventArgs args;
                Assert.True(proc.Request(0x42, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, null, 0, 3000, out args));
                Assert.Equal(CommResults.Success, args.Reply.Result);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, args.Reply.Data);
            }
            finally
            {
                proc.Terminate();
                listener.Stop();
            }
        }

        [Fact]
        public void Request_WithAShortReply_IsALengthError_AndWithNoReply_TimesOut()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Device(listener, req => new[]
            {
                new CommPackageReplyThirdGeneration(req[3], OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, new byte[] { 1, 2 }, 2).Datagram,
            });
            var proc = new ThirdGenerationProcessor();
            try
            {
                Assert.True(proc.InitializeWanLanController("127.0.0.1:" + port));
                RecvedReplyEventArgs args;
                proc.Request(1, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, null, 0, 3000, out args);
                Assert.Equal(CommResults.LengthError, args.Reply.Result);

                proc.Request(2, OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, null, 0, 300, out args);
                Assert.Equal(CommResults.TimeOut, args.Reply.Result);
            }
            finally
            {
                proc.Terminate();
                listener.Stop();
            }
        }
    }
}
