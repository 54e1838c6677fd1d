/*
 * Stores red, green and blue brightness as unsigned integers plus an adjustment percent for each
 * channel, serialized to JSON as r, g, b, rPercent, gPercent and bPercent. The percents default to
 * 100 and the brightness values to 0 until a caller sets them, as DisplayParam's constructor does
 * with 4095. CopyTo copies all six values onto an existing target and Clone applies it to a new
 * instance, so copies never share state with the source.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// RGB 亮度类
    /// </summary>
    public class RGBBrightness : IDeepCopyReferenceType<RGBBrightness>
    {
        /// <summary>
        /// 红色亮度
        /// </summary>
        [JsonProperty(PropertyName = "r")]
        public uint RBrightness
        {
            get;
            set;
        }

        /// <summary>
        /// 绿色亮度
        /// </summary>
        [JsonProperty(PropertyName = "g")]
        public uint GBrightness
        {
            get;
            set;
        }

        /// <summary>
        /// 蓝色亮度
        /// </summary>
        [JsonProperty(PropertyName = "b")]
        public uint BBrightness
        {
            get;
            set;
        }

        /// <summary>
        /// r亮度调节比例
        /// </summary>
        [JsonProperty(PropertyName = "rPercent")]
        public int RBrightpercent { get; set; } = 100;

        /// <summary>
        /// g亮度调节比例
        /// </summary>
        [JsonProperty(PropertyName = "gPercent")]
        public int GBrightpercent { get; set; } = 100;

        /// <summary>
        /// b亮度调节比例
        /// </summary>
        [JsonProperty(PropertyName = "bPercent")]
        public int BBrightpercent { get; set; } = 100;

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj">值拷贝状态true/false</param>
        /// <returns></returns>
        public bool CopyTo(RGBBrightness obj)
        {
            // Only a null target gives false; every member is a value type, so the copy is
            // complete once these assignments run.
            if (obj == null)
                return false;
            RGBBrightness rgbBrightness = obj;
            rgbBrightness.RBrightness = RBrightness;
            rgbBrightness.GBrightness = GBrightness;
            rgbBrightness.BBrightness = BBrightness;
            rgbBrightness.RBrightpercent = RBrightpercent;
            rgbBrightness.GBrightpercent = GBrightpercent;
            rgbBrightness.BBrightpercent = BBrightpercent;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public RGBBrightness Clone()
        {
            // The new instance's percent initializers run first, and CopyTo then replaces them
            // with this instance's values.
            var rGBBrightness = new RGBBrightness();
            if (!CopyTo(rGBBrightness))
                return null;
            return rGBBrightness;
        }
    }
}
