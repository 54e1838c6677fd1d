using System;
using System.Collections.Generic;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 全部显示屏信息：按串口分组的标准屏、复杂屏（键为屏索引）、发送卡冗余、发送卡信息，以及组合屏列表
    /// </summary>
    [Serializable]
    public class LEDDisplayInfoCollection
    {
        /// <summary>
        /// 标准屏：串口 -> (屏索引 -> 屏信息)
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<int, StandardLEDDisplayInfo>> LedStandards { get; set; }
            = new SerializableDictionary<string, SerializableDictionary<int, StandardLEDDisplayInfo>>();

        /// <summary>
        /// 复杂屏：串口 -> (屏索引 -> 屏信息)
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<int, ComplexLEDDisplayInfo>> LedComplex { get; set; }
            = new SerializableDictionary<string, SerializableDictionary<int, ComplexLEDDisplayInfo>>();

        /// <summary>
        /// 发送卡冗余：串口 -> 冗余关系
        /// </summary>
        public SerializableDictionary<string, List<SenderRedundancyInfo>> SenderRedundancys { get; set; }
            = new SerializableDictionary<string, List<SenderRedundancyInfo>>();

        /// <summary>
        /// 发送卡信息：串口 -> 发送卡
        /// </summary>
        public SerializableDictionary<string, List<SenderInfoEx>> SenderInfos { get; set; }
            = new SerializableDictionary<string, List<SenderInfoEx>>();

        /// <summary>
        /// 组合屏列表
        /// </summary>
        public List<SupperDisplayInfo> SupperDisplayInfoList { get; set; } = new List<SupperDisplayInfo>();

        /// <summary>
        /// 各串口的首个发送卡SN：&lt;commport,sn&gt;
        /// </summary>
        public SerializableDictionary<string, string> FirstSNOfCommList { get; set; }
    }
}
