/*
 * Gathers the display settings of one configuration: overall brightness and its percentage,
 * per-channel RGB brightness, per-channel gamma data, a custom gamma curve and a gamma luminance
 * ratio. The constructor fills every nested object, so a new instance is complete. Each channel
 * brightness starts at 4095, each gamma value comes from ConstValueOfScanParams.GammaValue, and
 * each channel gets a 256-entry table with the same contents. CopyTo clones the three nested
 * objects rather than sharing them with the target. Clone builds a fresh instance with these
 * defaults and then overwrites every property through CopyTo.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using NPOI.SS.Formula.Functions;
using System;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 显示参数配置
    /// </summary>
    public class DisplayParam : IDeepCopyReferenceType<DisplayParam>
    {
        /// <summary>
        /// Defaults to 4095, and the constructor sets the same value again.
        /// </summary>
        [JsonProperty(PropertyName = "brightness")]
        public float Brightness { get; set; } = 4095;

        /// <summary>
        /// Percentage form of the brightness, starting at 100; nothing in this class keeps it in
        /// step with Brightness.
        /// </summary>
        [JsonProperty(PropertyName = "brightPercent")]
        public float BrightPercent { get; set; } = 100;

        [JsonProperty(PropertyName = "rGBBrightness")]
        public RGBBrightness RGBBrightness { get; set; }

        [JsonProperty(PropertyName = "gamma")]
        public Gamma Gamma { get; set; }

        [JsonProperty(PropertyName = "customgamma")]
        public CustomGamma CustomGammaCurve { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft.Json serializes this public property under
        /// its own name GammaLumRatio. It defaults to 1 and CopyTo copies it.
        /// </summary>
        public double GammaLumRatio { get; set; } = 1;

        public DisplayParam()
        {
            // 亮度?
            Brightness = 4095.0f;

            // RGB亮度
            RGBBrightness rgb = new RGBBrightness();
            // 4095 equals the default overall Brightness, so a new instance starts with every
            // channel at the same number as the whole display.
            rgb.RBrightness = 4095;
            rgb.GBrightness = 4095;
            rgb.BBrightness = 4095;
            RGBBrightness = rgb;

            // Gamma数据
            Gamma gamma = new Gamma();
            // Each channel takes the shared scan-parameter gamma value. GammaInfo.Value stores 1
            // in place of 0.
            gamma.RGammaInfo.Value = global::Common.Params.ConstValueOfScanParams.GammaValue;
            gamma.GGammaInfo.Value = global::Common.Params.ConstValueOfScanParams.GammaValue;
            gamma.BGammaInfo.Value = global::Common.Params.ConstValueOfScanParams.GammaValue;
            // The array is declared with size 256 and an initializer, so the compiler guarantees
            // exactly 256 entries. They run from 0 at the first index to 65535 at the last. Each
            // channel gets its own array, so editing one channel's table leaves the other two
            // unchanged.
            gamma.RGammaInfo.GammaTable = new uint[256] 
            { 
                 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420,
                 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900,
                 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504,
                 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902,
                 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557,
                 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759,
                 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921,
                 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251,
                 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951,
                 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535
            };
            // Same contents as the red table, but written as its own array literal, so the two
            // channels do not share one array.
            gamma.GGammaInfo.GammaTable = new uint[256] {

                 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420,
                 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900,
                 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504,
                 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902,
                 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557,
                 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759,
                 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921,
                 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251,
                 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951,
                 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535
            };
            // Third copy of the same 256 values, again a separate array, so all three channels
            // start identical but can be changed one at a time.
            gamma.BGammaInfo.GammaTable = new uint[256] {

                 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420,
                 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900,
                 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504,
                 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902,
                 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557,
                 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759,
                 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921,
                 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251,
                 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951,
                 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535
            };

            // Gamma
            Gamma = gamma;

            // 色温表
            ColorTemperatureInfo colorTemp = new ColorTemperatureInfo();
            colorTemp.ColorTemperature = 6500;

            CustomGammaCurve = new CustomGamma();
            CustomGammaCurve.GammaValue = global::Common.Params.ConstValueOfScanParams.GammaValue;
            CustomGammaCurve.GrayScale = 8;
            CustomGammaCurve.LumRatio = 1;
            CustomGammaCurve.MaxY = 0;
            CustomGammaCurve.QualityMode = false;
            CustomGammaCurve.GammaMode = 0;
        }

        public bool CopyTo(DisplayParam obj)
        {
            if (obj == null)
            {
                return false;
            }

            DisplayParam target = (DisplayParam)obj;
            target.Brightness = this.Brightness;
            target.BrightPercent = this.BrightPercent;
            // CopyTo calls Clone on RGBBrightness, Gamma and CustomGammaCurve, so all three must
            // be non-null on the source; the constructor sets each of them.
            target.RGBBrightness = this.RGBBrightness.Clone();
            // Gamma.Clone in turn builds new GammaInfo objects for the red, green and blue
            // channels.
            target.Gamma = this.Gamma.Clone();
            target.CustomGammaCurve = CustomGammaCurve.Clone();
            target.GammaLumRatio = GammaLumRatio;

            return true;
        }

        public DisplayParam Clone()
        {
            // The new instance first receives the constructor defaults, including its three
            // 256-entry tables. CopyTo then replaces every property with the source's values.
            // CopyTo cannot return false here, because result is never null.
            DisplayParam result = new DisplayParam();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
