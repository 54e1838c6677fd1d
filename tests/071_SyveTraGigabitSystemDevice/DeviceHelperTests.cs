using System.Collections.Generic;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.Message.Client;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.SyveTraGigabitSystemDevice
{
    public class DeviceHelperTests
    {
        private static uint Address(PackageRequestReadData pack)
        {
            return (uint)(pack.HighAddr << 16 | pack.LowAddr);
        }

        private static FakeServerProxy Proxy(int deviceCount)
        {
            FakeServerProxy proxy = new FakeServerProxy();
            proxy.Table["COM3"] = new EquipmentInfo { EquipTypeCount = deviceCount };
            return proxy;
        }

        [Fact]
        public void ReadsSubCardTableOfEachDeviceThatSupportsIt()
        {
            FakeServerProxy proxy = Proxy(2);
            // Header: 3 entries of 4 bytes; entries are model id and position, little-endian.
            byte[] table = new byte[16 + 12];
            table[0] = 3; table[2] = 4;
            byte[] entries = { 0x10, 0, 1, 0, 0x10, 0, 2, 0, 0x20, 0, 3, 0 };
            entries.CopyTo(table, 16);
            byte[] header = new byte[16];
            System.Array.Copy(table, header, 16);
            proxy.Answerer = pack =>
            {
                if (Address(pack) == AddressMapping.SupportDeviceTableAddr)
                {
                    return new byte[] { (byte)(pack.DesAddr == 0 ? 0xA8 : 0x00) };
                }
                // The header is read alone first, then the whole table.
                return pack.ReplyDataLength == 16 ? header : table;
            };

            DeviceResult result = new DeviceHelper(proxy).GetCurruntPortSupportDeviceTableInfo("COM3");

            Assert.True(result.Result);
            Assert.Equal(new[] { 0 }, result.CurSubCarTable.Keys);
            List<SubCarInfo> cards = result.CurSubCarTable[0];
            Assert.Equal(2, cards.Count);
            Assert.Equal(0x10, cards[0].ModelId);
            Assert.Equal(new byte[] { 1, 2 }, cards[0].Postions);
            Assert.Equal(new byte[] { 3 }, cards[1].Postions);
        }

        [Fact]
        public void PortTypeIsTypeAllWhenTypeCAndTypeEDevicesAreMixed()
        {
            FakeServerProxy proxy = Proxy(2);
            proxy.Answerer = pack => new byte[] { (byte)(pack.DesAddr == 0 ? 0x03 : 0x05) };
            TypeResult got = null;
            ManualResetEvent done = new ManualResetEvent(false);

            Assert.True(new DeviceHelper(proxy).GetCurruntPort4KTypes("COM3", (s, r) => { got = r; done.Set(); }));

            Assert.True(done.WaitOne(5000));
            Assert.True(got.result);
            Assert.Equal((int)ExistType.TypeAll, got.ExistType);
        }

        [Fact]
        public void UnknownPortOrFailedReadsGiveNoResult()
        {
            FakeServerProxy proxy = Proxy(1);
            proxy.Result = PackageResults.timeOut;
            proxy.Answer = new byte[] { 0xA8 };
            DeviceHelper helper = new DeviceHelper(proxy);

            Assert.False(helper.GetCurruntPort4KTypes("COM9", null));
            Assert.False(helper.GetCurruntPortSupportDeviceTableInfo("COM9").Result);
            Assert.False(helper.GetCurruntPortSupportDeviceTableInfo("COM3").Result);
        }
    }
}
