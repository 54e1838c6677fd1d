using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    /// <summary>
    /// Basic properties of one receiver card (cabinet) as the controller lists them.
    /// </summary>
    public class JsonCabinetBasicProp
    {
        /// <summary>
        /// 接收卡ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public ulong Id { get; set; }

        /// <summary>
        /// mac 地址
        /// </summary>
        [JsonProperty(PropertyName = "macAddr")]
        public string MacAddr { get; set; }

        /// <summary>
        /// 接收卡机型
        /// </summary>
        [JsonProperty(PropertyName = "modelId")]
        public ushort ModelId { get; set; }

        /// <summary>
        /// 程序版本
        /// </summary>
        [JsonProperty(PropertyName = "userVer")]
        public string UserVer { get; set; }
    }
}
