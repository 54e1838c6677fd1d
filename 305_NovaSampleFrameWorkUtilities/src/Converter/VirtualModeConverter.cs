namespace Nova.SampleFrameWork.Utilities.Converter
{
    /// <summary>
    /// The virtual-pixel type byte that the NCP space stores for a module in virtual mode.
    /// </summary>
    public static class VirtualModeConverter
    {
        /// <summary>
        /// Packs the key colours ("r", "g", "b", primed or not; as BitmapUtils draws them) two bits
        /// a key from bit 0: r 1, g 2, b 3, anything else 0. Modes 1–4 have three keys and put the
        /// normal-state key index in bits 6–7; mode 5 has four keys. PLACEHOLDER: the card's
        /// layout of this byte is not in the tree.
        /// </summary>
        public static byte ConvertRGBV(this int virtualMode, int indexVirtualColor, string[] virtualModeRGB)
        {
            int keys = virtualMode == 5 ? 4 : 3;
            int value = 0;
            for (int i = 0; i < keys && virtualModeRGB != null && i < virtualModeRGB.Length; i++)
            {
                value |= ColorCode(virtualModeRGB[i]) << (2 * i);
            }
            if (keys == 3)
            {
                value |= (indexVirtualColor & 0x03) << 6;
            }
            return (byte)value;
        }

        private static int ColorCode(string color)
        {
            switch (color?.TrimEnd('\''))
            {
                case "r": return 1;
                case "g": return 2;
                case "b": return 3;
                default: return 0;
            }
        }
    }
}
