/*
 * Describes one device module and, through EquipmentInfoList, the modules it contains, forming a
 * tree of the same type. Every property is a plain get/set over a private field with a default. A
 * new instance therefore has ModuleID INVALID_EQUIPTYPE, empty strings, an empty child list and a
 * packet size of 256. The public read/write properties and implicit parameterless constructor fit
 * XmlSerializer, so CommonMethed.DeserializeXml can build this type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace SyveTra.Message.Client
{
    /// <summary>
    /// 设备信息类
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>
        /// 设备类型：为无效设备
        /// </summary>
        public const ushort INVALID_EQUIPTYPE = 0xFFFF;
        /// <summary>
        /// 设备模块ID，编码要求：11111111112222222222333333（前8位是设备类型ID，后面是模块ID）
        /// </summary>
        public ushort ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        ///<summary>
        /// 设备模块号编码
        /// </summary>
        public int EquipTypeCount
        {
            get { return _equipTypeCount; }
            set { _equipTypeCount = value; }
        }

        /// <summary>
        /// 回复包配置气候网络（同一个端口中的分层网络之间的网络号，必须不一样）
        /// </summary>
        public string FirstSenderSN
        {
            get { return _firstSenderSN; }
            set { _firstSenderSN = value; }
        }

        /// <summary>
        /// 发包者(告诉ViewModel这条消息是谁发出的)
        /// </summary>
        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }

        /// <summary>
        /// 所有包括包含的设备的添加
        /// </summary>
        public List<EquipmentInfo> EquipmentInfoList
        {
            get { return _equipmentInfoList; }
            set { _equipmentInfoList = value; }
        }

        /// <summary>
        /// 最大通信时候的数据包长度
        /// </summary>
        public int MaxCommuPackageSize
        {
            get { return _maxCommuPackageSize; }
            set { _maxCommuPackageSize = value; }
        }

        /// <summary>
        /// 私有变量
        /// </summary>
        private ushort _moduleID = INVALID_EQUIPTYPE;
        private int _equipTypeCount = 0;
        /// <summary>
        /// Several sender numbers are kept as one comma-separated string such as "1001, 1002,
        /// 1003", not as a list.
        /// </summary>
        private string _firstSenderSN = string.Empty; /* "1001, 1002, 1003" or "1001, 1002, 1003, 1004"*/
        private string _senderName = string.Empty;
        /// <summary>
        /// The list starts empty rather than null, but the setter accepts null, so code that walks
        /// child devices may meet either.
        /// </summary>
        private List<EquipmentInfo> _equipmentInfoList = new List<EquipmentInfo>();
        private int _maxCommuPackageSize = 256;
    }
}
