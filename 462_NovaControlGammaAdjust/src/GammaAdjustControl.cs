using System;

namespace Nova.Control.GammaAdjust
{
    /// <summary>
    /// Gamma调节: the gamma curve from (X1, Y1) to (X2, Y2). Y of an input x is
    /// Y1 + (Y2 - Y1) * ((x - X1) / (X2 - X1)) ^ gamma, rounded; the shared curve (Yall) takes
    /// GammaAll when GammaAllEnabled, else it is linear (gamma 1). The monitor's smart brightness
    /// (398's GammaService) reads Yall for the inputs X1 to X2.
    /// </summary>
    public partial class GammaAdjustControl
    {
        public int X1 { get; set; }

        public int X2 { get; set; }

        public int Y1 { get; set; }

        public int Y2 { get; set; }

        public double GammaAll { get; set; } = 1.0;

        public bool GammaAllEnabled { get; set; }

        public bool GammaRedEnabled { get; set; }

        public bool GammaGreenEnabled { get; set; }

        public bool GammaBlueEnabled { get; set; }

        /// <summary>
        /// The shared curve: one value for each input from X1 to X2.
        /// </summary>
        public int[] Yall
        {
            get { return GetCurve(GammaAllEnabled ? GammaAll : 1.0); }
        }

        private int[] GetCurve(double gamma)
        {
            int count = Math.Abs(X2 - X1) + 1;
            int[] values = new int[count];
            for (int i = 0; i < count; i++)
            {
                double t = count == 1 ? 1.0 : (double)i / (count - 1);
                values[i] = (int)Math.Round(Y1 + (Y2 - Y1) * Math.Pow(t, gamma));
            }
            return values;
        }
    }
}
