using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 包数据配置
    /// </summary>
    [Serializable]
    public class PackConfig
    {
        /// <summary>
        /// 执行专用方法的ID
        /// </summary>
        [XmlElement]
        public int SpecialPackID { get; set; }
        /// <summary>
        /// 控制字节数据来源类型 0是硬件1是通过升级设置导入
        /// </summary>
        [XmlElement]
        public int CmdFromNoneType { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [XmlElement]
        public string CmdName { get; set; }

        /// <summary>
        /// 是不是通用报文
        /// </summary>
        [XmlElement]
        public bool IsCommonCmd { get; set; }        
        /// <summary>
        /// 控制字节码
        /// </summary>
        [XmlElement]
        public string Data { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [XmlElement]
        public UInt32 Address { get; set; }
        /// <summary>
        /// 延时（ms）
        /// </summary>
        [XmlElement]
        public int WaitTime { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        [XmlElement]
        public int TimeOut { get; set; }
        /// <summary>
        /// 重发次数
        /// </summary>
        [XmlElement]
        public int ExecuteTimes { get; set; }



    }
}
