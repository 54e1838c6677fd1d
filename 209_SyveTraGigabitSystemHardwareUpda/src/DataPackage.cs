using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 包含程序文件包与器件升级包实体
    /// </summary>
    /// 
    [Serializable]
    public class DataPackage
    {
        /// <summary>
        ///文件使用器件枚举(设备类型)
        /// </summary>
        [XmlElement]
        public DeviceTypes DeviceTypes { get; set; }

        /// <summary>
        /// 模块ID（主控需使用这个区分是否发送配置 字符存储Hex Byte）
        /// </summary>
        [XmlElement]
        public string ModuleID { get; set; }

        /// <summary>
        /// 版本号（ps:大于等于0.0.0.0 小于等于 999.99.99.99） 采用高位替低位替的优先级 eg 1.0.0.0
        /// </summary>
        [XmlElement]
        public string Version { get; set; }

        /// <summary>
        /// 是否支持从零开始(非强制升级)
        /// </summary>
        [XmlElement]
        public bool IsSupportFromScratch { get; set; }

        /// <summary>
        /// 之前发送配置集合
        /// </summary>
        [XmlElement]
        public AroundSendGroup BeforeStartCmd { get; set; }

        /// <summary>
        /// 文件配置信息列表
        /// </summary>
        [XmlElement("FileInfo")]
        public List<FileConfigInfo> FileConfigInfoList { get; set; }

        /// <summary>
        /// 发送之后集合
        /// </summary>
        [XmlElement] 
        public AroundSendGroup EndSendCmd { get; set; }

        /// <summary>
        /// 来源地址
        /// </summary>
        [XmlIgnore]
        public string Path { get; set; }

        /// <summary>
        /// 该属性只是程序文件包使用(程序文件包的步骤类型)
        /// </summary>
        [XmlElement]
        public int StepType { get; set; }

        /// <summary>
        /// Deep copy made with LClone; Path is marked XmlIgnore.
        /// </summary>
        public DataPackage GetClone()
        {
            DataPackage dataPackage = LClone.GetClone(this);
            return dataPackage;
        }
    }
}
