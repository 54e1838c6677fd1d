/*
 * Holds one color point as a luminance value and x and y chromaticity values, all stored as
 * doubles. CopyTo overwrites the three values on an existing target. Clone fills a new instance
 * through CopyTo, so the copy is fully independent of its source.
 */
using System;
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 色域坐标和亮度
    /// </summary>
    public class ColorGamutCoordinates : IDeepCopyReferenceType<ColorGamutCoordinates>,
            IDeepCloneable<ColorGamutCoordinates>
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [JsonProperty(PropertyName = "lum")]
        public double Lum { get; set; }

        /// <summary>
        /// 坐标值x
        /// </summary>
        [JsonProperty(PropertyName = "cx")]
        public double Cx { get; set; }

        /// <summary>
        /// 坐标值y
        /// </summary>
        [JsonProperty(PropertyName = "cy")]
        public double Cy { get; set; }

        #region interface
        #region IDeepCopyReferenceType

        /// <summary>
        /// A null target returns false. Otherwise all three values are overwritten and the method
        /// returns true.
        /// </summary>
        public bool CopyTo(ColorGamutCoordinates obj)
        {
            if (obj == null)
                return false;
            var toColorParam = obj as ColorGamutCoordinates;

            toColorParam.Lum = this.Lum;
            toColorParam.Cx = this.Cx;
            toColorParam.Cy = this.Cy;
            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// The target is new and non-null, so CopyTo succeeds and this always returns a copy.
        /// </summary>
        public ColorGamutCoordinates Clone()
        {
            var obj = new ColorGamutCoordinates();

            if (CopyTo(obj))
                return obj;
            return null;
        }
        #endregion
        #endregion
    }
}
