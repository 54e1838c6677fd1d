using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    /// <summary>
    /// Where one receiver card (cabinet) sits behind the controller, and what it is.
    /// </summary>
    public class JsonCabinetInfo
    {
        /// <summary>
        /// 接收卡ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public ulong ID { get; set; }

        /// <summary>
        /// 接收卡在网口上的序号
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        public uint Index { get; set; }

        /// <summary>
        /// 输出网口号
        /// </summary>
        [JsonProperty(PropertyName = "outputId")]
        public short OutputId { get; set; }

        /// <summary>
        /// 输出卡(插槽)号
        /// </summary>
        [JsonProperty(PropertyName = "outputCardID")]
        public int OutputCardID { get; set; }

        /// <summary>
        /// 接收卡名称
        /// </summary>
        [JsonProperty(PropertyName = "rvCardName")]
        public string RvCardName { get; set; }

        /// <summary>
        /// 箱体类型
        /// </summary>
        [JsonProperty(PropertyName = "cabType")]
        public string CabType { get; set; }

        /// <summary>
        /// 厂商
        /// </summary>
        [JsonProperty(PropertyName = "manufacture")]
        public string Manufacture { get; set; }

        /// <summary>
        /// 所在子卡的索引(IsSubCardType 时有效)
        /// </summary>
        [JsonProperty(PropertyName = "subCardIndex")]
        public int SubCardIndex { get; set; }

        /// <summary>
        /// 是否挂在网口子卡上
        /// </summary>
        [JsonProperty(PropertyName = "isSubCardType")]
        public bool IsSubCardType { get; set; }
    }
}
