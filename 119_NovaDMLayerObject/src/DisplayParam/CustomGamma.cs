/*
 * Holds the settings of one gamma curve: a gamma value, a gray scale byte, a luminance ratio, a
 * MaxY count, a quality mode flag and a gamma mode byte, each serialized under its own JSON name.
 * CopyTo writes all six values onto an existing instance and Clone applies it to a new one, so the
 * copy shares no state with the source.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// gamma曲线类
    /// </summary>
    public class CustomGamma : IDeepCopyReferenceType<CustomGamma>
    {
        /// <summary>
        /// gamma曲线的值
        /// </summary>
        [JsonProperty(PropertyName = "gammaValue")]
        public double GammaValue
        {
            get;
            set;
        }

        /// <summary>
        /// 灰阶
        /// </summary>
        [JsonProperty(PropertyName = "grayScale")]
        public byte GrayScale
        {
            get;
            set;
        }

        /// <summary>
        /// 亮度比例
        /// </summary>
        [JsonProperty(PropertyName = "lumRatio")]
        public double LumRatio
        {
            get;
            set;
        }

        /// <summary>
        /// 超出最大亮度数
        /// </summary>
        [JsonProperty(PropertyName = "maxY")]
        public uint MaxY
        {
            get;
            set;
        }


        /// <summary>
        /// 灰阶mode
        /// </summary>
        [JsonProperty(PropertyName = "qualityMode")]
        public bool QualityMode
        {
            get;
            set;
        }

        /// <summary>
        /// GammaMode
        /// </summary>
        [JsonProperty(PropertyName = "gammaMode")]
        public byte GammaMode
        {
            get;
            set;
        }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj">值拷贝状态true/false</param>
        /// <returns></returns>
        public bool CopyTo(CustomGamma obj)
        {
            // A null target is the only case that returns false; every member is a value type, so
            // the copy is complete after these assignments.
            if (obj == null)
            {
                return false;
            }

            CustomGamma customGamma = obj;
            customGamma.GammaValue = GammaValue;
            customGamma.GrayScale = GrayScale;
            customGamma.LumRatio = LumRatio;
            customGamma.MaxY = MaxY;
            customGamma.QualityMode = QualityMode;
            customGamma.GammaMode = GammaMode;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public CustomGamma Clone()
        {
            // A new CustomGamma has every member at its type default (zero or false) until CopyTo
            // overwrites them; DisplayParam's constructor sets its own defaults for a fresh curve
            // instead.
            var customGamma = new CustomGamma();
            if (!CopyTo(customGamma))
                return null;
            return customGamma;
        }
    }
}
