using Monitor.BLL.Common;
using Monitor.BLL.SpotCheckConfigFileService;
using Xunit;

namespace Tests.SpotCheckConfigFileService
{
    public class SpotCheckConfigFileServiceTests
    {
        [Fact]
        public void AScreenGetsTheDefaultSpotCheckWithItsTextKey()
        {
            SpotCheckConfigModel model = new global::Monitor.BLL.SpotCheckConfigFileService.SpotCheckConfigFileService().GetSpotCheckConfig(new ScreenAddress());

            Assert.Equal(DetectType.OpenCircuit, model.DetectType);
            Assert.Equal(VoltageThresholdType.Grade2, model.VoltageThresholdType);
            Assert.True(model.IsUseCurrentGain);
            Assert.Equal(new byte?[] { 10, 30, 20 }, new[] { model.RedGain, model.GreenGain, model.BlueGain });
            Assert.Equal("DetectType_OpenCircuit", model.DetectType.GetResource());
            Assert.Equal("DetectType_EarlyDeath", DetectType.EarlyDeath.GetResource());
        }
    }
}
