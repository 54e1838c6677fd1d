/*
 * XML-serialized description of one file in an update package: broadcast and MCU flags, a label,
 * name, version, remark, address flag, extend count and the PackConfig commands for that file.
 * DataPackage holds a list of these, written as FileInfo elements, and GetClone returns the copy
 * LClone makes of the instance.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 文件配置信息
    /// </summary>
    [Serializable]
    public class FileConfigInfo
    {
        /// <summary>
        /// 是否支持广播
        /// </summary>
        [XmlElement]
        public bool IsSupportBroadcast { get; set; }

        /// <summary>
        /// 文件是否是升级至单片机上的
        /// </summary>
        [XmlElement]
        public bool IsMCUFile { get; set; }

        /// <summary>
        /// 文件标签（标识文件用途：字库文件，设备文件，系统文件等）
        /// </summary>
        [XmlElement]
        public string FileLabel { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [XmlElement]
        public string FileName { get; set; }

        /// <summary>
        /// 文件版本号
        /// </summary>
        [XmlElement]
        public string Version { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement]
        public string Remark { get; set; }

        /// <summary>
        /// 是否需要增加报文
        /// </summary>
        [XmlElement]
        public bool IsFileAddrNoIncrease { get; set; }

        /// <summary>
        /// 扩展个数
        /// </summary>
        [XmlElement]
        public int ExtendNum { get; set; }

        /// <summary>
        /// 控制字节码集合
        /// </summary>
        [XmlElement]
        public List<PackConfig> CommandConfig { get; set; }

        public FileConfigInfo GetClone()
        {
            FileConfigInfo dataPackage = LClone.GetClone(this);
            return dataPackage;
        }
    }
}
