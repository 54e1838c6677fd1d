namespace SyveTra.Message.Server.ControllerProcessor
{
    /// <summary>
    /// 设备通讯方式：how the server reaches the controller on one port.
    /// </summary>
    public enum EquipmentCommunicationType
    {
        /// <summary>
        /// 串口
        /// </summary>
        COM,
        /// <summary>
        /// USB
        /// </summary>
        USB,
        /// <summary>
        /// 网卡直连
        /// </summary>
        Ethernet,
        /// <summary>
        /// 无线/局域网（TCP）
        /// </summary>
        WIFI,
        /// <summary>
        /// 虚拟发送卡
        /// </summary>
        Virtual
    }
}
