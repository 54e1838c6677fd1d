using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.Correction.CoefficientOperate;
using SyveTra.GigabitSystem.Correction.CorrectionSwitchOperate;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.Correction204
{
    public class CorrectionTests
    {
        /// <summary>
        /// COM1 with two output ports of sender 0 and one of sender 1.
        /// </summary>
        private static Dictionary<string, List<ScreenPortAddrInfo>> Ports()
        {
            return new Dictionary<string, List<ScreenPortAddrInfo>>
            {
                { "COM1", new List<ScreenPortAddrInfo>
                    {
                        new ScreenPortAddrInfo { SenderIndex = 0, PortIndex = 0 },
                        new ScreenPortAddrInfo { SenderIndex = 0, PortIndex = 1 },
                        new ScreenPortAddrInfo { SenderIndex = 1, PortIndex = 0 },
                    } }
            };
        }

        private static CoefOperateResultEventArgs Solidify(AckProxy proxy)
        {
            var accessor = new CoefficientsBackupAccessor(proxy);
            CoefOperateResultEventArgs result = null;
            var done = new ManualResetEvent(false);
            accessor.CoefficientsOperateSuccessEvent += (s, e) => { result = e; done.Set(); };
            accessor.CoefficientsOperateFailEvent += (s, e) => { result = e; done.Set(); };
            Assert.True(accessor.SetSdramToMasterFlashParams(Ports(),
                new SendRequestFrameParams { Coef = CoefType.common, OperationType = OperationType.SdramToMasterFlash_Save_1 }));
            Assert.True(done.WaitOne(10000));
            return result;
        }

        [Fact]
        public void SolidifyingGoesPortByPortAndReportsSuccessAfterTheLast()
        {
            var proxy = new AckProxy("COM1");
            CoefOperateResultEventArgs result = Solidify(proxy);

            Assert.Equal(SolidifyResultType.Master_SdramToFlash_Success, result.ResultType);
            Assert.Equal(OperationType.SdramToMasterFlash_Save_1, result.OperationType);
            Assert.Equal(new[] { "0-0", "0-1", "1-0" }, proxy.Writes.Select(w => w.DesAddr + "-" + w.PortAddr).ToArray());
            Assert.All(proxy.Writes, w => Assert.Equal(SystemAddress.SCANBOARD_BROADCAST_ADDRESS, w.ScanBoardAddr));
        }

        [Fact]
        public void AFailedPortStopsSolidifyingWithAFailure()
        {
            var proxy = new AckProxy("COM1") { WriteResult = w => w.PortAddr == 1 ? PackageResults.failure : PackageResults.ok };
            CoefOperateResultEventArgs result = Solidify(proxy);

            Assert.Equal(SolidifyResultType.Master_SdramToFlash_Fail, result.ResultType);
            Assert.Equal(2, proxy.Writes.Count);
        }

        [Fact]
        public void SolidifyingWithNoPortsReportsThatNothingWasSent()
        {
            var accessor = new CoefficientsBackupAccessor(new AckProxy("COM1"));
            var noPorts = new Dictionary<string, List<ScreenPortAddrInfo>>();

            Assert.False(accessor.SetSlaveFlashToSdramParams(noPorts, new SendRequestFrameParams { Coef = CoefType.common }));
            Assert.False(accessor.SetSdramToMasterFlashParams(noPorts, new SendRequestFrameParams { Coef = CoefType.common }));
        }

        [Fact]
        public void CorrectionSwitchIsWrittenToTheSenderAndRefusalIsReported()
        {
            var proxy = new AckProxy("COM1");
            var controller = new CorrectionSwitchController(proxy);

            Assert.True(controller.WriteConrectionSwitchToSenderCard(7, "COM1", 2, true));
            Assert.True(controller.WriteConrectionSwitchToSenderCard(7, "COM1", 2, false));
            Assert.Equal(2, proxy.Writes.Count);
            Assert.All(proxy.Writes, w => { Assert.Equal(2, w.DesAddr); Assert.Equal(7, w.Reserved2); });
            Assert.Equal(new byte[] { 0xA8 }, proxy.Writes[0].Data);
            Assert.Equal(new byte[] { 0x00 }, proxy.Writes[1].Data);
            Assert.False(proxy.Writes[0].bBroadcast);

            Assert.False(new CorrectionSwitchController(new AckProxy("COM1") { Refuse = w => true })
                .WriteConrectionSwitchToSenderCard(7, "COM1", 2, true));
        }
    }
}
