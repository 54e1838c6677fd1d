using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Controller.JsonModel
{
    /// <summary>
    /// One flash-check report from a device for one receiver card. The card is given by RvcardId,
    /// its output port and its cascade position. The JsonProperty names must match what the device
    /// sends, but the C# names can change freely. FlashCheckResults holds one entry per module
    /// flash. Its FlashCheckSize stores width and height as UInt16, so each is limited to 0–65535.
    /// </summary>
    public class ModuleFlashCheckModel
    {
        /// <summary>
        /// 所属rvcard id
        /// </summary>
        [JsonProperty("rvcardId")]
        public UInt64 RvcardId { get; set; }

        /// <summary>
        /// 端口号
        /// </summary>
        [JsonProperty("outputId")]
        public UInt32 OutputId { get; set; }

        /// <summary>
        /// 级联位置
        /// </summary>
        [JsonProperty("rxIndex")]
        public UInt32 RxIndex { get; set; }

        /// <summary>
        /// 校验结果
        /// </summary>
        [JsonProperty("flashCheckResults")]
        public List<FlashCheckResultItem> FlashCheckResults { get; set; }
    }

    /// <summary>
    /// 坐标
    /// </summary>
    public class FlashCheckPoint
    {
        /// X
        [JsonProperty("x")]
        public int X { get; set; }

        /// Y
        [JsonProperty("y")]
        public int Y { get; set; }
    }

    /// <summary>
    /// 大小
    /// </summary>
    public class FlashCheckSize 
    {
        /// 宽
        [JsonProperty("width")]
        public UInt16 Width { get; set; }

        /// 高
        [JsonProperty("height")]
        public UInt16 Height { get; set; }
    }

    /// <summary>
    /// Flash校验结果项
    /// </summary>
    public class FlashCheckResultItem
    {
        /// <summary>
        /// 模组坐标
        /// </summary>
        [JsonProperty("point")]
        public FlashCheckPoint Point { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        [JsonProperty("size")]
        public FlashCheckSize Size { get; set; }

        /// <summary>
        /// bus索引
        /// </summary>
        [JsonProperty("busIndex")]
        public UInt32 BusIndex { get; set; }

        /// <summary>
        /// reg_2069 校验码
        /// </summary>
        [JsonProperty("checkCode")]
        public UInt32 CheckCode { get; set; }

        /// <summary>
        /// 模组xy坐标,0表示还没分配ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        [JsonProperty("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// Flash索引
        /// </summary>
        [JsonProperty("flashIndex")]
        public UInt32 FlashIndex { get; set; }
    }
}
