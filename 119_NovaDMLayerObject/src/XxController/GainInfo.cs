/*
 * Holds red, green and blue gain values serialized as r, g and b; the limits and the
 * synchronized-adjust flag are JsonIgnore and exist only in memory.
 */
using Newtonsoft.Json;

using System;

namespace Nova.DMLayer.Object.XxController
{
    public class GainInfo
    {
        [JsonProperty(PropertyName = "r")]
        public uint RGain { get; set; }

        [JsonProperty(PropertyName = "g")]
        public uint GGain { get; set; }

        [JsonProperty(PropertyName = "b")]
        public uint BGain { get; set; }

        [JsonIgnore]
        public uint MaxGain { get; set; }

        [JsonIgnore]
        public uint MinGain { get; set; }

        [JsonIgnore]
        public bool IsSynAdjust { get; set; }
    }
}
