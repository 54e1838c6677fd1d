namespace LCT.DataManager.TGDataManager
{
    public static partial class AddressMappingScanner
    {
        /// <summary>
        /// 亮度驱动状态 (super drive) of the receiving card: byte 0 the enable flag (0x55 on), bytes 1-2
        /// the drive gain (the display adjustment page of 030 reads it). PLACEHOLDER address: no
        /// code in the tree names it; a slot that no other register uses (240's ScannerRGBColorAddr
        /// is 0x0029A000).
        /// </summary>
        public static readonly uint Scanner_SuperDriveStatusAddr = 0x00298000;

        /// <summary>
        /// 亮度驱动状态长度: the enable byte and the two gain bytes.
        /// </summary>
        public static readonly int Scanner_SuperDriveStatusAddr_length = 3;
    }
}
