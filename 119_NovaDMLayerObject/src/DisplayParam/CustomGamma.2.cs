/*
 * Stores the parameters of a custom gamma curve: gamma value, gray scale, luminance ratio, maximum
 * Y, quality mode and gamma mode, each under a lower-case JSON name for Newtonsoft.Json. CopyTo
 * copies all six values onto an existing instance and returns false only for a null target. Clone
 * creates a new instance and fills it the same way. Every field is a value type, so a clone shares
 * nothing with its source.
 */
using Nova.SampleFrameWork.Common;
using System;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 自定义Gamma曲线参数
    /// </summary>
    public class CustomGamma : IDeepCopyReferenceType<CustomGamma>
    {
        [JsonProperty(PropertyName = "gammaValue")]
        public double GammaValue { get; set; }

        [JsonProperty(PropertyName = "grayScale")]
        public byte GrayScale { get; set; }

        [JsonProperty(PropertyName = "lumRatio")]
        public double LumRatio { get; set; }

        [JsonProperty(PropertyName = "maxY")]
        public uint MaxY { get; set; }

        [JsonProperty(PropertyName = "qualityMode")]
        public bool QualityMode { get; set; }

        [JsonProperty(PropertyName = "gammaMode")]
        public byte GammaMode { get; set; }

        public bool CopyTo(CustomGamma obj)
        {
            if (obj == null)
            {
                return false;
            }

            CustomGamma target = obj;
            target.GammaValue = this.GammaValue;
            target.GrayScale = this.GrayScale;
            target.LumRatio = this.LumRatio;
            target.MaxY = this.MaxY;
            target.QualityMode = this.QualityMode;
            target.GammaMode = this.GammaMode;

            return true;
        }

        public CustomGamma Clone()
        {
            CustomGamma result = new CustomGamma();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
