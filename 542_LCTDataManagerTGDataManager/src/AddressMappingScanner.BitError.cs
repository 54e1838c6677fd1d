using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    // The bit-error registers of the receiving card that the bit-error-rate page (109) reads and writes.
    public static partial class AddressMappingScanner
    {
        /// <summary>
        /// 误码率地址
        /// </summary>
        public static readonly uint BitErrorRateAddr = AddressMapping.BitErrorRateAddr;

        /// <summary>
        /// 误码率长度
        /// </summary>
        public static readonly int BitErrorRateOccupancy = AddressMapping.BitErrorRateOccupancy;

        /// <summary>
        /// 误码率清除地址
        /// </summary>
        public static readonly uint BitErrorRateClearAddr = AddressMapping.BitErrorRateClearAddr;

        /// <summary>
        /// 自测试模式地址
        /// </summary>
        public static readonly uint SelfTestModeAddr = AddressMapping.SelfTestModeAddr;

        /// <summary>
        /// 误码计数地址。PLACEHOLDER: the tree gives no address for this register; 0x00C13000 (a slot of its own, above
        /// every other map's) must be replaced by the real one.
        /// </summary>
        public static readonly uint BitErrorRateCountAddr = 0x00C13000;

        /// <summary>
        /// 误码计数长度：the page reads the count from the first byte.
        /// </summary>
        public static readonly int BitErrorRateCountOccupancy = 1;

        /// <summary>
        /// 信噪比地址。PLACEHOLDER: the tree gives no address for this register; 0x00C14000 (a slot of its own, above every
        /// other map's) must be replaced by the real one.
        /// </summary>
        public static readonly uint NoiseRatioCountAddr = 0x00C14000;

        /// <summary>
        /// 信噪比长度：eight 16-bit values, one per PHY channel (PHY1CH1..PHY2CH4), as the page decodes them.
        /// </summary>
        public static readonly int NoiseRatioCountOccupancy = 16;
    }
}
