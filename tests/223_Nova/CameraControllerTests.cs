using System.Threading;
using CameraCtrl;
using Xunit;
using NovaCameraCtrl = Nova.Correct.CameraInterface.CameraCtrl;

namespace Tests.NovaCorrectCameraInterface
{
    public class CameraControllerTests
    {
        [Fact]
        public void CameraModelPicksItsImageTable()
        {
            var ctrl = new NovaCameraCtrl();
            Assert.IsType<XPRawData7DMark2>(ctrl.GetCameraInfo("Canon EOS 7D Mark II"));
            Assert.IsType<XPRawData80D>(ctrl.GetCameraInfo("Canon EOS 80D"));
            Assert.Null(ctrl.GetCameraInfo("unknown camera"));

            var qsi = new QSICameratrl();
            Assert.IsType<QSI6120>(qsi.GetCameraInfo("QSI 6120 Series Camera"));
            Assert.Null(qsi.GetCameraInfo("QSI 999"));
        }

        [Fact]
        public void NoCameraAttachedFindsNoneAndDoesNotConnect()
        {
            Assert.Equal(0, new NovaCameraCtrl().GetCameraCount());

            var qsi = new QSICameratrl();
            Assert.Equal(0, qsi.GetCameraCount());
            Assert.Equal("-1", qsi.EnumCamera(0));
            Assert.False(qsi.ConnectToCamera(0));
        }

        [Fact]
        public void ACaptureWithNoCameraConnectedEndsTheCapturingState()
        {
            var qsi = new QSICameratrl();
            Assert.True(qsi.Capture(""));
            for (int i = 0; i < 100 && qsi.IsCapturing; i++) Thread.Sleep(20);
            Assert.False(qsi.IsCapturing);
        }
    }
}
