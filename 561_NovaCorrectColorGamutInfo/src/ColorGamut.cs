using System;

namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// 色域 (written for the build: the tree does not hold the colour gamut library): the
    /// chromaticity (CIE 1931 x, y) and luminance of a batch's red, green and blue primaries, as
    /// measured with a colorimeter or read from a gamut file.
    /// </summary>
    [Serializable]
    public class ColorGamut : ICloneable
    {
        public double RedLum { get; set; }
        public double RedCx { get; set; }
        public double RedCy { get; set; }
        public double GreenLum { get; set; }
        public double GreenCx { get; set; }
        public double GreenCy { get; set; }
        public double BlueLum { get; set; }
        public double BlueCx { get; set; }
        public double BlueCy { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
