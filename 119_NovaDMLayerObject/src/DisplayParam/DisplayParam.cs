/*
 * Bundles the display settings for one output: an overall brightness and its percent, per-channel
 * RGB brightness, a three-channel gamma with lookup tables, a custom gamma curve and a gamma
 * luminance ratio. The constructor fills every part with working defaults, so a new instance has
 * no null sub-objects. CopyTo copies the scalars directly and calls Clone on RGBBrightness, Gamma
 * and CustomGamma, so the target receives separate objects rather than shared ones. Clone runs the
 * same path on a fresh instance.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;
using Common.Params;

namespace Nova.DMLayer.Object.DisplayParam
{
    public class DisplayParam : IDeepCopyReferenceType<DisplayParam>
    {
        /// <summary>
        /// 单个RGB亮度值
        /// </summary>
        [JsonProperty(PropertyName = "brightness")]
        public float Brightness
        {
            get; set;
        }

        /// <summary>
        /// 单个RGB亮度值换算百分比(未做补偿之前的校正值)
        /// </summary>
        [JsonProperty(PropertyName = "brightPercent")]
        public float BrightPercent { get; set; } = 100f;

        /// <summary>
        /// RGB亮度值
        /// </summary>
        [JsonProperty(PropertyName = "rGBBrightness")]
        public RGBBrightness RGBBrightness
        {
            get;
            set;
        }

        /// <summary>
        /// RGBgamma曲线值
        /// </summary>
        [JsonProperty(PropertyName = "gamma")]
        public Gamma Gamma
        {
            get;
            set;
        }

        /// <summary>
        /// gamma曲线的值
        /// </summary>
        [JsonProperty(PropertyName = "customgamma")]
        public CustomGamma CustomGammaCurve
        {
            get;
            set;
        }

        /// <summary>
        /// gamma的亮度比例
        /// </summary>
        public double GammaLumRatio { get; set; } = 1.0;
       

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj">值拷贝状态true/false</param>
        /// <returns></returns>
        public bool CopyTo(DisplayParam obj)
        {
            // Returns false only when the target is null. The three reference-type members are
            // cloned, which needs them to be non-null on the source; the constructor sets them,
            // but if one is later assigned null this method throws a NullReferenceException.
            if (obj == null)
            {
                return false;
            }
            DisplayParam displayParam = obj;
            displayParam.Brightness = Brightness;
            displayParam.BrightPercent = BrightPercent;
            // Cloning rather than assigning the reference means later edits to the copy's RGB
            // values, gamma tables or curve leave this instance unchanged.
            displayParam.RGBBrightness = RGBBrightness.Clone();
            displayParam.Gamma = Gamma.Clone();
            // CustomGamma.Clone can only fail on a null target, which its own fresh instance never
            // is, so the target's curve is non-null after this line.
            displayParam.CustomGammaCurve = CustomGammaCurve.Clone();
            // GammaLumRatio has no JsonProperty attribute, but it is copied here so clones keep
            // it.
            displayParam.GammaLumRatio = GammaLumRatio;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public DisplayParam Clone()
        {
            // The fresh instance first runs the full constructor and builds default tables, which
            // CopyTo then replaces with clones of this instance's parts.
            var displayParam = new DisplayParam();
            // CopyTo returns false only for a null target, so this branch is not taken for the
            // instance just created; a failure inside CopyTo shows up as an exception instead.
            if (!CopyTo(displayParam))
                return null;
            return displayParam;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DisplayParam()
        {
            // Brightness and each RGB channel start at 4095. BrightPercent (100) and GammaLumRatio
            // (1.0) come from property initializers, which run before this body.
            Brightness = 4095;
            RGBBrightness rGBBrightness = new RGBBrightness();
            rGBBrightness.RBrightness = 4095;
            rGBBrightness.GBrightness = 4095;
            rGBBrightness.BBrightness = 4095;
            RGBBrightness = rGBBrightness;

            // A new Gamma already holds three GammaInfo instances from its property initializers,
            // so the channel Value assignments below have objects to write to. Each Value passes
            // through GammaInfo's setter, which turns 0 into 1.
            Gamma gamma = new Gamma();
            gamma.RGammaInfo.Value = ConstValueOfScanParams.GammaValue;
            gamma.GGammaInfo.Value = ConstValueOfScanParams.GammaValue;
            gamma.BGammaInfo.Value = ConstValueOfScanParams.GammaValue;
            // Each channel gets its own 256-entry array literal, rising from 0 to 65535. The three
            // tables start equal, but editing one channel's table does not change the others.
            gamma.RGammaInfo.GammaTable = new uint[256] { 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420, 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900, 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504, 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902, 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557, 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759, 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921, 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251, 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951, 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535};
            gamma.GGammaInfo.GammaTable = new uint[256] { 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420, 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900, 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504, 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902, 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557, 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759, 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921, 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251, 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951, 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535 };
            gamma.BGammaInfo.GammaTable = new uint[256] { 0, 0, 0, 0, 1, 1, 2, 3, 4, 6, 8, 10, 13, 16, 19, 24, 28, 33, 39, 46, 53, 60, 69, 78, 88, 98, 110, 122, 135, 149, 164, 179, 196, 214, 232, 252, 273, 295, 317, 341, 366, 393, 420, 449, 478, 510, 542, 575, 610, 647, 684, 723, 764, 806, 849, 894, 940, 988, 1037, 1088, 1140, 1194, 1250, 1307, 1366, 1427, 1489, 1553, 1619, 1686, 1756, 1827, 1900, 1975, 2051, 2130, 2210, 2293, 2377, 2463, 2552, 2642, 2734, 2829, 2925, 3024, 3124, 3227, 3332, 3439, 3548, 3660, 3774, 3890, 4008, 4128, 4251, 4376, 4504, 4634, 4766, 4901, 5038, 5177, 5319, 5464, 5611, 5760, 5912, 6067, 6224, 6384, 6546, 6711, 6879, 7049, 7222, 7397, 7576, 7757, 7941, 8128, 8317, 8509, 8704, 8902, 9103, 9307, 9514, 9723, 9936, 10151, 10370, 10591, 10816, 11043, 11274, 11507, 11744, 11984, 12227, 12473, 12722, 12975, 13230, 13489, 13751, 14017, 14285, 14557, 14833, 15111, 15393, 15678, 15967, 16259, 16554, 16853, 17155, 17461, 17770, 18083, 18399, 18719, 19042, 19369, 19700, 20034, 20372, 20713, 21058, 21407, 21759, 22115, 22475, 22838, 23206, 23577, 23952, 24330, 24713, 25099, 25489, 25884, 26282, 26683, 27089, 27499, 27913, 28330, 28752, 29178, 29608, 30041, 30479, 30921, 31367, 31818, 32272, 32730, 33193, 33660, 34131, 34606, 35085, 35569, 36057, 36549, 37046, 37547, 38052, 38561, 39075, 39593, 40116, 40643, 41175, 41711, 42251, 42796, 43346, 43899, 44458, 45021, 45588, 46161, 46737, 47319, 47905, 48495, 49091, 49691, 50295, 50905, 51519, 52138, 52761, 53390, 54023, 54661, 55303, 55951, 56604, 57261, 57923, 58590, 59262, 59939, 60621, 61308, 62000, 62697, 63399, 64106, 64818, 65535 };

            Gamma = gamma;

            // The custom curve starts with the shared gamma constant, gray scale 8, luminance
            // ratio 1.0, MaxY 0, quality mode off and gamma mode 0. These differ from a bare
            // CustomGamma, whose numeric members default to zero.
            CustomGammaCurve = new CustomGamma();
            CustomGammaCurve.GammaValue = ConstValueOfScanParams.GammaValue;
            CustomGammaCurve.GrayScale = 8;
            CustomGammaCurve.LumRatio = 1.0;
            CustomGammaCurve.MaxY = 0;
            CustomGammaCurve.QualityMode = false;
            CustomGammaCurve.GammaMode = 0;
        }
    }
}
