namespace CA410
{
    /// <summary>
    /// One probe measurement: chromaticity x, y and luminance.
    /// </summary>
    public class MeasureInfo
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Lum { get; set; }
    }
}
