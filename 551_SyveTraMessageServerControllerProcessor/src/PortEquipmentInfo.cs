using Nova.Equipment.Protocol.TGProtocolFramework;

namespace SyveTra.Message.Server.ControllerProcessor
{
    /// <summary>
    /// 通讯口上的设备：the equipment found on one port, with the protocol processor that talks to
    /// it and the kind of link.
    /// </summary>
    public class PortEquipmentInfo : EquipmentInfo
    {
        /// <summary>
        /// 三代协议处理器（已打开该通讯口）
        /// </summary>
        public ThirdGenerationProcessor TGProcessor { get; set; }

        /// <summary>
        /// 通讯方式
        /// </summary>
        public EquipmentCommunicationType EquipmentCommType { get; set; }
    }
}
