using System.Collections.Generic;

namespace SyveTra.Message.Server
{
    /// <summary>
    /// 设备信息类: what the server knows of the equipment on one communication port, in the shape
    /// the message client reads it.
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>
        /// 设备类型：为无效设备
        /// </summary>
        public const ushort INVALID_EQUIPTYPE = 0xFFFF;

        /// <summary>
        /// 设备模块ID（前8位是设备类型ID，后面是模块ID）
        /// </summary>
        public ushort ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        /// <summary>
        /// 设备数量
        /// </summary>
        public int EquipTypeCount
        {
            get { return _equipTypeCount; }
            set { _equipTypeCount = value; }
        }

        /// <summary>
        /// 首台发送卡序列号
        /// </summary>
        public string FirstSenderSN
        {
            get { return _firstSenderSN; }
            set { _firstSenderSN = value; }
        }

        /// <summary>
        /// 发送卡名称
        /// </summary>
        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }

        /// <summary>
        /// 级联的设备
        /// </summary>
        public List<EquipmentInfo> EquipmentInfoList
        {
            get { return _equipmentInfoList; }
            set { _equipmentInfoList = value; }
        }

        /// <summary>
        /// 通信时的最大数据包长度
        /// </summary>
        public int MaxCommuPackageSize
        {
            get { return _maxCommuPackageSize; }
            set { _maxCommuPackageSize = value; }
        }

        private ushort _moduleID = INVALID_EQUIPTYPE;
        private int _equipTypeCount = 0;
        private string _firstSenderSN = string.Empty;
        private string _senderName = string.Empty;
        private List<EquipmentInfo> _equipmentInfoList = new List<EquipmentInfo>();
        private int _maxCommuPackageSize = 256;
    }
}
