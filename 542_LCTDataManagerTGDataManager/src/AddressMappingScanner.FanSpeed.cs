using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    public static partial class AddressMappingScanner
    {
        /// <summary>
        /// 风速档位地址：one byte holding the gear code. The tree names no address for it; this one
        /// sits next to the fan auto-speed block below and must be checked against the card.
        /// </summary>
        public static readonly uint FanSpeedGearAddr = 0x00363000;

        /// <summary>
        /// 单芯片微控制器空间取舍自动调整地址：work mode, start temperature, speed range.
        /// </summary>
        public static readonly uint SingleChipMicyocoSpaceAutoAddr = AddressMapping.SingleChipMicyocoSpaceAutoAddr;
    }
}
