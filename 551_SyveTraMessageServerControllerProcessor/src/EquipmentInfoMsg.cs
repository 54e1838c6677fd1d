using System;
using System.Collections.Generic;

namespace SyveTra.Message.Server.ControllerProcessor
{
    /// <summary>
    /// 设备消息类：one port's equipment as the server sends it to its clients (XML), in the
    /// shape the message client reads back.
    /// </summary>
    [Serializable]
    public class EquipmentInfoMsg
    {
        /// <summary>
        /// 通讯口
        /// </summary>
        public string CommPort { get; set; } = string.Empty;

        /// <summary>
        /// 设备模块ID
        /// </summary>
        public ushort ModuleID { get; set; } = EquipmentInfo.INVALID_EQUIPTYPE;

        /// <summary>
        /// 设备数量
        /// </summary>
        public int EquipTypeCount { get; set; }

        /// <summary>
        /// 首台发送卡序列号
        /// </summary>
        public string FirstSenderSN { get; set; } = string.Empty;

        /// <summary>
        /// 发送卡名称
        /// </summary>
        public string SenderName { get; set; } = string.Empty;

        /// <summary>
        /// 级联的设备
        /// </summary>
        public List<EquipmentInfo> EquipmentInfoList { get; set; } = new List<EquipmentInfo>();

        /// <summary>
        /// 通信包大小
        /// </summary>
        public int MaxCommuPackageSize { get; set; } = 256;
    }
}
