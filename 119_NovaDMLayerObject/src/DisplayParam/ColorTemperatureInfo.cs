/*
 * Holds a single color temperature as an unsigned integer, serialized to JSON as colorTemperature,
 * and starts at 6500 for a new instance. Clone builds a fresh instance and fills it through
 * CopyTo, so the copy carries the same value but is a separate object that later edits do not
 * affect.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 色温值类
    /// </summary>
    public class ColorTemperatureInfo : IDeepCopyReferenceType<ColorTemperatureInfo>
    {
        /// <summary>
        /// 色温值
        /// </summary>
        [JsonProperty(PropertyName = "colorTemperature")]
        public uint ColorTemperature
        {
            get; set;
        }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj">值拷贝状态true/false</param>
        /// <returns></returns>
        public bool CopyTo(ColorTemperatureInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            obj.ColorTemperature = ColorTemperature;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public ColorTemperatureInfo Clone()
        {
            var colorTemperatureInfo = new ColorTemperatureInfo();
            if (!CopyTo(colorTemperatureInfo))
                return null;
            return colorTemperatureInfo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorTemperatureInfo()
        {
            // This default applies on every construction, including Clone's target, and CopyTo
            // then overwrites it.
            ColorTemperature = 6500;
        }
    }
}
