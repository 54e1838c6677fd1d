using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Burn
{
    /// <summary>
    /// 箱体拓扑
    /// </summary>
    public class CabinetTopologyModel
    {
        /// <summary>
        /// id 系统全局唯一，0表示还没分配id
        /// </summary>
        [JsonProperty("id")]
        public UInt64 Id { get; set; }

        /// <summary>
        /// 箱体标志
        /// </summary>
        [JsonProperty("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 箱体的绑定的接收卡属性集合
        /// </summary>
        [JsonProperty("recvcardflags")]
        public List<RecvCardFlag> RecvCardFlags { get; set; }
    }

    /// <summary>
    /// 接受卡属性
    /// </summary>
    public class RecvCardFlag
    {
        /// <summary>
        /// id 系统全局唯一，0表示还没分配id
        /// </summary>
        [JsonProperty("id")]
        public UInt64 Id { get; set; }

        /// <summary>
        /// 箱体标志
        /// </summary>
        [JsonProperty("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 接收卡箱体的像素点 x 坐标
        /// </summary>
        [JsonProperty("x")]
        public uint X { get; set; }

        /// <summary>
        /// 接收卡箱体的像素点 y 坐标
        /// </summary>
        [JsonProperty("y")]
        public uint Y { get; set; }

        /// <summary>
        /// 接收卡箱体的长度
        /// </summary>
        [JsonProperty("width")]
        public uint Width { get; set; }

        /// <summary>
        /// 接收卡箱体的高度
        /// </summary>
        [JsonProperty("height")]
        public uint Height { get; set; }

        /// <summary>
        /// 接收卡箱体的模组属性集合
        /// </summary>
        [JsonProperty("moduleflags")]
        public List<ModuleFlag> ModuleFlags { get; set; }
    }

    /// <summary>
    /// 模组属性
    /// </summary>
    public class ModuleFlag
    {
        /// <summary>
        /// id 系统全局唯一，0表示还没分配id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 箱体标志
        /// </summary>
        [JsonProperty("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 模组的像素点 x 坐标
        /// </summary>
        [JsonProperty("x")]
        public int X { get; set; }

        /// <summary>
        /// 模型的像素点 y 坐标
        /// </summary>
        [JsonProperty("y")]
        public int Y { get; set; }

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
    }
}
