using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// Extended-bit settings returned by a chip script's getXBitData. JSON keys are case-sensitive
    /// as given in JsonProperty, such as xbitWidth and xBitMode. Missing keys leave the byte fields
    /// at 0 and the bool fields at false.
    /// </summary>
    public class ChipXBitData
    {
        /// <summary>
        /// XBitmode 数据宽度, 0b00:8bit, 0b01:9bit, 0b10:10bit, 0b11:11bit
        /// </summary>
        [JsonProperty(PropertyName = "xbitWidth")]
        public byte XbitWidth { get; set; }

        /// <summary>
        /// xbitMode 模式选择，默认0b0: 视频刷新模式 0b1:手动刷新模式
        /// </summary>
        [JsonProperty(PropertyName = "xBitMode")]
        public byte XBitMode { get; set; }

        /// <summary>
        /// xbitEn X位宽使能位
        /// </summary>
        [JsonProperty(PropertyName = "xBitEn")]
        public byte XBitEn { get; set; }

        /// <summary>
        /// X位点闪优化使能位
        /// </summary>
        [JsonProperty(PropertyName = "xbitTwinkleOpti")]
        public byte XbitTwinkleOpti { get; set; }

        /// <summary>
        /// 第2个字节是否出有效X位，0b0: 不出 0b1:出
        /// </summary>
        [JsonProperty(PropertyName = "xBitHighValidEn")]
        public byte XBitHighValidEn { get; set; }

        /// <summary>
        /// X位控制标志位
        /// </summary>
        [JsonProperty(PropertyName = "XBitFlag")]
        public byte XBitFlag { get; set; }

        /// <summary>
        /// 是否是X位的灰度深度，true是，false不是
        /// </summary>
        [JsonProperty(PropertyName = "IsXBitGrayDepth")]
        public bool IsXBitGrayDepth { get; set; }

        /// <summary>
        /// 默认灰度类型
        /// </summary>
        [JsonProperty(PropertyName = "XBitGrayDepth")]
        public byte XBitGrayDepth { get; set; }

        /// <summary>
        /// 是否使用默认的灰度深度
        /// </summary>
        [JsonProperty(PropertyName = "IsUseDefaultGrayDepth")]
        public bool IsUseDefaultGrayDepth { get; set; }

        /// <summary>
        /// 默认的灰度高度
        /// </summary>
        [JsonProperty(PropertyName = "DefaultGrayDepth")]
        public byte DefaultGrayDepth { get; set; }
    }
}
