/*
 * Holds the description of a controller as read from JSON. ControllerDetailInfo carries its
 * identity, network address, type and capability, plus a list of its sub-cards. HardVersion is the
 * version record that sub-card entries use for both hardware and firmware. Each property with a
 * JsonProperty attribute maps through Newtonsoft to the quoted key; CardsInfo has none, so it uses
 * its own name. Every member is a plain settable property with no logic, so objects can be filled
 * in any order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    /// <summary>
    /// Every field here is a string, the file count included, so numbers arrive and leave as text
    /// and are not range-checked by this class.
    /// </summary>
    public class HardVersion
    {
        /// <summary>
        /// 版本名
        /// </summary>
        [JsonProperty(PropertyName = "versionName")]
        public string VersionName { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty(PropertyName = "versionNumber")]
        public string VersionNumber { get; set; }

        /// <summary>
        /// 版本备注
        /// </summary>
        [JsonProperty(PropertyName = "versionRemark")]
        public string VersionRemark { get; set; }

        /// <summary>
        /// 文件个数
        /// </summary>
        [JsonProperty(PropertyName = "fileNum")]
        public string FileNum { get; set; }
    }

    /// <summary>
    /// ModelID is a ushort, so it holds only 0 to 65535, while the serial number and hardware
    /// version stay strings.
    /// </summary>
    public class ControllerDetailInfo
    {
        /// <summary>
        /// 发送卡名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 自定义名称
        /// </summary>
        [JsonProperty(PropertyName = "customName")]
        public string CustomName { get; set; }

        /// <summary>
        /// 设备机型编号
        /// </summary>
        [JsonProperty(PropertyName = "modelID")]
        public ushort ModelID { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty(PropertyName = "sn")]
        public string Sn { get; set; }

        /// <summary>
        /// 硬件版本
        /// </summary>
        [JsonProperty(PropertyName = "hwVersion")]
        public string HwVersion { get; set; }

        /// <summary>
        /// ip
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string IpAddress { get; set; }

        /// <summary>
        /// 硬件类型
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// 设备属性信息
        /// </summary>
        [JsonProperty(PropertyName = "capability")]
        public DeviceCapability Capability { get; set; }

        /// <summary>
        /// 子卡信息
        /// </summary>
        public List<ChildCardInfo> CardsInfo { get; set; }
    }
}
