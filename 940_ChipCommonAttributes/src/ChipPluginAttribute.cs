using System;
using Common.Public.Enums;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip plug-in class and describes it; a chip reads its own attribute through
    /// IChipCommon.ChipPlugin. VsFreqVersion is the frequency version the chip supports.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ChipPluginAttribute : Attribute
    {
        /// <summary>
        /// 频率版本
        /// </summary>
        public FreVerionEnum VsFreqVersion { get; set; }
    }
}
