namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 测量色域 (written for the build): the measured chromaticity (CIE 1931 x, y) and luminance
    /// of a batch's red, green and blue primaries at full drive, as InitialAdjustCoefficient takes
    /// them.
    /// </summary>
    public struct CGamut
    {
        public double RedCx;
        public double RedCy;
        public double RedLum;
        public double GreenCx;
        public double GreenCy;
        public double GreenLum;
        public double BlueCx;
        public double BlueCy;
        public double BlueLum;
    }
}
