/*
 * Holds per-channel brightness levels and per-channel brightness percentages. Newtonsoft.Json
 * serializes them under the short names r, g, b and rPercent, gPercent, bPercent. CopyTo copies
 * all six values onto an existing target and returns false only when the target is null. Clone
 * creates a new instance and fills it through CopyTo.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using NPOI.SS.Formula.Functions;
using System;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// RGB亮度
    /// </summary>
    public class RGBBrightness : IDeepCopyReferenceType<RGBBrightness>
    {
        /// <summary>
        /// R亮度
        /// </summary>
        [JsonProperty(PropertyName = "r")]
        public uint RBrightness { get; set; }

        /// <summary>
        /// G亮度
        /// </summary>
        [JsonProperty(PropertyName = "g")]
        public uint GBrightness { get; set; }

        /// <summary>
        /// B亮度
        /// </summary>
        [JsonProperty(PropertyName = "b")]
        public uint BBrightness { get; set; }

        /// <summary>
        /// The percentages start at 100, while the brightness levels start at 0 unless a caller
        /// sets them, as DisplayParam's constructor does. Nothing here bounds either kind of value.
        /// </summary>
        [JsonProperty(PropertyName = "rPercent")]
        public int RBrightpercent { get; set; } = 100;//单灯亮度系数

        [JsonProperty(PropertyName = "gPercent")]
        public int GBrightpercent { get; set; } = 100;//单灯亮度系数

        [JsonProperty(PropertyName = "bPercent")]
        public int BBrightpercent { get; set; } = 100;//单灯亮度系数  


        public bool CopyTo(RGBBrightness obj)
        {
            if (obj == null)
            {
                return false;
            }

            RGBBrightness target = (RGBBrightness)obj;

            target.RBrightness = this.RBrightness;
            target.GBrightness = this.GBrightness;
            target.BBrightness = this.BBrightness;
            target.RBrightpercent   = this.RBrightpercent;
            target.GBrightpercent   = this.GBrightpercent;
            target.BBrightpercent   = this.BBrightpercent;

            return true;
        }

        public RGBBrightness Clone()
        {
            RGBBrightness result = new RGBBrightness();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
