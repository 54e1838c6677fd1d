/*
 * Describes how to reach one sending card's API. The port, HTTPS setting, auth type and MAC come
 * from JSON, while Ip, ConnectionMode and ModelId are marked JsonIgnore and have to be set in
 * code.
 */
using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    public class XxDeviceInfo
    {
        /// <summary>
        /// 控制器api接口端口
        /// </summary>
        [JsonProperty(PropertyName = "apiPort")]
        public int ApiPort { get; set; }
        [JsonProperty(PropertyName = "https")]
        public int Https { get; set; }
        /// <summary>
        /// 授权类型
        /// </summary>
        [JsonProperty(PropertyName = "authType")]
        public byte AuthType { get; set; }

        /// <summary>
        /// 发送卡 mac 地址
        /// </summary>
        [JsonProperty(PropertyName = "mac")]
        public string Mac { get; set; }

        /// <summary>
        /// 发送卡IP地址
        /// </summary>
        [JsonIgnore]
        public string Ip { get; set; }

        /// <summary>
        /// 发送卡的连接方式
        /// </summary>
        [JsonIgnore]
        public EquipmentConnectionMode ConnectionMode { get; set; }

        /// <summary>
        /// 发送卡机型
        /// </summary>
        [JsonIgnore]
        public ushort ModelId { get; set; }

        /// <summary>
        /// The log text includes the three JsonIgnore fields, so it shows values that serialization
        /// leaves out.
        /// </summary>
        public override string ToString()
        {
            return $"ApiPort={ApiPort};AuthType={AuthType};Mac={Mac};Ip={Ip};ConnectionMode={ConnectionMode};ModelId={ModelId};Https={Https}";
        }
    }
}
