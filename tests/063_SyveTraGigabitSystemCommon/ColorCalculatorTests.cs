using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.SyveTraGigabitSystemCommon063
{
    public class ColorCalculatorTests
    {
        [Fact]
        public void PalPrimariesSplitTheWhiteLuminance()
        {
            RGBCIE cie = InherentRGBCIE.GetRGBCIE(RGBCIEType.PAL, 1000, 0.3127, 0.3290);

            Assert.InRange(cie.RLed.Y, 211.5, 213.5);
            Assert.InRange(cie.GLed.Y, 714.0, 716.5);
            Assert.InRange(cie.BLed.Y, 71.5, 73.0);
            Assert.InRange(cie.RLed.Y + cie.GLed.Y + cie.BLed.Y, 999.9, 1000.1);
        }

        [Fact]
        public void RestoringToTheSameColoursGivesTheIdentityMatrix()
        {
            RGBCIE cie = InherentRGBCIE.GetRGBCIE(RGBCIEType.NTSC, 800, 0.3127, 0.3290);
            MatrixEx.Matrix matrix;

            ColorRestoreCalcultor.CountCoefficient(cie, cie, out matrix);

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Assert.Equal(i == j ? 1.0 : 0.0, matrix[i, j], 6);
                }
            }
        }

        [Fact]
        public void RestoreMatrixMapsTheOriginalPrimariesOntoTheTarget()
        {
            RGBCIE original = InherentRGBCIE.GetRGBCIE(RGBCIEType.NTSC, 800, 0.3127, 0.3290);
            RGBCIE target = InherentRGBCIE.GetRGBCIE(RGBCIEType.PAL, 800, 0.3127, 0.3290);
            MatrixEx.Matrix matrix;

            ColorRestoreCalcultor.CountCoefficient(original, target, out matrix);

            // Column 0 is the drive of the original primaries that shows the target red:
            // the sum of matrix[k, 0] times original primary k gives the target red's X, Y, Z.
            double[][] orig = { Xyz(original.RLed), Xyz(original.GLed), Xyz(original.BLed) };
            double[] red = Xyz(target.RLed);
            for (int c = 0; c < 3; c++)
            {
                double v = 0;
                for (int k = 0; k < 3; k++)
                {
                    v += matrix[k, 0] * orig[k][c];
                }
                Assert.Equal(red[c], v, 6);
            }
        }

        private static double[] Xyz(CIEValue led)
        {
            return new[] { led.Y * led.Cx / led.Cy, led.Y, led.Y * (1 - led.Cx - led.Cy) / led.Cy };
        }
    }
}
