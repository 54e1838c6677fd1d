using System;

namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 色域 (written for the build): chromaticity (CIE 1931 x, y) and luminance of a batch's
    /// red, green and blue primaries.
    /// </summary>
    [Serializable]
    public struct ColorGamut
    {
        public double redLum;
        public double redCx;
        public double redCy;
        public double greenLum;
        public double greenCx;
        public double greenCy;
        public double blueLum;
        public double blueCx;
        public double blueCy;
    }
}
