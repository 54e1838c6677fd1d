using System;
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
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 1);
            screen[0, 0].Width = 64;
            screen[0, 0].Height = 32;
            screen.ScrAdjustParams.ScreenXScale = 3;
            byte[] package;
            Assert.True(SoftWareSpaceAnalyser.DviScreenInfoToArray(new GraphicsDVIPortInfo(), new List<ILEDDisplayInfo> { screen }, new List<SenderModulationInfo>(), out package));
            // The scaling block follows the 54-byte header and the DVI and screen blocks; its first screen starts at 133.
            int scaleOffset = 54 + BitConverter.ToInt32(package, 6) + BitConverter.ToInt32(package, 10) + 133;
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
