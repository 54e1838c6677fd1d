using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    /// <summary>
    /// JSON model of one sub-card; every property maps to a camelCase key through JsonProperty, so
    /// renaming a C# property does not change the wire name.
    /// </summary>
    public class ChildCardInfo
    {
        /// <summary>
        /// 子卡编号
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// 子卡名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// 子卡机型号
        /// </summary>
        [JsonProperty(PropertyName = "modelId")]
        public int ModelId { get; set; }
        /// <summary>
        /// 插槽编号
        /// </summary>
        [JsonProperty(PropertyName = "slotId")]
        public int SlotId { get; set; }
        /// <summary>
        /// (硬件属性)插槽位置(顺序)
        /// </summary>
        [JsonProperty(PropertyName = "hwSlotId")]
        public int HwSlotId { get; set; }
        /// <summary>
        /// 子卡类型 
        ///该字段表示外部子卡类型，例如电源子卡，显示子卡，各种侦测子卡，输入子卡，音频子卡，路数子卡等 
        ///类型值定义请参考枚举类型SubCardType
        /// </summary>
        [JsonProperty(PropertyName = "cardType")]
        public int CardType { get; set; }

        /// <summary>
        /// 子卡状态（0：默认无子卡插入状态 1：子卡非法插入状态 2：子卡正常插入状态）
        /// </summary>
        [JsonProperty(PropertyName = "cardStatus")]
        public int CardStatus { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty(PropertyName = "sn")]
        public string SN { get; set; }

        /// <summary>
        /// 子卡硬件版本信息
        /// </summary>
        [JsonProperty(PropertyName = "hardwareVersion")]
        public HardVersion HardwareVersion { get; set; }

        /// <summary>
        /// 子卡固件版本信息
        /// </summary>
        [JsonProperty(PropertyName = "firmwareVersion")]
        public HardVersion FirmwareVersion { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes here, so the lowercase property names themselves are the JSON
    /// keys and must not be renamed.
    /// </summary>
    public class NetportSubcard
    {
        /// <summary>
        /// 子卡索引
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// 插槽索引
        /// </summary>
        public int slotId { get; set; }
    }

    /// <summary>
    /// Despite its name, netportSubcardCount holds the list of sub-card entries, not a count; it is
    /// null when the key is absent.
    /// </summary>
    public class NetportInfo
    {
        /// <summary>
        /// 子卡的信息
        /// </summary>
        public List<NetportSubcard> netportSubcardCount { get; set; }
    }
}
