using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.src.service;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.Dehumid106
{
    public class DehumidServiceTests
    {
        /// <summary>
        /// Two sending cards on COM1 that keep what is written and give it back on reads.
        /// </summary>
        private static AckProxy Cards()
        {
            var proxy = new AckProxy("COM1");
            proxy.Table["COM1"].EquipTypeCount = 2;
            proxy.Answer = addr =>
            {
                lock (proxy.Writes)
                {
                    var written = proxy.Writes.LastOrDefault(w => AckProxy.Address(w) == addr);
                    return written == null ? null : written.Data;
                }
            };
            return proxy;
        }

        [Fact]
        public void StrategySentToTheCardsIsReadBackTheSame()
        {
            var proxy = Cards();
            var strategy = new DehumidStrategy
            {
                DehumidType = DehumidModel.ModelThree,
                BrightnessAfterEdit = new List<int> { 10, 30, 50, 70, 100 },
                ValueOfTimeAfterEdit = new List<int> { 0, 15, 45, 345, 400, 420 },
            };

            Assert.True(new SendDataToSenderService(proxy, "COM1").SendStrategyOne(strategy));
            Assert.Equal(new byte[] { 0, 1 }, proxy.Writes.Select(w => w.DesAddr).ToArray());

            DehumidStrategy read = new ReceiveFromSenderService(proxy, "COM1").GetStrategyFromSender(3, 1);
            Assert.Equal(DehumidModel.ModelThree, read.DehumidType);
            Assert.Equal(strategy.BrightnessAfterEdit, read.BrightnessAfterEdit);
            Assert.Equal(strategy.ValueOfTimeAfterEdit, read.ValueOfTimeAfterEdit);
        }

        [Fact]
        public void ControlRegisterTellsWhetherACardIsDrying()
        {
            var proxy = Cards();
            var send = new SendDataToSenderService(proxy, "COM1");
            var receive = new ReceiveFromSenderService(proxy, "COM1");
            byte[] control = new byte[16];

            Assert.True(send.SendControlReg(control));
            Assert.False(receive.IsDehumiding(2));

            control[12] = 1;
            Assert.True(send.SendControlReg(control));
            Assert.True(receive.IsDehumiding(2));
            Assert.Equal(new List<int> { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, receive.GetStrategyOther(control));
        }

        [Fact]
        public void DehumidificationNeedsTheFeatureBitOnEverySender()
        {
            var proxy = new AckProxy("COM1");
            proxy.Answer = addr => addr == 0x02020025 ? new byte[] { 0x06 } : null;
            var receive = new ReceiveFromSenderService(proxy, "COM1");
            Assert.True(receive.ReceiveSenderFunList(2));
            Assert.False(receive.ReceiveSenderFunList(0));

            proxy.Answer = addr => addr == 0x02020025 ? new byte[] { 0x03 } : null;
            Assert.False(receive.ReceiveSenderFunList(2));
        }
    }
}
