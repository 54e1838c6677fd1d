using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Xunit;

namespace Tests.CommonInfoAccessor
{
    public class SoftWareSpaceAnalyserTests
    {
        private static bool Parse(byte[] package, out List<ILEDDisplayInfo> screens)
        {
            GraphicsDVIPortInfo dvi = null;
            screens = null;
            ushort dviVersion, screenVersion;
            return SoftWareSpaceAnalyser.ArrayToDviScreenInfo(package, ref dvi, out dviVersion, ref screens, out screenVersion);
        }

        [Fact]
        public void ScalingIsReadBackOnlyWhenItsChecksumHolds_AndACutPackageIsRefused()
        {
            // The package of 025's analyser test: the two analysers share the layout.
            int scaleOffset;
            byte[] package = Tests.HWConfigAccessor.SoftWareSpaceAnalyserTests.Package(out scaleOffset);
            List<ILEDDisplayInfo> screens;

            Assert.False(Parse(package.Take(scaleOffset).ToArray(), out screens));

            Assert.True(Parse(package, out screens));
            Assert.Equal(3, screens.Single().ScrAdjustParams.ScreenXScale);

            package[scaleOffset + 1] = 9;
            Assert.True(Parse(package, out screens));
            Assert.NotEqual(9, screens.Single().ScrAdjustParams.ScreenXScale);
        }
    }
}
