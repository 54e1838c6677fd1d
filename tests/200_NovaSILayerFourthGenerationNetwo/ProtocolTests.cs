using System.Reflection;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.FourthGenerationNetworkLayer;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using PacketDotNet;
using Xunit;

namespace Tests.FourthGenerationNetworkLayer
{
    public class ProtocolTests
    {
        [Fact]
        public void CommandPackageRoundTripsHeaderBitsAndRecords()
        {
            var tlvs = new[] { new TLV(0x80000001u, new byte[] { 0x80, 0x00 }), new TLV(0x9Fu, new byte[] { 1 }) };
            var package = new CmdPackage(tlvs, deviceIndex: 0x234, sequence: 0x1234, action: 1);

            byte[] bytes = package.ToBytes();
            Assert.Equal(new byte[] { 0x00, 0x34, 0x02, 0x00, 0x00, 0x00, 0x34, 0x92 }, ArrayUtils.Slice(bytes, 0, 8));
            Assert.Equal(new byte[] { 0x01, 0x00, 0x00, 0x80, 0x02, 0x00, 0x80, 0x00 }, ArrayUtils.Slice(bytes, 8, 16));

            var parsed = new CmdPackage();
            Assert.Equal(bytes.Length, parsed.FromBytes(bytes));
            Assert.Equal(0x1234, parsed.Sequence);
            Assert.Equal(1, parsed.Action);
            Assert.Equal(2, parsed.Tlvs.Length);
            Assert.Equal(0x9Fu, parsed.Tlvs[1].Tag);
            Assert.Equal(new byte[] { 1 }, parsed.Tlvs[1].Value);
        }

        [Fact]
        public void CommandPackageStopsAtPaddingAndRejectsShortInput()
        {
            byte[] bytes = new CmdPackage(new[] { new TLV(5u, new byte[] { 0, 0 }) }, sequence: 9, action: 1).ToBytes();
            var padded = new byte[bytes.Length + 24];
            bytes.CopyTo(padded, 0);

            var parsed = new CmdPackage();
            parsed.FromBytes(padded);
            Assert.Single(parsed.Tlvs);
            Assert.Equal(0, new CmdPackage().FromBytes(new byte[7]));
        }

        [Fact]
        public void TlvIsLittleEndianAndRefusesTruncatedValue()
        {
            var tlv = new TLV(0x01020304u, new byte[] { 0xAA, 0xBB });
            Assert.Equal(new byte[] { 4, 3, 2, 1, 2, 0, 0xAA, 0xBB }, tlv.ToBytes());

            var parsed = new TLV();
            Assert.Equal(0, parsed.FromBytes(new byte[] { 4, 3, 2, 1, 4, 0, 0xAA }));
            Assert.Equal(0, parsed.Length);
            Assert.Equal(8, parsed.FromBytes(tlv.ToBytes()));
            Assert.Equal(0x01020304u, parsed.Tag);
        }

        [Fact]
        public void DtpHeadPacksFieldsAndReadsLengthLessTwo()
        {
            byte[] bytes = new DtpHead(0x0123, 2, 0, 0x01, 0x01, 0, 5).ToBytes();
            // version 1 in the top 3 bits, protocol 1; length 13 bits; priority always 7
            Assert.Equal(new byte[] { 0x21, 2, 0, 5, 0x23, 0xE1 }, bytes);

            var head = new DtpHead();
            Assert.Equal(6, head.FromBytes(bytes));
            Assert.Contains("length=289", head.ToString());
        }

        [Fact]
        public void FrameCarriesDtpHeadAndCommandBehindTheEthernetHeader()
        {
            var transceiver = new Transceiver("h14-no-such-adapter", "", "02:00:00:00:00:01", 0);
            var command = new CmdPackage(new[] { new TLV(0x80000049u, new byte[] { 0, 4 }) }, sequence: 77, action: 1).ToBytes();
            var payload = new DtpHead((ushort)command.Length).ToBytes();
            payload = ArrayUtils.Append(payload, command);

            var build = typeof(Transceiver).GetMethod("BuildEtherPacket", BindingFlags.NonPublic | BindingFlags.Instance);
            var frame = (EthernetPacket)build.Invoke(transceiver, new object[] { payload, "02:00:00:00:00:02", transceiver.LocalAddress });

            byte[] raw = frame.Bytes;
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 2, 2, 0, 0, 0, 0, 1, 0x9F, 0x99 }, ArrayUtils.Slice(raw, 0, 14));
            var parsedFrame = (EthernetPacket)Packet.ParsePacket(LinkLayers.Ethernet, raw);
            Assert.Equal(EtherProtocolConstants.EthernetPacketType, (ushort)parsedFrame.Type);

            var parsed = new CmdPackage();
            parsed.FromBytes(ArrayUtils.Slice(raw, 20));
            Assert.Equal(77, parsed.Sequence);
            Assert.Equal(0x80000049u, parsed.Tlvs[0].Tag);
        }

        [Fact]
        public void ReplyIsHandedOutOnceBySequence()
        {
            var list = new RecvPackageList();
            list.AddPackage(new CmdPackage(new TLV[0], sequence: 3));
            list.AddPackage(new CmdPackage(new TLV[0], sequence: 4));

            Assert.Equal(4, list.GetPackage(4, 50).Sequence);
            Assert.Null(list.GetPackage(4, 20));
            Assert.Equal(3, list.GetPackage(3, 50).Sequence);
        }

        [Fact]
        public void AReplyLeftFromAnEarlierUseOfTheSequenceIsNotTakenForANewCommand()
        {
            var tnl = new DtpTunnel("h14-stale-adapter", "02:00:00:00:00:10", "02:00:00:00:00:01");
            var replies = (RecvPackageList)typeof(Transceiver).GetField("_recvPackageList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tnl.Transceiver);
            replies.AddPackage(new CmdPackage(new TLV[0], sequence: 0, action: 1));

            Assert.Null(tnl.SendCmdAndGetAckPackage(new[] { new TLV(0x61u, new byte[] { 1 }) }, "", 20));
        }
    }
}
