namespace Nova.DMLayer.Common.ScanBoard
{
    /// <summary>
    /// Byte codes for the bit depth of a gamma table; they are separate from the colour codes, so a
    /// write needs both.
    /// </summary>
    public class FourthGenerationScanBoardGammaApplyTableType
    {
        /// <summary>
        /// 8bitGAMMA表
        /// </summary>
        public const byte Gamma8Bit = 0x00;
        /// <summary>
        /// 10bitGAMMA表
        /// </summary>
        public const byte Gamma10Bit = 0x01;
        /// <summary>
        /// 12bitGAMMA表
        /// </summary>
        public const byte Gamma12Bit = 0x02;
    }
}
