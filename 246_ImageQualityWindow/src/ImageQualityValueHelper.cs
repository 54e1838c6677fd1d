using System.Linq;
using Common.ImageQuality.CommonData;
using Nova.DMLayer.Object;

namespace ImageQualityWindow
{
    /// <summary>
    /// Checks of the image-quality data before it is exported.
    /// </summary>
    public static class ImageQualityValueHelper
    {
        /// <summary>
        /// True when every luminance present is a usable one (a finite number above 0): the
        /// screen's maximum and peak brightness and the four colours of the LED gamut.
        /// </summary>
        public static bool ImageLuminanceIllegal(ImageEngineCollectInfo info)
        {
            var lums = new System.Collections.Generic.List<double>();
            if (info.LEDBrightInfo != null)
            {
                lums.Add(info.LEDBrightInfo.MaxBrightness);
                lums.Add(info.LEDBrightInfo.PeakBrightness);
            }
            ColorGamut gamut = info.ColorGamutInfo?.LEDColorGamnut;
            if (gamut != null)
                lums.AddRange(new[] { gamut.RedPoint.Lum, gamut.GreenPoint.Lum, gamut.BluePoint.Lum, gamut.WhitePoint.Lum });
            return lums.All(l => !double.IsNaN(l) && !double.IsInfinity(l) && l > 0);
        }
    }
}
