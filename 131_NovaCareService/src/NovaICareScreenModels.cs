/*
 * Defines the data shapes for a screen-level upload. A screen record, keyed by a hardware
 * identifier, holds sender card records, topology entries and redundancy pairs, each serialized
 * under an explicit JSON name. A separate receiving-card record holds per-card display settings;
 * the screen record does not reference it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.Care.Service
{
    /// <summary>
    /// 屏线级信息
    /// </summary>
    public class NovaICareScreenInfo
    {
        /// <summary>
        /// 硬件唯一标识 mac地址+序列号
        /// </summary>
        [JsonProperty("Identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// 发送卡信息
        /// </summary>
        [JsonProperty("Senders")]
        public List<NovaICareSender> Senders { get; set; }

        /// <summary>
        /// 连接关系信息
        /// </summary>
        [JsonProperty("Topologys")]
        public List<NovaICareScreenTopology> Topologys { get; set; }

        /// <summary>
        /// 冗余关系信息
        /// </summary>
        [JsonProperty("Redus")]
        public List<NovaICareSenderReduShip> Redus { get; set; }

    }

    /// <summary>
    /// 发送卡信息
    /// </summary>
    public class NovaICareSender
    {
        /// <summary>
        /// 发送卡的类型
        /// </summary>
        [JsonProperty("Com")]
        public string Com { get; set; }

        /// <summary>
        /// 发送卡序列号
        /// </summary>
        [JsonProperty("SenderIndex")]
        public int SenderIndex { get; set; }

        /// <summary>
        /// 带载模式类型
        /// </summary>
        [JsonProperty("SenderType")]
        public string SenderType { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("SenderName")]
        public string SenderName { get; set; }

        /// <summary>
        /// 发送卡的带载口数量
        /// </summary>
        [JsonProperty("SenderPortsNumber")]
        public int SenderPortsNumber { get; set; }

    }

    /// <summary>
    /// Receiving-card status record. Unlike the types above, it has no JsonProperty attributes, so
    /// its properties serialize under their C# names unless the serializer settings change naming.
    /// </summary>
    public class NovaICareRecieve
    {
        public string Com { get; set; }

        public int SenderIndex { get; set; }

        public int ConnectIndex { get; set; }

        /// <summary>
        /// RefreshRate and Light are ints here, whereas NovaICareRecieveModule keeps DutyRatio and
        /// Light as strings. Moving values between the two types therefore needs parsing or
        /// formatting.
        /// </summary>
        public int RefreshRate { get; set; }

        /// <summary>
        /// CorrectionFlag is a plain bool here, while NovaICareRecieveModule.Correction holds its
        /// correction information as a string.
        /// </summary>
        public bool CorrectionFlag { get; set; }

        public int EmptyRate { get; set; }

        public int Light { get; set; }

        public string ChipType { get; set; }

    }


}
