using System.Linq;
using ImageQualityEngine.Collection;
using Xunit;

namespace Tests.ImageQualityEngineParts
{
    // The probe items end with a language-string lookup (WPF), which Mono cannot load, so only
    // the white-overwrite item runs to its end here.
    public class DispatchHelperTests
    {
        [Fact]
        public void ColourTemperatureIsInitialisedThroughGrayAndTheOverwriteThroughColourTemperature()
        {
            var dispatch = new DispatchHelper();
            dispatch.CreateCollect(CollectTypeEnum.灰阶);
            dispatch.CreateCollect(CollectTypeEnum.色温);
            dispatch.CreateCollect(CollectTypeEnum.色温覆盖, 0.3127, 0.329);

            var init = dispatch.InitCollect(p => { }, 60f);

            Assert.Equal("灰阶 色温", string.Join(" ", init.Select(t => t.Item1)));
            Assert.All(init, t => Assert.True(t.Item2));
        }

        [Fact]
        public void ARunOfItemsThatAllEndNormallyReportsSuccessWithTheirResults()
        {
            var dispatch = new DispatchHelper();
            dispatch.CreateCollect(CollectTypeEnum.色温覆盖, 0.3127, 0.329);
            dispatch.InitCollect(p => { }, 60f);
            object value = null;
            bool? result = null;

            dispatch.StartCollect((item, v, msg) => value = v, r => result = r);

            Assert.True(result);
            Assert.Equal(0.3127, ((CA410.MeasureInfo)value).X);
        }
    }
}
