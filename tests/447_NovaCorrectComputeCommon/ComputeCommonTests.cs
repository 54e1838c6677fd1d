using System.Drawing;
using Nova.Correct.ComputeCommon;
using Xunit;

namespace Tests.NovaCorrectComputeCommon
{
    public class ComputeCommonTests
    {
        private static readonly PointF R = new PointF(0.64f, 0.33f);
        private static readonly PointF G = new PointF(0.30f, 0.60f);
        private static readonly PointF B = new PointF(0.15f, 0.06f);

        [Fact]
        public void PrimaryLuminancesForAWhiteMixBackToThatWhite()
        {
            CommonMethod cm = new CommonMethod();
            cm.RGBCxCyFromWhiteCxCy(out double r, R.X, R.Y, out double g, G.X, G.Y, out double b, B.X, B.Y, 100, 0.3127, 0.3290);
            Assert.Equal(21.26, r, 1);
            Assert.Equal(71.52, g, 1);
            Assert.Equal(7.22, b, 1);

            cm.RGBCxCyToWhiteCxCy(r, R.X, R.Y, g, G.X, G.Y, b, B.X, B.Y, out double lum, out double x, out double y);
            Assert.Equal(100, lum, 6);
            Assert.Equal(0.3127, x, 4);
            Assert.Equal(0.3290, y, 4);
        }

        [Fact]
        public void AWhiteOutsideThePrimariesNeedsANegativeLuminance()
        {
            new CommonMethod().RGBCxCyFromWhiteCxCy(out double r, R.X, R.Y, out double g, G.X, G.Y, out double b, B.X, B.Y, 100, 0.2, 0.7);
            Assert.True(r < 0 || g < 0 || b < 0);
        }

        [Fact]
        public void ColourTemperatureAndPlanckianPointAgree()
        {
            CommonMethod cm = new CommonMethod();
            Assert.InRange(cm.GetColorTemperature(0.3127, 0.3290), 6450, 6560);

            Assert.True(cm.GetXYFromTemperature(3000, out double x, out double y));
            Assert.Equal(0.4369, x, 3);
            Assert.Equal(0.4041, y, 3);
            Assert.InRange(cm.GetColorTemperature(x, y), 2950, 3050);

            Assert.False(cm.GetXYFromTemperature(1000, out x, out y));
            Assert.False(cm.GetXYFromTemperature(30000, out x, out y));
        }

        [Fact]
        public void PointsOnTheEdgeCountAsInsideTheFence()
        {
            PointF[] fence = { R, G, B };
            Assert.True(ChromaPointLocator.PointInFences(new PointF(0.3127f, 0.3290f), fence));
            Assert.True(ChromaPointLocator.PointInFences(R, fence));
            Assert.True(ChromaPointLocator.PointInFences(new PointF(0.47f, 0.465f), fence));
            Assert.False(ChromaPointLocator.PointInFences(new PointF(0.2f, 0.7f), fence));
        }

        [Fact]
        public void PointsAreSortedIntoPrimaryRegionsAroundWhite()
        {
            Assert.Equal(LEDColorType.Red, ChromaPointLocator.JudgePointColor(R));
            Assert.Equal(LEDColorType.Green, ChromaPointLocator.JudgePointColor(G));
            Assert.Equal(LEDColorType.Blue, ChromaPointLocator.JudgePointColor(B));
            Assert.Equal(LEDColorType.ColorTypeB, ChromaPointLocator.JudgePointColor(new PointF(0.17f, 0.01f)));
            Assert.Equal(LEDColorType.None, ChromaPointLocator.JudgePointColor(new PointF(0.3127f, 0.3290f)));
            Assert.Equal(LEDColorType.None, ChromaPointLocator.JudgePointColor(new PointF(0.7f, 0.5f)));
        }

        [Fact]
        public void TriangleCheckLooksAtOneVertexOrAllThree()
        {
            ColorTriangleObject original = new ColorTriangleObject(new TrianglePoint(R, G, B), Color.Red, 3);
            ColorTriangleObject target = new ColorTriangleObject(new TrianglePoint(R, new PointF(0.2f, 0.7f), B), Color.Green, 1);

            Assert.True(ChromaPointLocator.JudeOpintIsInTriangle(original, target, LEDColorType.ColorTypeR));
            Assert.False(ChromaPointLocator.JudeOpintIsInTriangle(original, target, LEDColorType.Green));
            Assert.False(ChromaPointLocator.JudeOpintIsInTriangle(original, target, LEDColorType.OtherColor));
        }
    }
}
