/*
 * Holds the X-bit settings that ChipManager.GetChipXBitData parses from the JSON text of a chip
 * script's getXBitData result, with each property bound to the key named in its JsonProperty
 * attribute.
 */
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ChipManager
{
    public class ChipXBitData
    {
        /// <summary>
        /// Typed as byte, so a JSON number outside 0–255 fails conversion and GetChipXBitData
        /// returns null.
        /// </summary>
        [JsonProperty(PropertyName = "xbitWidth")]
        public byte XbitWidth { get; set; }
        [JsonProperty(PropertyName = "xBitMode")]
        public byte XBitMode { get; set; }
        [JsonProperty(PropertyName = "xBitEn")]
        public byte XBitEn { get; set; }
        [JsonProperty(PropertyName = "xbitTwinkleOpti")]
        public byte XbitTwinkleOpti { get; set; }

        [JsonProperty(PropertyName = "xBitHighValidEn")]
        public byte XBitHighValidEn { get; set; }

        /// <summary>
        /// Unlike the camel-case keys above, this key and the ones below are Pascal case.
        /// </summary>
        [JsonProperty(PropertyName = "XBitFlag")]
        public byte XBitFlag { get; set; }

        /// <summary>
        /// Xbit增强灰度：芯片支持相关灰度深度设置开关,true支持,false不支持
        /// </summary>
        [JsonProperty(PropertyName = "IsXBitGrayDepth")]
        public bool IsXBitGrayDepth { get; set; }
        /// <summary>
        /// Xbit增强灰度：芯片支持的Xbit灰度增强深度
        /// </summary>
        [JsonProperty(PropertyName = "XBitGrayDepth")]
        public byte XBitGrayDepth { get; set; }
        /// <summary>
        /// Xbit增强灰度：启用芯片默认灰度等级
        /// </summary>
        [JsonProperty(PropertyName = "IsUseDefaultGrayDepth")]
        public bool IsUseDefaultGrayDepth { get; set; }
        /// <summary>
        /// Xbit增强灰度：芯片默认灰度等级，默认0
        /// </summary>
        [JsonProperty(PropertyName = "DefaultGrayDepth")]
        public byte DefaultGrayDepth { get; set; }
    }
}
