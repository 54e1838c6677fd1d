namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// Converts coefficients read from the cards into software coefficients: each value is two
        /// bytes, low byte first (the layout the coefficient uploads write), nine values a pixel.
        /// Returns false, with softCoefs null, for no data or a length that is not whole pixels.
        /// </summary>
        public static bool HWCoefsToSoftCoefs(byte[] hwCoefs, out ushort[] softCoefs)
        {
            softCoefs = null;
            if (hwCoefs == null || hwCoefs.Length == 0 || hwCoefs.Length % 18 != 0)
            {
                return false;
            }
            softCoefs = new ushort[hwCoefs.Length / 2];
            for (int i = 0; i < softCoefs.Length; i++)
            {
                softCoefs[i] = (ushort)(hwCoefs[2 * i] | (hwCoefs[2 * i + 1] << 8));
            }
            return true;
        }
    }
}
