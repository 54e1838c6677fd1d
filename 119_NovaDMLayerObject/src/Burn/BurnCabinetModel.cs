using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Burn
{
    /// <summary>
    /// 箱体烧录参数
    /// </summary>
    public class BurnCabinetModel
    {
        /// <summary>
        /// id 系统全局唯一，0表示还没分配id
        /// </summary>
        [JsonProperty("id")]
        public UInt64 Id { get; set; }

        /// <summary>
        /// 箱体的绑定的接收卡属性集合
        /// </summary>
        [JsonProperty("moduleflags")]
        public List<BurnModuleFlagModel> ModuleFlags { get; set; }
    }


    /// <summary>
    /// Burn parameters for one module. ModuleSn goes over the wire as "flag". X and Y are unsigned
    /// and relative to the receiver card, while ModuleFlag uses signed X and Y. TotalFlashInBus has
    /// no JsonProperty, so Json.NET writes it under its C# name.
    /// </summary>
    public class BurnModuleFlagModel
    {
        /// <summary>
        /// id 系统全局唯一，0表示还没分配id
        /// </summary>
        [JsonProperty("id")]
        public String Id { get; set; }

        /// <summary>
        /// Flag
        /// </summary>
        [JsonProperty("flag")]
        public string ModuleSn { get; set; }

        /// <summary>
        /// 相对接收卡X
        /// </summary>
        [JsonProperty("x")]
        public uint X { get; set; }

        /// <summary>
        /// 相对接收卡Y
        /// </summary>
        [JsonProperty("y")]
        public uint Y { get; set; }

        /// <summary>
        /// 模组的长度
        /// </summary>
        [JsonProperty("width")]
        public uint Width { get; set; }

        /// <summary>
        /// 模组的高度
        /// </summary>
        [JsonProperty("height")]
        public uint Height { get; set; }

        /// <summary>
        /// 模组的 bus 索引
        /// </summary>
        [JsonProperty("busIndex")]
        public uint BusIndex { get; set; }

        /// <summary>
        /// 模组的 flash 索引
        /// </summary>
        [JsonProperty("flashIndex")]
        public uint FlashIndex { get; set; }

        /// <summary>
        /// 模组的flash总数量
        /// </summary>
        public byte TotalFlashInBus { get; set; }

        /// <summary>
        /// 是否使能信标功能(12秒点亮功能)
        /// </summary>
        [JsonProperty("beaconEnable")]
        public bool BeaconEnable { get; set; }
    }
}
