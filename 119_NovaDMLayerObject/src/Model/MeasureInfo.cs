/*
 * Holds one measurement as luminance and x and y chromaticity, named lum, x and y in JSON and
 * marked Serializable for runtime serializers. CopyTo writes the three doubles onto an existing
 * instance and Clone applies it to a fresh one, so the copy is fully independent of the source.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.Model
{
    // 加上序列化属性
    [Serializable]
    public class MeasureInfo : IDeepCopyReferenceType<MeasureInfo>
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [JsonProperty(PropertyName = "lum")]
        public double Lum { get; set; }

        /// <summary>
        /// X色度
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        /// <summary>
        /// Y色度
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>返回值拷贝状态true/false</returns>
        public bool CopyTo(MeasureInfo obj)
        {
            // A null target is the only failure, so Clone, which always passes a new instance,
            // never returns null.
            if (obj == null)
            {
                return false;
            }

            obj.Lum = Lum;
            obj.X = X;
            obj.Y = Y;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public MeasureInfo Clone()
        {
            var measureInfo = new MeasureInfo();
            if (!CopyTo(measureInfo))
            {
                return null;
            }
            return measureInfo;
        }
    }
}
