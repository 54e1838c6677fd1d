using Novc.Platform.DAL.Player.Access;
using Novc.Platform.DAL.Player.Access.Common;
using SyveTra.GigabitSystem.Common;
using Xunit;
using NovcFtp = Novc.Platform.DAL.Player.Access.FtpDeviceUpdate;

namespace Tests.GigabitSystemCommon249
{
    public class AsyncDeviceTests
    {
        [Fact]
        public void ARequestToADeviceNotConnectedComesBackAsAFailure()
        {
            SetConfigResult result = null;
            AsyncSetConfig.SetAcquisitionConfig("SN249-offline", new AcquisitionConfig { DataPeriod = 5 }, r => result = r);
            Assert.False(result.IsSucess);
            Assert.Equal(PlayerDevice.NotConnected, result.ErrorCode);
            Assert.Equal("SN249-offline", result.Sn);
        }

        [Fact]
        public void ALostConnectionLateInAnUpdateReadsAsFinished()
        {
            ResultInfo<NovcFtp.UpdateState> state = null;
            FtpDeviceUpdateHelper.progress = 60;
            FtpDeviceUpdateHelper.GetUpdateState("SN249-offline", new NovcFtp.GetProgressData(), r => state = r);
            Assert.Equal(0, state.ErrorCode);
            Assert.Equal(100, state.obj.progress);
            Assert.Equal(3, state.obj.stage);
        }

        [Fact]
        public void AFailedUpdatePackageCheckComesBackAsAFailure()
        {
            ResultBase result = null;
            FtpDeviceUpdateHelper.GetIsViableUpdate("SN249-offline", new NovcFtp.PackageDescription(), r => result = r);
            Assert.False(result.IsSucess);
            Assert.Equal(PlayerDevice.NotConnected, result.ErrorCode);
        }
    }
}
