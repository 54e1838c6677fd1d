/*
 * One LED color sample: its LED type, a double luminance and float chromaticity coordinates.
 */
namespace Nova.DMLayer.Object
{
    public class ColorItem
    {
        public LedType ColLedType { get; set; }

        public double LedLum { get; set; }

        public float LedCx { get; set; }

        public float LedCy { get; set; }
    }
}
