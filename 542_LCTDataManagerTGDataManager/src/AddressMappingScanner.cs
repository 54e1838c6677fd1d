using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 接收卡地址映射：addresses and lengths of receiving-card register blocks.
    /// </summary>
    public static partial class AddressMappingScanner
    {
        /// <summary>
        /// 接收卡功能表地址
        /// </summary>
        public static readonly uint ScannerFunctionTableAddr = AddressMapping.ScannerFunctionTableAddr;

        /// <summary>
        /// 接收卡功能表长度：the table is 64 bytes.
        /// </summary>
        public static readonly int ScannerFunctionLenth = 64;
    }
}
