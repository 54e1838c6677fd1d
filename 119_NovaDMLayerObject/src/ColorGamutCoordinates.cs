/*
 * A single chromaticity point: a relative luminance Lum and the x and y coordinates Cx and Cy,
 * serialized as lum, cx and cy. CopyTo writes the three doubles into an existing target and Clone
 * returns a fresh copy. All three are doubles, so the copy shares nothing with its source.
 */
namespace Nova.DMLayer.Object
{
    using Newtonsoft.Json;

    using Nova.SampleFrameWork.Common;

    /// <summary>
    /// 色度坐标。
    /// </summary>
    public class ColorGamutCoordinates : IDeepCopyReferenceType<ColorGamutCoordinates>, IDeepCloneable<ColorGamutCoordinates>
    {
        /// <summary>
        /// 亮度系数：相对值。
        /// </summary>
        [JsonProperty(PropertyName = "lum")]
        public double Lum { get; set; }

        /// <summary>
        /// 色度坐标x.
        /// </summary>
        [JsonProperty(PropertyName = "cx")]
        public double Cx { get; set; }

        /// <summary>
        /// 色度坐标y.
        /// </summary>
        [JsonProperty(PropertyName = "cy")]
        public double Cy { get; set; }

        #region IDeepCopy<ColorGamutCoordinates> Members
        /// <summary>
        /// 深拷贝.
        /// </summary>
        /// <param name="obj">返回.</param>
        /// <returns>返回.</returns>
        public bool CopyTo(ColorGamutCoordinates obj)
        {
            // A null target gives false, and Clone turns that into null.
            if (obj == null)
            {
                return false;
            }

            ColorGamutCoordinates realTedgolorGamutCoordinates = obj;
            realTedgolorGamutCoordinates.Lum = this.Lum;
            realTedgolorGamutCoordinates.Cx = this.Cx;
            realTedgolorGamutCoordinates.Cy = this.Cy;
            return true;
        }
        #endregion

        /// <summary>
        /// The result's runtime type is always ColorGamutCoordinates, even when Clone is called on
        /// an instance of a derived type.
        /// </summary>
        public ColorGamutCoordinates Clone()
        {
            var result = new ColorGamutCoordinates();
            if (!this.CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
