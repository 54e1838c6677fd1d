/*
 * Defines a JSON document for Json.NET: an id, a driver IC, a decoding IC, a model id and a list
 * of receive-card entries, each with an FPGA version and an MCU version. The JsonProperty
 * attributes fix the camelCase field names used in both directions, so renaming a C# property
 * leaves the JSON unchanged.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ReceiveCardList
    {
        /// <summary>
        /// FpgaVersion
        /// </summary>
        [JsonProperty(PropertyName = "fpgaVersion")]
        public string FpgaVersion { get; set; }

        /// <summary>
        /// MCUVersion
        /// </summary>
        [JsonProperty(PropertyName = "mcuVersion")]
        public string McuVersion { get; set; }
    }

    [Serializable]
    public class CloudInterParam
    {

        /// <summary>
        /// 唯一表示标志
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 驱动IC
        /// </summary>
        [JsonProperty(PropertyName = "driverIC")]
        public string DriverIC { get; set; }

        /// <summary>
        /// 解码IC
        /// </summary>
        [JsonProperty(PropertyName = "decodingIC")]
        public string DecodingIC { get; set; }

        /// <summary>
        /// 机型ID
        /// </summary>
        [JsonProperty(PropertyName = "modelId")]
        public int ModelId { get; set; }

        /// <summary>
        /// Each entry serializes as an object with fpgaVersion and mcuVersion fields. Under
        /// Json.NET's default settings, a null list is written as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "receiveCardList")]
        public List<ReceiveCardList> ReceiveCardList { get; set; }
    }
}
