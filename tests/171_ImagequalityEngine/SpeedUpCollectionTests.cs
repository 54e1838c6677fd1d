using ImageQualityEngine.Collection;
using Xunit;

namespace Tests.ImageQualityEngineParts
{
    // The native speed-up library is not here, so its first call fails as a native call failure
    // would; a failed run must not read as a finished calibration.
    public class SpeedUpCollectionTests
    {
        private class ColourTemperatureProbe : ColorTempretureCollect_SpeedUp
        {
            public bool Run() => Collection();
        }

        private class GrayProbe : GrayCollect_SpeedUp
        {
            public bool Run() => Collection();
        }

        [Fact]
        public void AColourTemperatureRunThatFailsReportsFailure()
        {
            var probe = new ColourTemperatureProbe();

            Assert.False(probe.Run());
        }

        [Fact]
        public void AGrayRunThatFailsReportsFailure()
        {
            var probe = new GrayProbe();

            Assert.False(probe.Run());
        }
    }
}
