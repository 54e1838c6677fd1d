/*
 * Holds one cabinet's correction threshold settings as plain value-typed properties. These are
 * per-channel ushort levels for R, G, B and V, transition and coefficient values, up/down gray and
 * gamma thresholds, double coefficients that start at 0.919, and wash-paint gray thresholds that
 * start at 8 (low) and 16 (high). Properties with a JsonProperty attribute serialize under the
 * given names. The rest, such as TransitionR, XR, YRHigh and XRHigh, serialize under their own
 * property names by Newtonsoft's default. CopyTo writes this instance's values into an existing
 * target, and Clone builds a fresh instance and fills it through CopyTo. Every member is a bool,
 * ushort, int or double, so each assignment copies the value itself and source and target share no
 * objects afterward.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    using Nova.SampleFrameWork.Common;

    /// <summary>
    /// 门限值信息。
    /// </summary>
    public class CabinetCorrectionThreshold : IDeepCopyReferenceType<CabinetCorrectionThreshold>, IDeepCloneable<CabinetCorrectionThreshold>
    {
        /// <summary>
        /// 是否启用。
        /// </summary>
        [JsonProperty(PropertyName = "enable")]
        public bool Enable { get; set; }

        /// <summary>
        /// RedValue。
        /// </summary>
        [JsonProperty(PropertyName = "r")]
        public ushort R { get; set; }

        /// <summary>
        /// GreenValue。
        /// </summary>
        [JsonProperty(PropertyName = "g")]
        public ushort G { get; set; }

        /// <summary>
        /// BlueValue。
        /// </summary>
        [JsonProperty(PropertyName = "b")]
        public ushort B { get; set; }

        /// <summary>
        /// 虚拟红。
        /// </summary>
        [JsonProperty(PropertyName = "v")]
        public ushort V { get; set; }

        /// <summary>
        /// Red黑屏亮点抖动抑制门限值。
        /// </summary>
        public ushort TransitionR { get; set; }

        /// <summary>
        /// Green黑屏亮点抖动抑制门限值。
        /// </summary>
        public ushort TransitionG { get; set; }

        /// <summary>
        /// Blue黑屏亮点抖动抑制门限值。
        /// </summary>
        public ushort TransitionB { get; set; }

        /// <summary>
        /// 虚拟红黑屏亮点抖动抑制门限值。
        /// </summary>
        public ushort TransitionV { get; set; }

        /// <summary>
        /// Red Coefficient to Cabinet.
        /// </summary>
        public ushort XR { get; set; }

        /// <summary>
        /// Green Coefficient to Cabinet.
        /// </summary>
        public ushort XG { get; set; }

        /// <summary>
        /// Blue Coefficient to Cabinet.
        /// </summary>
        public ushort XB { get; set; }

        /// <summary>
        /// 虚拟红 Coefficient to Cabinet。
        /// </summary>
        public ushort XV { get; set; }

        /// <summary>
        /// CabinetThresholdDownEn.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdDownEn")]
        public bool CabinetThresholdDownEn { get; set; }

        /// <summary>
        /// CabinetThresholdUpEn.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdUpEn")]
        public bool CabinetThresholdUpEn { get; set; }

        /// <summary>
        /// CabinetThresholdDownGray.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdDownGray")]
        public int CabinetThresholdDownGray { get; set; }

        /// <summary>
        /// CabinetThresholdUpGray.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdUpGray")]
        public int CabinetThresholdUpGray { get; set; }

        /// <summary>
        /// CabinetThresholdDownGamma.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdDownGamma")]
        public int CabinetThresholdDownGamma { get; set; }

        /// <summary>
        /// CabinetThresholdUpGamma.
        /// </summary>
        [JsonProperty(PropertyName = "CabinetThresholdUpGamma")]
        public int CabinetThresholdUpGamma { get; set; }

        /// <summary>
        /// RCoef。
        /// </summary>
        [JsonProperty(PropertyName = "rCoef")]
        public double RCoef { get; set; } = 0.919;

        /// <summary>
        /// GCoef。
        /// </summary>
        [JsonProperty(PropertyName = "gCoef")]
        public double GCoef { get; set; } = 0.919;

        /// <summary>
        /// BCoef。
        /// </summary>
        [JsonProperty(PropertyName = "bCoef")]
        public double BCoef { get; set; } = 0.919;

        /// <summary>
        /// VCoef。
        /// </summary>
        [JsonProperty(PropertyName = "VCoef")]
        public double VCoef { get; set; } = 0.919;

        /// <summary>
        /// 红灰阶高点亮度系数。
        /// </summary>
        [JsonProperty(PropertyName = "totalGrayScaleCofeR")]
        public double TotalGrayScaleCofeR { get; set; } = 0.919;

        /// <summary>
        /// 绿灰阶高点亮度系数。
        /// </summary>
        [JsonProperty(PropertyName = "totalGrayScaleCofeG")]
        public double TotalGrayScaleCofeG { get; set; } = 0.919;

        /// <summary>
        /// 蓝灰阶高点亮度系数。
        /// </summary>
        [JsonProperty(PropertyName = "totalGrayScaleCofeB")]
        public double TotalGrayScaleCofeB { get; set; } = 0.919;

        /// <summary>
        /// 虚拟红灰阶高点亮度系数。
        /// </summary>
        [JsonProperty(PropertyName = "totalGrayScaleCofeV")]
        public double TotalGrayScaleCofeV { get; set; } = 0.919;

        /// <summary>
        /// 是否启用亮色度联调。
        /// </summary>
        [JsonProperty(PropertyName = "synAdjustEnable")]
        public bool SynAdjustEnable { get; set; } = false;

        /// <summary>
        /// Red BrightnessValue High。
        /// </summary>
        public ushort YRHigh { get; set; }

        /// <summary>
        /// Green BrightnessValue High。
        /// </summary>
        public ushort YGHigh { get; set; }

        /// <summary>
        /// Blue BrightnessValue High。
        /// </summary>
        public ushort YBHigh { get; set; }

        /// <summary>
        /// 虚拟红BrightnessValue High。
        /// </summary>
        public ushort YVHigh { get; set; }

        /// <summary>
        /// Red Coefficient High.
        /// </summary>
        public ushort XRHigh { get; set; } = 1;

        /// <summary>
        /// Green Coefficient High.
        /// </summary>
        public ushort XGHigh { get; set; } = 1;

        /// <summary>
        /// Blue Coefficient High.
        /// </summary>
        public ushort XBHigh { get; set; } = 1;

        /// <summary>
        /// 虚拟红 Coefficient High.
        /// </summary>
        public ushort XVHigh { get; set; } = 1;

        /// <summary>
        /// 洗点低值阈值Red.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintLowR")]
        public int GrayWashPaintLowR { get; set; } = 8;

        /// <summary>
        /// 洗点低值阈值Green.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintLowG")]
        public int GrayWashPaintLowG { get; set; } = 8;

        /// <summary>
        /// 洗点低值阈值Blue.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintLowB")]
        public int GrayWashPaintLowB { get; set; } = 8;

        /// <summary>
        /// Wash paint high threshold red.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintHighR")]
        public int GrayWashPaintHighR { get; set; } = 16;

        /// <summary>
        /// Wash paint high threshold green.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintHighG")]
        public int GrayWashPaintHighG { get; set; } = 16;

        /// <summary>
        /// Wash paint high threshold blue.
        /// </summary>
        [JsonProperty(PropertyName = "grayWashPaintHighB")]
        public int GrayWashPaintHighB { get; set; } = 16;

        /// <summary>
        /// Wash paint high gamma threshold red.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintHighR")]
        public int GammaWashPaintHighR { get; set; }

        /// <summary>
        /// Wash paint high gamma threshold green.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintHighG")]
        public int GammaWashPaintHighG { get; set; }

        /// <summary>
        /// Wash paint high gamma threshold blue.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintHighB")]
        public int GammaWashPaintHighB { get; set; }

        /// <summary>
        /// Wash paint low gamma threshold red.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintLowR")]
        public int GammaWashPaintLowR { get; set; }

        /// <summary>
        /// Wash paint low gamma threshold green.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintLowG")]
        public int GammaWashPaintLowG { get; set; }

        /// <summary>
        /// Wash paint low gamma threshold blue.
        /// </summary>
        [JsonProperty(PropertyName = "gammaWashPaintLowB")]
        public int GammaWashPaintLowB { get; set; }

        /// <summary>
        /// 洗点同步调节使能标识。
        /// </summary>
        [JsonProperty(PropertyName = "washPaintSyncAjust")]
        public bool WashPaintSyncAjust { get; set; }

        /// <summary>
        /// 洗点低值修正门限使能标识.
        /// </summary>
        [JsonProperty(PropertyName = "WashPaintCorrctionEn")]
        public bool WashPaintCorrctionEn { get; set; }
        #region IDeepCopy<CabinetCorrectionThreshold> Members

        /// <summary>
        /// CopyTo：深拷贝
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>返回是否深拷贝成功</returns>
        public bool CopyTo(CabinetCorrectionThreshold obj)
        {
            // A null target cannot be filled, so the method reports failure with false instead of
            // throwing; Clone relies on this result to decide whether to return null.
            if (obj == null)
            {
                return false;
            }

            // The target is written in place: the object the caller passed in receives this
            // instance's values, and nothing new is allocated here.
            CabinetCorrectionThreshold newCorrectionThreshold = obj;
            // Enable and the four channel levels R, G, B and V come first; the order of these
            // assignments does not matter because none of the setters has logic.
            newCorrectionThreshold.Enable = this.Enable;
            newCorrectionThreshold.R = this.R;
            newCorrectionThreshold.G = this.G;
            newCorrectionThreshold.B = this.B;
            newCorrectionThreshold.V = this.V;
            // The transition values carry no JSON attribute, so they round-trip through
            // serialization under their property names; here they are copied like the others.
            newCorrectionThreshold.TransitionR = this.TransitionR;
            newCorrectionThreshold.TransitionG = this.TransitionG;
            newCorrectionThreshold.TransitionB = this.TransitionB;
            newCorrectionThreshold.TransitionV = this.TransitionV;
            // The double coefficients are assigned as they are. A source still at its 0.919
            // default gives a target at 0.919, while a source edited to 0.95 overwrites whatever
            // the target held.
            newCorrectionThreshold.RCoef = this.RCoef;
            newCorrectionThreshold.GCoef = this.GCoef;
            newCorrectionThreshold.BCoef = this.BCoef;
            newCorrectionThreshold.VCoef = this.VCoef;
            // The four gray-scale high-point coefficients share the same 0.919 default and are
            // copied per channel, including V.
            newCorrectionThreshold.TotalGrayScaleCofeR = this.TotalGrayScaleCofeR;
            newCorrectionThreshold.TotalGrayScaleCofeG = this.TotalGrayScaleCofeG;
            newCorrectionThreshold.TotalGrayScaleCofeB = this.TotalGrayScaleCofeB;
            newCorrectionThreshold.TotalGrayScaleCofeV = this.TotalGrayScaleCofeV;
            // The per-channel X values have no initializer, so they start at 0 on a fresh instance
            // and are overwritten here by the source.
            newCorrectionThreshold.XR = this.XR;
            newCorrectionThreshold.XG = this.XG;
            newCorrectionThreshold.XB = this.XB;
            newCorrectionThreshold.XV = this.XV;
            // YRHigh to YVHigh also have no initializer and hold 0 on a fresh instance until
            // copied or set.
            newCorrectionThreshold.YRHigh = this.YRHigh;
            newCorrectionThreshold.YGHigh = this.YGHigh;
            newCorrectionThreshold.YBHigh = this.YBHigh;
            newCorrectionThreshold.YVHigh = this.YVHigh;
            // A fresh target starts with XRHigh to XVHigh at 1. These lines replace that default
            // with the source's value, so a source holding 0 gives a target holding 0.
            newCorrectionThreshold.XRHigh = this.XRHigh;
            newCorrectionThreshold.XGHigh = this.XGHigh;
            newCorrectionThreshold.XBHigh = this.XBHigh;
            newCorrectionThreshold.XVHigh = this.XVHigh;
            // The up and down enable flags and their int gray and gamma thresholds are copied as
            // independent values; no check ties an enable flag to its threshold.
            newCorrectionThreshold.CabinetThresholdDownEn = this.CabinetThresholdDownEn;
            newCorrectionThreshold.CabinetThresholdUpEn = this.CabinetThresholdUpEn;
            newCorrectionThreshold.CabinetThresholdDownGray = this.CabinetThresholdDownGray;
            newCorrectionThreshold.CabinetThresholdUpGray = this.CabinetThresholdUpGray;
            newCorrectionThreshold.CabinetThresholdDownGamma = this.CabinetThresholdDownGamma;
            newCorrectionThreshold.CabinetThresholdUpGamma = this.CabinetThresholdUpGamma;
            // The wash-paint gray thresholds default to 8 for low and 16 for high on each of R, G
            // and B, with no V entry. No ordering between low and high is enforced when copying.
            newCorrectionThreshold.GrayWashPaintLowR = this.GrayWashPaintLowR;
            newCorrectionThreshold.GrayWashPaintLowG = this.GrayWashPaintLowG;
            newCorrectionThreshold.GrayWashPaintLowB = this.GrayWashPaintLowB;
            newCorrectionThreshold.GrayWashPaintHighR = this.GrayWashPaintHighR;
            newCorrectionThreshold.GrayWashPaintHighG = this.GrayWashPaintHighG;
            newCorrectionThreshold.GrayWashPaintHighB = this.GrayWashPaintHighB;
            // The gamma wash-paint thresholds, high and then low, have no initializer and start at
            // 0 on a fresh instance.
            newCorrectionThreshold.GammaWashPaintHighR = this.GammaWashPaintHighR;
            newCorrectionThreshold.GammaWashPaintHighG = this.GammaWashPaintHighG;
            newCorrectionThreshold.GammaWashPaintHighB = this.GammaWashPaintHighB;
            // These three reads name the properties without "this.", which in C# still refers to
            // this instance, so the low gamma values are taken from the source like the rest.
            newCorrectionThreshold.GammaWashPaintLowR = GammaWashPaintLowR;
            newCorrectionThreshold.GammaWashPaintLowG = GammaWashPaintLowG;
            newCorrectionThreshold.GammaWashPaintLowB = GammaWashPaintLowB;
            newCorrectionThreshold.WashPaintSyncAjust = this.WashPaintSyncAjust;
            newCorrectionThreshold.WashPaintCorrctionEn = this.WashPaintCorrctionEn;
            // Reaching here means the target was non-null; none of the assignments above can fail,
            // so true is the only other outcome.
            return true;
        }
        #endregion

        /// <summary>
        /// Constructs a default object, which already carries the initializer defaults, then
        /// overwrites its values through CopyTo and returns it as a separate instance.
        /// </summary>
        public CabinetCorrectionThreshold Clone()
        {
            CabinetCorrectionThreshold result = new CabinetCorrectionThreshold();
            // CopyTo fails only on a null target, and result was just constructed, so in practice
            // this branch is not taken.
            if (!this.CopyTo(result))
            {
                // Null is the failure result, the same pattern used by the other Clone methods
                // here.
                return null;
            }

            return result;
        }
    }
}
