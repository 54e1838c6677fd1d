using System;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using SyveTra.Message.Client;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.Monitor375
{
    public class LightSensorMonitorTests
    {
        private class CombinationProxy : FakeServerProxy, ILCTServerBaseProxy
        {
            public PackageRequestCombination Sent;

            public new bool SendCombinationRequest(PackageRequestCombination pack)
            {
                Sent = pack;
                return true;
            }
        }

        private static void Answer(PackageRequestReadData pack, byte[] answer)
        {
            pack.DataLength = answer.Length;
            Array.Copy(answer, pack.Data, answer.Length);
            pack.PackResult = PackageResults.ok;
            pack.CommResult = CommResults.Ok;
            var reply = new PackageRequestReadData();
            reply.UnPackageReply(pack.MakePackageReply());
            pack.OnCompletePackageRequest(null, new CompletePackageRequestEventArgs(reply));
        }

        [Fact]
        public void ReadData_SendsSetupThenRead_AndReportsLux()
        {
            var proxy = new CombinationProxy();
            var monitor = new LightSensorMonitor(new ReadOutDeviceParams
            {
                ServerProxy = proxy,
                DeviceAddr = new OutDeviceAddr { SelectedPort = "COM5", SenderIndex = 1, PortIndex = 2, FunctionCardIndex = 3 }
            });
            LightSensorReadResult got = null;
            object token = null;

            Assert.True(monitor.ReadData((r, t) => { got = (LightSensorReadResult)r; token = t; }, "tok"));
            Assert.False(monitor.ReadData((r, t) => { }, null));

            Assert.Equal(2, proxy.Sent.PackageList.Count);
            Assert.IsType<PackageRequestWriteData>(proxy.Sent.PackageList[0]);
            // 0x81 sets the valid flag; raw 0x0183 doubled is 774; the last byte is the checksum of bytes 1..2.
            Answer((PackageRequestReadData)proxy.Sent.PackageList[1], new byte[] { 0x01, 0x02, 0x81, 0x83 });

            Assert.True(got.ReadRes);
            Assert.Equal(774, got.SensorLux);
            Assert.Equal("tok", token);
            Assert.True(monitor.ReadData((r, t) => { }, null));
        }

        [Fact]
        public void BadReply_ReportsFailureWithZeroLux()
        {
            var proxy = new CombinationProxy();
            var monitor = new LightSensorMonitor(new ReadOutDeviceParams { ServerProxy = proxy, DeviceAddr = new OutDeviceAddr { SelectedPort = "COM5", IsDirectConnectPort = true } });
            LightSensorReadResult got = null;
            monitor.ReadData((r, t) => got = (LightSensorReadResult)r, null);

            Answer((PackageRequestReadData)proxy.Sent.PackageList[1], new byte[] { 0x01, 0x02, 0x81, 0x00 });

            Assert.False(got.ReadRes);
            Assert.Equal(0, got.SensorLux);
        }

        [Fact]
        public void ReadData_FromItsOwnCallback_StartsTheNextRead()
        {
            var proxy = new CombinationProxy();
            var monitor = new LightSensorMonitor(new ReadOutDeviceParams { ServerProxy = proxy, DeviceAddr = new OutDeviceAddr { SelectedPort = "COM5", IsDirectConnectPort = true } });
            bool? again = null;
            monitor.ReadData((r, t) => again = monitor.ReadData((r2, t2) => { }, null), null);

            Answer((PackageRequestReadData)proxy.Sent.PackageList[1], new byte[] { 0x01, 0x02, 0x81, 0x83 });

            Assert.True(again);
        }

        [Fact]
        public void ReadAllOutDevice_WhileTheDeviceIsStillBeingRead_StillCompletes()
        {
            var proxy = new CombinationProxy();
            var functionCard = new FunctionCardOutDeviceMonitor(proxy);
            Assert.True(functionCard.AddOutDevice(OutDeviceType.OutDeviceType_LightSensor, new OutDeviceAddr { SelectedPort = "COM5", IsDirectConnectPort = true }));
            functionCard.ReadAllOutDevice(list => { });
            System.Collections.Generic.List<CompletedAddOutDeviceArgs> second = null;

            functionCard.ReadAllOutDevice(list => second = list);

            // The sensor is busy with the first pass, so the second pass ends without its value.
            Assert.NotNull(second);
            Assert.Null(Assert.Single(second).Result);
        }
    }
}
