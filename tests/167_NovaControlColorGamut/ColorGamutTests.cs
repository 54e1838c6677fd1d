using System.Collections.Generic;
using System.Drawing;
using Nova.Control.ColorGamut;
using Nova.Correct.ComputeCommon;
using Xunit;

namespace Tests.NovaControlColorGamut
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class ColorGamutTests
    {
        // sRGB primaries whose luminances mix to 100 cd/m² of D65 white.
        private static ColorTriangleObject Original()
        {
            ColorTriangleObject o = new ColorTriangleObject(new TrianglePoint(
                new PointF(0.64f, 0.33f), new PointF(0.30f, 0.60f), new PointF(0.15f, 0.06f)), Color.Red, 3);
            o.Triangle.RedLum = 21.26;
            o.Triangle.GreenLum = 71.52;
            o.Triangle.BlueLum = 7.22;
            o.Triangle.Whihte = new PointF(0.3127f, 0.3290f);
            return o;
        }

        private static ColorTriangleObject Target(PointF red, PointF green, PointF blue)
        {
            ColorTriangleObject t = new ColorTriangleObject(new TrianglePoint(red, green, blue), Color.Blue, 1);
            t.Triangle.Whihte = new PointF(0.3127f, 0.3290f);
            return t;
        }

        private static ColorTriangleObject SmallerTarget()
        {
            return Target(new PointF(0.60f, 0.34f), new PointF(0.31f, 0.55f), new PointF(0.17f, 0.09f));
        }

        [Fact]
        public void SettingTheTrianglesReportsAValidTargetWithSolvedLuminances()
        {
            using (ColorGamut gamut = new ColorGamut())
            {
                TriangleObjecIinitializedEventArgs args = null;
                gamut.TriangleObjecIinitializedEvent += (s, e) => args = e;

                gamut.ChromaList = new List<ColorTriangleObject> { Original(), SmallerTarget() };

                Assert.True(args.IsEffectiveValue);
                TrianglePoint t = args.ColorTriangleObjectList[1].Triangle;
                // The primaries' luminances mix back to the D65 white point.
                new CommonMethod().RGBCxCyToWhiteCxCy(t.RedLum, t.Red.X, t.Red.Y, t.GreenLum, t.Green.X, t.Green.Y,
                    t.BlueLum, t.Blue.X, t.Blue.Y, out double lum, out double x, out double y);
                Assert.Equal(0.3127, x, 3);
                Assert.Equal(0.3290, y, 3);
                Assert.Equal(t.WhiteLum, lum, 6);
                // No primary needs more than the original gives at that chromaticity.
                Assert.True(t.RedLum / t.Red.Y <= 21.26 / 0.33 + 1e-6);
                Assert.True(t.GreenLum / t.Green.Y <= 71.52 / 0.60 + 1e-6);
                Assert.True(t.BlueLum / t.Blue.Y <= 7.22 / 0.06 + 1e-6);
            }
        }

        [Fact]
        public void ATargetVertexOutsideTheOriginalIsNotValid()
        {
            using (ColorGamut gamut = new ColorGamut())
            {
                TriangleObjecIinitializedEventArgs args = null;
                gamut.TriangleObjecIinitializedEvent += (s, e) => args = e;
                ColorTriangleObject target = Target(new PointF(0.60f, 0.34f), new PointF(0.20f, 0.75f), new PointF(0.17f, 0.09f));

                gamut.ChromaList = new List<ColorTriangleObject> { Original(), target };

                Assert.False(args.IsEffectiveValue);
                Assert.False(gamut.CheckOriginalAndTarget(Original(), target, out LEDColorType err));
                Assert.Equal(LEDColorType.Green, err);
                Assert.True(gamut.CheckOriginalAndTarget(Original(), Original(), out err));
                Assert.Equal(LEDColorType.None, err);
            }
        }

        [Fact]
        public void RefreshDrawsBothTrianglesOnTheDiagramAndReportsTheWhiteTemperature()
        {
            using (ColorGamut gamut = new ColorGamut())
            {
                // The designer size, fixed so font auto-scaling does not change the mapping.
                gamut.Size = new Size(512, 512);
                List<double> temperatures = new List<double>();
                gamut.ColorTempertrueEvent += (s, e) => temperatures.Add(e.ColorTempertureValue);
                gamut.ChromaList = new List<ColorTriangleObject> { Original(), SmallerTarget() };

                Assert.True(gamut.RefreshArea());

                Bitmap diagram = (Bitmap)gamut.Controls["pictureBox_doubleBuffer"].BackgroundImage;
                Assert.Equal(new Size(512, 512), diagram.Size);
                // At 512x512 chroma (x, y) maps to (27 + 540x, 483 - 540y). The middle of the
                // original red-green edge (0.47, 0.465) lies at (280.8, 231.9).
                Assert.Equal(Color.Red.ToArgb(), diagram.GetPixel(281, 232).ToArgb());
                // The target's red-green edge middle (0.455, 0.445) lies at (272.7, 242.7).
                Color c = diagram.GetPixel(273, 243);
                Assert.True(c.B > 150 && c.R < 150 && c.G < 150, c.ToString());
                // Inside both triangles the blank diagram shows through.
                Assert.Equal(Color.White.ToArgb(), diagram.GetPixel(250, 350).ToArgb());

                Assert.NotEmpty(temperatures);
                Assert.InRange(temperatures[0], 6400, 6600);
            }
        }
    }
}
