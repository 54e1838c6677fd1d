namespace Nova.DMLayer.Common.ScanBoard
{
    /// <summary>
    /// Byte codes that choose which colour's gamma table a write goes to; RGBGamma selects all
    /// three at once.
    /// </summary>
    public class FourthGenerationScanBoardGammaApplyColorType
    {
        /// <summary>
        /// 红色GAMMA表
        /// </summary>
        public const byte RedGamma = 0x00;
        /// <summary>
        /// 绿色GAMMA表
        /// </summary>
        public const byte GreenGamma = 0x01;
        /// <summary>
        /// 蓝色GAMMA表
        /// </summary>
        public const byte BlueGamma = 0x02;
        /// <summary>
        /// 红绿蓝GAMMA表
        /// </summary>
        public const byte RGBGamma = 0x03;
    }
}
