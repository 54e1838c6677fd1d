using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.PollingScannerRegister
{
    public class PollingScannerRegisterAccessorTests
    {
        // A four-port sending card on COM3 whose link block (512 bytes at 0x02000000) flags the
        // ports given in the low nibble of byte 0x1F; the scanner register read gets 256 bytes.
        private static CardProxy Card(byte firstGroupLinks)
        {
            CardProxy proxy = new CardProxy();
            proxy.Table["COM3"] = new EquipmentInfo
            {
                ModuleID = (ushort)NSCardType.Controller,
                EquipmentInfoList = new List<EquipmentInfo> { new EquipmentInfo { ModuleID = (ushort)NSCardType.Controller } }
            };
            proxy.Answerer = pack =>
            {
                if (pack.HighAddr == 0x0200 && pack.LowAddr == 0x0000)
                {
                    byte[] block = new byte[512];
                    block[0x1F] = firstGroupLinks;
                    return block;
                }
                return new byte[256];
            };
            return proxy;
        }

        private static T Wait<T>(RSG.IPromise<T> promise)
        {
            T result = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            promise.Then(r => { result = r; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return result;
        }

        [Fact]
        public void ComCheckReadsTheRegisterOfTheFirstLinkedPort()
        {
            CardProxy proxy = Card(0x04);
            var accessor = new PollingScannerRegisterAccessor(proxy);

            Assert.Equal(CheckResult.Success, Wait(accessor.CheckOneComScannerState("COM3", 0, 3)));
            PackageRequestReadData register = proxy.Reads.Last();
            Assert.Equal(2, register.PortAddr);
            Assert.Equal(0x0200, register.HighAddr);
            Assert.Equal(0x0200, register.LowAddr);
        }

        [Fact]
        public void ComCheckWithNoLinkedPortIsADataErrorWithoutRegisterRead()
        {
            CardProxy proxy = Card(0x00);
            var accessor = new PollingScannerRegisterAccessor(proxy);

            Assert.Equal(CheckResult.DataError, Wait(accessor.CheckOneComScannerState("COM3", 0, 3)));
            Assert.Single(proxy.Reads);
        }

        [Fact]
        public void CardCheckRetriesFailedReadsAndReportsDataError()
        {
            CardProxy proxy = Card(0x01);
            proxy.Result = PackageResults.timeOut;
            var accessor = new PollingScannerRegisterAccessor(proxy);
            var card = new PollingScannerRegisterAccessor.PackInfo { Com = "COM3", Sender = 0, Port = 1, Scanner = 5 };

            Assert.Equal(CheckResult.DataError, Wait(accessor.ExcuteCheck(proxy, card, 0, 3)));
            Assert.Equal(3, proxy.Reads.Count);
            Assert.All(proxy.Reads, r => Assert.Equal(5, r.ScanBoardAddr));
        }

        [Fact]
        public void WheelReadingRaisesSuccessWhenTheRegisterHolds5A()
        {
            CardProxy proxy = new CardProxy { Answerer = pack => new byte[] { 0x5A } };
            var accessor = new PollingScannerRegisterAccessor(proxy);
            PollingTypeResultEventArgs got = null;
            ManualResetEvent done = new ManualResetEvent(false);
            accessor.PollingAccessorResultEvent += (s, e) => { got = e; done.Set(); };
            var parameter = new PollingParameter
            {
                ReadAddress = new ScannerInfo { PortName = "COM3", SenderAddr = 0, PortAddr = 1, ScanBoardAddr = 2 },
                PollingTimes = 3
            };

            Assert.True(accessor.WheelReadingScannerRegister(parameter));
            Assert.True(done.WaitOne(10000));
            Assert.Equal(ScanerRegisterPollingType.Polling_Success, got.PollingResult);
            Assert.Same(parameter, got.PollingParameter);
            Assert.Single(proxy.Reads);
        }
    }
}
