using System;
using System.IO;
using Common.ImageQuality.CommonData;
using Common.Params;
using ImageQualityWindow;
using Nova.DMLayer.Object;
using Xunit;

namespace Tests.ImageQualityWindowParts
{
    public class ImageQualityWindowTests
    {
        private static ColorGamut Gamut(double rx, double ry, double gx, double gy, double bx, double by, double lum)
        {
            return new ColorGamut
            {
                RLxy = new ColorGamutCoordinates { Cx = rx, Cy = ry, Lum = lum },
                GLxy = new ColorGamutCoordinates { Cx = gx, Cy = gy, Lum = lum },
                BLxy = new ColorGamutCoordinates { Cx = bx, Cy = by, Lum = lum },
                WLxy = new ColorGamutCoordinates { Cx = 0.3127, Cy = 0.329, Lum = lum },
            };
        }

        [Fact]
        public void TargetCoverageIsTheShareOfTheTargetTriangleInsideTheLedTriangle()
        {
            var target = Gamut(1, 0, 0, 1, 0, 0, 100);
            var led = Gamut(1, 0, 0, 0.5, 0, 0, 100);

            var coverage = ColorManagerCoefConvert.GetICCgamutCoverge(new LEDColorGamutInfo { LEDColorGamnut = led, TargetColorGamnut = target });

            Assert.Equal(0.5, coverage.Item1, 6);
            Assert.Equal(0.5, coverage.Item2, 6);
            var wider = Gamut(2, 0, 0, 2, -0.5, -0.5, 100);
            Assert.Equal(1, ColorManagerCoefConvert.GetICCgamutCoverge(new LEDColorGamutInfo { LEDColorGamnut = wider, TargetColorGamnut = target }).Item2, 6);
        }

        [Fact]
        public void ExportIsRefusedWhenABrightnessOrGamutLuminanceIsNotUsable()
        {
            var info = new ImageEngineCollectInfo
            {
                ColorGamutInfo = new LEDColorGamutInfo { LEDColorGamnut = Gamut(0.68, 0.32, 0.265, 0.69, 0.15, 0.06, 120) },
                LEDBrightInfo = new LEDBrightInfo { MaxBrightness = 800, PeakBrightness = 1200 },
            };
            Assert.True(ImageQualityValueHelper.ImageLuminanceIllegal(info));

            info.ColorGamutInfo.LEDColorGamnut.GLxy.Lum = double.NaN;
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(info));
            info.ColorGamutInfo.LEDColorGamnut.GLxy.Lum = 120;
            info.LEDBrightInfo.PeakBrightness = 0;
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(info));
        }

        [Fact]
        public void TheToolsLanguageIsReadFromItsSettingsFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<?xml version=\"1.0\"?><ToolConfig><LastLangExtern>en-US</LastLangExtern></ToolConfig>");
                ToolConfig config;
                Assert.True(ToolConfig.LoadConfigFile(file, out config));
                Assert.Equal("en-US", config.LastLangExtern);

                File.WriteAllText(file, "<Other/>");
                Assert.False(ToolConfig.LoadConfigFile(file, out config));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
