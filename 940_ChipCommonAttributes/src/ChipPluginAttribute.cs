using System;
using Common.Public.Enums;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip plug-in class and describes it; a chip reads its own attribute through
    /// IChipCommon.ChipPlugin. VsFreqVersion is the frequency version the chip supports. The
    /// *FullName values are "assembly file,type name" pairs that the program loads from the
    /// program folder: the frequency page, the add-frequency dialog and the capability updater.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ChipPluginAttribute : Attribute
    {
        public ChipPluginAttribute()
        {
        }

        public ChipPluginAttribute(string chipName, string chipNumber, bool isSupportFrequency, string version, string pluginId)
        {
            ChipName = chipName;
            ChipNumber = chipNumber;
            IsSupportFrequency = isSupportFrequency;
            Version = version;
            PluginId = pluginId;
        }

        public string ChipName { get; set; }

        public string ChipNumber { get; set; }

        /// <summary>
        /// 是否支持多频率（auto frequency tables）
        /// </summary>
        public bool IsSupportFrequency { get; set; }

        public string Version { get; set; }

        public string PluginId { get; set; }

        /// <summary>
        /// 频率版本
        /// </summary>
        public FreVerionEnum VsFreqVersion { get; set; }

        public string MainFrmDllFullName { get; set; }

        public string AddFrequencyFullName { get; set; }

        public string UpdateCapabilityFullName { get; set; }
    }
}
