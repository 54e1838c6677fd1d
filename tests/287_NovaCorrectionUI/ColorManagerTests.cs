using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Correction.UI;
using Xunit;

namespace Tests.CorrectionUI
{
    public class ColorSpaceConvertTests
    {
        private static PixelCoefs P(ushort rr, ushort gr, ushort br, ushort rg, ushort gg, ushort bg, ushort rb, ushort gb, ushort bb)
        {
            return new PixelCoefs(rr, gr, br, rg, gg, bg, rb, gb, bb);
        }

        private static void Near(int expected, int actual)
        {
            Assert.InRange(actual, expected - 2, expected + 2);
        }

        [Fact]
        public void RgbAndHsi_ConvertBothWays()
        {
            var c = new ColorSpaceConvert();
            HSI hsi = c.RGBtoHSI(new RGB(2000, 100, 50));
            Assert.InRange(hsi.H, 0, 60);
            RGB back = c.HSItoRGB(hsi);
            Near(2000, back.R); Near(100, back.G); Near(50, back.B);

            HSI grey = c.RGBtoHSI(new RGB(1000, 1000, 1000));
            Assert.Equal(0, grey.S);
            Assert.Equal(1000.0 / IntensityLimit.MAX, grey.I, 6);
            RGB blueish = c.HSItoRGB(c.RGBtoHSI(new RGB(30, 200, 1800)));
            Near(30, blueish.R); Near(200, blueish.G); Near(1800, blueish.B);
        }

        [Fact]
        public void AverageCoef_TruncatesAndIsZeroForNoPixels()
        {
            var c = new ColorSpaceConvert();
            PixelCoefs avg = c.GetAverageCoef(new List<PixelCoefs> { P(7, 0, 0, 0, 1, 0, 0, 0, 2), P(0, 0, 0, 0, 2, 0, 0, 0, 2) });
            Assert.Equal(3, avg.Rr);
            Assert.Equal(1, avg.Gg);
            Assert.Equal(2, avg.Bb);
            Assert.Equal(0, c.GetAverageCoef(new List<PixelCoefs>()).Rr);
        }

        [Fact]
        public void PixelCoefs_FollowTheNewAverage()
        {
            var c = new ColorSpaceConvert();
            PixelCoefs p1 = P(600, 60, 30, 48, 540, 36, 24, 42, 480);
            PixelCoefs p2 = P(1200, 120, 60, 96, 1080, 72, 48, 84, 960);
            var zone = new ZoneCoefs(new Rectangle(0, 0, 2, 1), new List<PixelCoefs> { p1, p2 });
            HSI[] hsi;
            c.UpdateHSI(new List<ZoneCoefs> { zone }, out hsi);
            // Halving each primary's intensity halves the average, so every pixel is halved.
            for (int i = 0; i < 3; i++) hsi[i] = new HSI(hsi[i].H, hsi[i].S, hsi[i].I / 2);

            List<PixelCoefs> output;
            c.UpdatePixelCoefs(zone.CoefsList, hsi, out output);
            Assert.Equal(2, output.Count);
            Near(300, output[0].Rr); Near(270, output[0].Gg); Near(240, output[0].Bb); Near(30, output[0].Gr);
            Near(600, output[1].Rr); Near(540, output[1].Gg); Near(480, output[1].Bb); Near(42, output[1].Gb);
        }

        [Fact]
        public void PixelCoefs_ZeroPrimaryTakesTheNewAverage_OthersStay()
        {
            var c = new ColorSpaceConvert();
            var input = new List<PixelCoefs> { P(500, 10, 20, 30, 400, 40, 0, 0, 0) };
            HSI[] hsi = { c.RGBtoHSI(new RGB(999, 0, 0)), c.RGBtoHSI(new RGB(0, 999, 0)), c.RGBtoHSI(new RGB(100, 200, 1500)) };
            List<PixelCoefs> output;
            c.UpdatePixelCoefs(input, hsi, out output);
            Assert.Equal(500, output[0].Rr);
            Assert.Equal(400, output[0].Gg);
            Near(100, output[0].Rb); Near(200, output[0].Gb); Near(1500, output[0].Bb);
        }

        [Fact]
        public void ZoneCoefs_CloneIsDeep()
        {
            var zone = new ZoneCoefs(new Rectangle(1, 2, 3, 4), new List<PixelCoefs> { P(1, 2, 3, 4, 5, 6, 7, 8, 9) });
            var copy = (ZoneCoefs)zone.Clone();
            zone.CoefsList[0] = P(0, 0, 0, 0, 0, 0, 0, 0, 0);
            Assert.Equal(new Rectangle(1, 2, 3, 4), copy.Zone);
            Assert.Equal(5, copy.CoefsList[0].Gg);
            Assert.Equal(9, copy.CoefsList[0].Bb);
        }
    }

    public class UCColorManagerTests
    {
        [Fact]
        public void ZoneCoefs_ComeBackAdjustedPerZone_AndSettingRecordsAnUndoStep()
        {
            using (var manager = new UC_ColorManager())
            {
                var zones = new List<ZoneCoefs>
                {
                    new ZoneCoefs(new Rectangle(0, 0, 1, 1), new List<PixelCoefs> { new PixelCoefs(600, 60, 30, 48, 540, 36, 24, 42, 480) }),
                    new ZoneCoefs(new Rectangle(1, 0, 2, 1), new List<PixelCoefs> { new PixelCoefs(1200, 120, 60, 96, 1080, 72, 48, 84, 960), new PixelCoefs(600, 60, 30, 48, 540, 36, 24, 42, 480) })
                };
                Assert.Equal(AdjustResType.OK, manager.SetZoneCoefs(zones));
                Assert.Equal(0, UC_ColorManager.CurActionIndex);

                List<ZoneCoefs> back;
                manager.GetZoneCoefs(out back);
                Assert.Equal(2, back.Count);
                Assert.Equal(new Rectangle(1, 0, 2, 1), back[1].Zone);
                Assert.Equal(2, back[1].CoefsList.Count);
                // Nothing was adjusted, so the coefficients come back within rounding.
                Assert.InRange((int)back[0].CoefsList[0].Rr, 590, 610);
                Assert.InRange((int)back[1].CoefsList[0].Gg, 1065, 1095);
                Assert.InRange((int)back[1].CoefsList[1].Bb, 470, 490);
            }
        }

        [Fact]
        public void NoZones_GiveAnEmptyList()
        {
            using (var manager = new UC_ColorManager())
            {
                List<ZoneCoefs> back;
                manager.GetZoneCoefs(out back);
                Assert.Empty(back);
            }
        }
    }
}
