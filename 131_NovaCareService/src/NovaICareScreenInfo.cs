/*
 * Defines two upload request bodies. The first carries screen-level records under "Screens". The
 * second carries a hardware identifier plus the receiving-card module records for that hardware.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.Care.Service
{
    public class ScreenInfoUpLoadRequest : NovaICareBaseRequest
    {
        [JsonProperty("Screens")]
        public List<NovaICareScreenInfo> Screens { get; set; }
    }

    public class ModuleUploadRequest : NovaICareBaseRequest
    {
        /// <summary>
        /// 硬件唯一标识 mac地址+序列号
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// 接收卡模组信息
        /// </summary>
        public List<NovaICareRecieveModule> RecieveModules { get; set; }
    }
}
