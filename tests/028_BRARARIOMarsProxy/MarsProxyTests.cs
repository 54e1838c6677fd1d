using System;
using System.IO;
using System.Threading.Tasks;
using BRARARIO.MarsProxy.Commom;
using BRARARIO.MarsProxy.Mars;
using BRARARIO.MarsProxy.Mode;
using Nova.Message.Common;
using Xunit;

namespace Tests.BRARARIOMarsProxy
{
    /// <summary>
    /// Both proxies are process-wide singletons, so their tests share one class and run in turn
    /// (and with the other users of LCTMarsServerProxy, through the collection).
    /// </summary>
    [Collection("LCTMarsServerProxy")]
    public class MarsProxyTests
    {
        private static ReplyingMessageProxy Serve(Func<PackageBase, byte[]> answerer)
        {
            ReplyingMessageProxy proxy = ReplyingMessageProxy.Create(answerer);
            LCTMarsServerProxy.Instance.Proxy = proxy;
            return proxy;
        }

        [Fact]
        public void ReadsDataAtTheSplitAddressOfTheNamedPort()
        {
            ReplyingMessageProxy proxy = Serve(p => new byte[] { 1, 2, 3 });
            byte[] data;

            Assert.True(LCTMarsServerProxy.Instance.ReadData(out data, 0x00020010, 3, "COM4", senderIndex: 2));

            Assert.Equal(new byte[] { 1, 2, 3 }, data);
            PackageBase sent = Assert.Single(proxy.Sent);
            Assert.Equal("COM4", sent.PortName);
            Assert.Equal(0x0002, sent.HighAddr);
            Assert.Equal(0x0010, sent.LowAddr);
            Assert.Equal(2, sent.DesAddr);
        }

        [Fact]
        public void ReadOfAnEquipmentFailsOnANonZeroAckAndARefusedSendGivesNoData()
        {
            ReplyingMessageProxy proxy = Serve(p => new byte[] { 9 });
            Equipment equipment = new Equipment { PortName = "COM4" };
            byte[] data;

            Assert.True(LCTMarsServerProxy.Instance.ReadData(out data, 4, 1, equipment));
            Assert.Equal(new byte[] { 9 }, data);

            proxy.Ack = 1;
            Assert.False(LCTMarsServerProxy.Instance.ReadData(out data, 4, 1, equipment));

            proxy.Refuse = true;
            Assert.False(LCTMarsServerProxy.Instance.ReadData(out data, 4, 1, equipment));
            Assert.Null(data);
        }

        [Fact]
        public void ReadOfANamedPortFailsOnANonZeroAck()
        {
            ReplyingMessageProxy proxy = Serve(p => new byte[] { 9 });
            proxy.Ack = 1;
            byte[] data;

            Assert.False(LCTMarsServerProxy.Instance.ReadData(out data, 4, 1, "COM4"));
        }

        [Fact]
        public void WriteOfAnEquipmentFailsAtOnceWhenTheSendIsRefused()
        {
            ReplyingMessageProxy proxy = Serve(p => new byte[0]);
            proxy.Refuse = true;
            Equipment equipment = new Equipment { PortName = "COM4" };

            Task<bool> write = Task.Run(() => LCTMarsServerProxy.Instance.WriteData(new byte[] { 1 }, 4, equipment));

            Assert.True(write.Wait(5000));
            Assert.False(write.Result);
        }

        [Fact]
        public void WriteSucceedsOnlyWhenTheReplyReportsNoError()
        {
            ReplyingMessageProxy proxy = Serve(p => new byte[0]);

            Assert.True(LCTMarsServerProxy.Instance.WriteData(new byte[] { 5, 6 }, 0x01020304, "COM4"));
            PackageRequestWriteData sent = (PackageRequestWriteData)Assert.Single(proxy.Sent);
            Assert.Equal(new byte[] { 5, 6 }, sent.Data);
            Assert.Equal(0x0102, sent.HighAddr);
            Assert.Equal(0x0304, sent.LowAddr);

            proxy.Result = PackageResults.timeOut;
            Assert.False(LCTMarsServerProxy.Instance.WriteData(new byte[] { 5, 6 }, 0x01020304, "COM4"));
        }

        [Fact]
        public void FileReadReturnsTheFileOnlyWhenItHasTheRequestedLength()
        {
            string file = Path.Combine(Path.GetTempPath(), "mars028_" + Guid.NewGuid().ToString("N") + ".bin");
            byte[] answer = { 1, 2, 3, 4 };
            Serve(p => answer);
            byte[] data;
            try
            {
                Assert.True(LCTMarsServerProxy.Instance.ReadFileData(out data, 0, 4, "COM4", fileName: file));
                Assert.Equal(answer, data);

                Assert.False(LCTMarsServerProxy.Instance.ReadFileData(out data, 0, 5, "COM4", fileName: file));
                Assert.Null(data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MarsProxyMatchesAnAddedDeviceByItsModuleIdReadBackLittleEndian()
        {
            ReplyingMessageProxy proxy = ReplyingMessageProxy.Create(p => new byte[] { 0x34, 0x12 });
            MARSProxy.Inistance.Proxy = proxy;
            Equipment matching = new Equipment { PortName = "COM5", ModelId = 0x1234 };
            Equipment other = new Equipment { PortName = "COM5", ModelId = 0x1235 };
            try
            {
                Assert.True(MARSProxy.Inistance.Add(matching));
                Assert.True(matching.IsOnline);
                Assert.Null(proxy.AutoConnect);

                Assert.True(MARSProxy.Inistance.Add(other));
                Assert.False(other.IsOnline);
                Assert.True(proxy.AutoConnect);
            }
            finally
            {
                MARSProxy.Inistance.Remove(matching);
                MARSProxy.Inistance.Remove(other);
            }
        }

        [Fact]
        public void MarsProxyReadAndWriteReportTheReplyAck()
        {
            ReplyingMessageProxy proxy = ReplyingMessageProxy.Create(p => new byte[] { 7, 8 });
            MARSProxy.Inistance.Proxy = proxy;
            Equipment equipment = new Equipment { PortName = "COM5" };
            byte[] data;

            Assert.True(MARSProxy.Inistance.ReadData(out data, 0x00030004, 2, equipment));
            Assert.Equal(new byte[] { 7, 8 }, data);
            Assert.True(MARSProxy.Inistance.WriteData(new byte[] { 1 }, 0x00030004, equipment));

            proxy.Ack = (byte)AckResults.timeout;
            Assert.False(MARSProxy.Inistance.ReadData(out data, 0x00030004, 2, equipment));
            Assert.False(MARSProxy.Inistance.WriteData(new byte[] { 1 }, 0x00030004, equipment));
        }

        [Theory]
        [InlineData(NSCardType.Sender, 2)]
        [InlineData(NSCardType.VX4S, 4)]
        [InlineData(NSCardType.KT8, 8)]
        [InlineData(NSCardType.V1160, 10)]
        [InlineData(NSCardType.MCTRL4K, 16)]
        [InlineData(NSCardType.KT16E, 32)]
        [InlineData((NSCardType)0xFFFE, 2)]
        public void PortNumberFollowsTheCardModel(NSCardType cardType, int ports)
        {
            Assert.Equal(ports, PortNumHelper.GetPortNumber(cardType));
        }
    }
}
