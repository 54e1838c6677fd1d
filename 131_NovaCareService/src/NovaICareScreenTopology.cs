using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.Care.Service
{
    /// <summary>
    /// 连接关系
    /// </summary>
    public class NovaICareScreenTopology
    {

        /// <summary>
        /// 组号
        /// </summary>
        [JsonProperty("GroupIndex")]
        public int GroupIndex { get; set; }

        /// <summary>
        /// 接造形式=[5A-75E,5A-75B,5A-75D..]
        /// </summary>
        [JsonProperty("Com")]
        public string Com { get; set; }

        /// <summary>
        /// 发送卡序列号
        /// </summary>
        [JsonProperty("SenderIndex")]
        public int SenderIndex { get; set; }

        /// <summary>
        /// 口号
        /// </summary>
        [JsonProperty("PortIndex")]
        public int PortIndex { get; set; }

        /// <summary>
        /// 屏体顺序号
        /// </summary>
        [JsonProperty("ConnectIndex")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 坐标X
        /// </summary>
        [JsonProperty("X")]
        public int X { get; set; }

        /// <summary>
        /// 坐标Y
        /// </summary>
        [JsonProperty("Y")]
        public int Y { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [JsonProperty("Width")]
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [JsonProperty("Height")]
        public int Height { get; set; }

    }

    /// <summary>
    /// 发送卡组信息
    /// </summary>
    public class NovaICareSenderReduShip
    {
        /// <summary>
        /// 主机信息
        /// </summary>
        [JsonProperty("MasterCom")]
        public string MasterCom { get; set; }

        /// <summary>
        /// 从机信息
        /// </summary>
        [JsonProperty("SlaveCom")]
        public string SlaveCom { get; set; }

        /// <summary>
        /// 端口级冗余集合
        /// </summary>
        [JsonProperty("ReduItems")]
        public List<SenderReduInfo> ReduItems { get; set; }

        /// <summary>
        /// Nested type, so code outside refers to it as NovaICareSenderReduShip.SenderReduInfo;
        /// each item pairs one master sender port with one slave sender port.
        /// </summary>
        public class SenderReduInfo {

            /// <summary>
            /// 发送卡序列号
            /// </summary>
            [JsonProperty("MasterSenderIndex")]
            public int MasterSenderIndex { get; set; }

            /// <summary>
            /// 发送卡序列号
            /// </summary>
            [JsonProperty("SlaveSenderIndex")]
            public int SlaveSenderIndex { get; set; }

            /// <summary>
            /// 主机端口
            /// </summary>
            [JsonProperty("MasterPortIndex")]
            public int MasterPortIndex { get; set; }

            /// <summary>
            /// 从机端口
            /// </summary>
            [JsonProperty("SlavePortIndex")]
            public int SlavePortIndex { get; set; }
        }
    }
}
