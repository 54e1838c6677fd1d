using System.Collections.Generic;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.FourthGenerationNetworkLayer;
using Xunit;

namespace Tests.FourthGenerationNetworkLayer
{
    /// <summary>
    /// Runs the command routing on an adapter that has no capture device: nothing goes out on any
    /// interface and no reply comes back.
    /// </summary>
    [Collection("SelectedEquipment")]
    public class ServiceTests
    {
        private const string Adapter = "h14-test-adapter";
        private const string FirstCardMac = "02:00:00:00:00:10";

        private static List<ReceiverCardBaseProperties> SetUpDirectConnection(int cardCount)
        {
            var cards = new List<ReceiverCardBaseProperties>();
            for (ushort i = 0; i < cardCount; i++)
            {
                cards.Add(new ReceiverCardBaseProperties { ReceiverCardIndex = i, AdapterName = Adapter, CurrentCabinetShortName = "Cabinet" + i });
            }
            var tnl = new DtpTunnel(Adapter, FirstCardMac, "02:00:00:00:00:01", 0, 0, 0, 1, 1);
            ReceiverCardCommunicationService.Instance.Clear();
            ReceiverCardCommunicationService.Instance.AddAdapterCommunicationObject(
                new AdapterCommunicationObject(new FiveGbEAdapterInfo(Adapter, "test 5GbE", true), cards, tnl));

            var selected = SelectedEquipmentManager.Instance;
            selected.SelectedEquipmentConnectionMode = EquipmentConnectionMode.ClassicDirectConnect;
            selected.LastSelectConnectionDevice = Adapter;
            selected.IsBroadcast = false;
            selected.SelectedEquipmentList = new List<AbstractEquipment>();
            return cards;
        }

        private static bool Preprocess(string dstMac, ushort deviceIndex, bool isBroadcast, out string mac, out ushort index, out bool readback, out ReceiverCardBaseProperties card)
        {
            DtpTunnel tnl;
            return FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                Adapter, dstMac, deviceIndex, isBroadcast, out mac, out index, out readback, out tnl, out card);
        }

        [Fact]
        public void CommandToOneCardGoesToFirstCascadedCardAndAwaitsReply()
        {
            var cards = SetUpDirectConnection(2);

            Assert.True(Preprocess("", 1, false, out var mac, out var index, out var readback, out var card));
            Assert.Equal(FirstCardMac, mac);
            Assert.Equal(1, index);
            Assert.True(readback);
            Assert.Same(cards[1], card);

            SelectedEquipmentManager.Instance.SelectedEquipmentList = new List<AbstractEquipment> { cards[1] };
            Assert.True(Preprocess("", 0, false, out mac, out index, out readback, out card));
            Assert.Equal(1, index);
        }

        [Fact]
        public void BroadcastNeedsNoReplyAndUnknownTargetsAreRefused()
        {
            SetUpDirectConnection(2);

            Assert.True(Preprocess("", 1, true, out var mac, out _, out var readback, out _));
            Assert.Equal("FF:FF:FF:FF:FF:FF", mac);
            Assert.False(readback);

            Assert.False(Preprocess("", 2, false, out _, out _, out _, out _));

            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.UDP;
            Assert.False(Preprocess("", 1, false, out _, out _, out _, out _));
        }

        [Fact]
        public void WholeCabinetIndexNeedsNoReply()
        {
            SetUpDirectConnection(2);

            Assert.True(Preprocess(FirstCardMac, 0xFFFF, false, out _, out _, out var readback, out _));
            Assert.False(readback);
        }

        [Fact]
        public void OfflineWriteWithBaseOffsetPutsTheOffsetBeforeTheData()
        {
            SetUpDirectConnection(1);
            var service = FourthGenerationNetworkLayerServiceOfflineImpl.Instance;
            bool? withOffset = null;
            byte[] sent = null;
            int delay = -1;
            OnSendProtocolPackageHandler handler = (name, tag, isOffset, data, delayTime) => { withOffset = isOffset; sent = data; delay = delayTime; };
            service.OnSendProtocolPackageEvent += handler;
            try
            {
                Assert.Equal(2, service.SendData(new byte[] { 0xAA, 0xBB }, 0x2Bu, 16, "", 0x100));
                Assert.False(withOffset);
                Assert.Equal(new byte[] { 0, 1, 0, 0, 0xAA, 0xBB }, sent);
                Assert.Equal(0, delay);
            }
            finally
            {
                service.OnSendProtocolPackageEvent -= handler;
            }
        }

        [Fact]
        public void OfflineWriteHandsOffsetAndDataToListener()
        {
            SetUpDirectConnection(1);
            var service = FourthGenerationNetworkLayerServiceOfflineImpl.Instance;
            byte[] sent = null;
            string cabinet = null;
            OnSendProtocolPackageHandler handler = (name, tag, isOffset, data, delay) => { cabinet = name; sent = data; };
            service.OnSendProtocolPackageEvent += handler;
            try
            {
                Assert.True(service.SendDataCmd(0x2Bu, 0x10, "AABB"));
                Assert.Equal("Cabinet0", cabinet);
                Assert.Equal(new byte[] { 0x10, 0, 0, 0, 0xAA, 0xBB }, sent);

                sent = null;
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.UDP;
                Assert.False(service.SendDataCmd(0x2Bu, -1, "AABB"));
                Assert.Null(sent);
            }
            finally
            {
                service.OnSendProtocolPackageEvent -= handler;
            }
        }

        [Fact]
        public void BroadcastDataGoesOutInBlocksWithoutReplies()
        {
            SetUpDirectConnection(2);

            int sent = NormalSingleton<EtherController>.Instance.SendData(new byte[10], 0x61u, 4, "FF:FF:FF:FF:FF:FF");

            Assert.Equal(10, sent);
        }

        [Fact]
        public void BroadcastDataWithoutOffsetGoesOutInBlocksWithoutReplies()
        {
            SetUpDirectConnection(2);

            Assert.Equal(10, NormalSingleton<EtherController>.Instance.SendDataWithoutOffset(new byte[10], 0x61u, 4, "FF:FF:FF:FF:FF:FF"));
        }

        [Fact]
        public void DataToOneCardStopsWhenNoReplyComes()
        {
            SetUpDirectConnection(2);

            Assert.Equal(0, NormalSingleton<EtherController>.Instance.SendData(new byte[10], 0x61u, 4, "", 0, 20));
            Assert.Null(FourthGenerationNetworkLayerServiceDefaultImpl.Instance.ReadDataCmd(0x80000000u, -1, 32, 0, 1, 20));
        }
    }
}
