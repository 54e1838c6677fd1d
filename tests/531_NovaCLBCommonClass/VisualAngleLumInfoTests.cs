using NovaCLB.CommonClass;
using Xunit;

namespace Tests.NovaCLBCommonClass
{
    public class VisualAngleLumInfoTests
    {
        [Fact]
        public void GetStrLum_JoinsTheAngleLuminancesWithCommas()
        {
            var info = new VisualAngleLumInfo();
            Assert.Equal("100,95.5,80", info.GetStrLum(new[] { 100d, 95.5d, 80d }));
        }

        [Fact]
        public void GetStrLum_GivesAnEmptyTextWhenThereAreNoValues()
        {
            Assert.Equal(string.Empty, new VisualAngleLumInfo().GetStrLum(null));
        }
    }
}
