using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    // The receiving-card registers that the multi-batch window (291) reads when it opens.
    public static partial class AddressMappingScanner
    {
        /// <summary>
        /// 接收卡亮度长度
        /// </summary>
        public static readonly int Scanner_Brightness_length = 1;

        /// <summary>
        /// 低灰补偿地址
        /// </summary>
        public static readonly uint Scanner_LowGrayAddr = AddressMapping.LowGrayCompensationAddr;

        /// <summary>
        /// 低灰补偿长度
        /// </summary>
        public static readonly int Scanner_LowGrayAddr_length = AddressMapping.LowGrayCompensationOccupancy;
    }
}
