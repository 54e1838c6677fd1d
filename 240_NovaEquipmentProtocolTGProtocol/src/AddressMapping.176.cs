namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Receiving-card registers the expert settings (176) write (written for the build: the tree does
    /// not hold them).
    /// </summary>
    public static partial class AddressMapping
    {
        /// <summary>红/绿/蓝亮度低字节（色彩调节V2的扩展亮度）。PLACEHOLDER addresses.</summary>
        public static readonly uint RedBrightnessExAddr = 0x00C10000;
        public static readonly uint GreenBrightnessExAddr = 0x00C11000;
        public static readonly uint BlueBrightnessExAddr = 0x00C12000;
        public static readonly int BrightnessExOccupancy = 1;
    }
}
