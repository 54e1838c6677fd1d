/*
 * Object model that Newtonsoft.Json fills from the decrypted color-management configuration. It
 * holds the panel's measured primaries and a choice of target gamuts, each with Standard and Soft
 * coefficient sets and a coverage figure. It also holds a selected white point, a brightness value
 * and per-channel screen gains. ColorManageConfigHelper produces it; these types only hold data
 * and do no checking, so absent keys leave null references or zero numbers. Each JsonProperty
 * string must match the file's key exactly as written, and a property without one is looked up by
 * its own name.
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 色彩管理配置
    /// </summary>
    public class ColorManageConfig
    {
        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty("vesion")]
        public string Vesion { get; set; }

        /// <summary>
        /// 屏体自身色域
        /// </summary>
        [JsonProperty("LEDColorGamnut")]
        public OriginalColorGamnut OriginalLEDColorGamnut { get; set; }

        /// <summary>
        /// 目标色域
        /// </summary>
        [JsonProperty("TargetColorGamnut")]
        public TargetColorGamnut TargetLEDColorGamnut { get; set; }

        /// <summary>
        /// Chromaticity coordinates read from "selected_whitepoint"; null when that key is absent.
        /// </summary>
        [JsonProperty("selected_whitepoint")]
        public SelcetWhitePoint SelcetWhitePoint { get; set; }

        [JsonProperty("LUM")]
        public int LumBrigth { get; set; }

        [JsonProperty("Screen Info")]
        public ScreenInformation ColorScreenInfo { get; set; }
    }

    /// <summary>
    /// Measured gamut of the panel itself: four ColorPoint entries keyed by their property names,
    /// plus a coverage figure.
    /// </summary>
    public class OriginalColorGamnut
    {
        /// <summary>
        /// 红基色点
        /// </summary>
        public ColorPoint RedPoint { get; set; }

        /// <summary>
        /// 绿基色点
        /// </summary>
        public ColorPoint GreenPoint { get; set; }

        /// <summary>
        /// 蓝基色点
        /// </summary>
        public ColorPoint BluePoint { get; set; }

        /// <summary>
        /// 白基色点
        /// </summary>
        public ColorPoint WhitePoint { get; set; }

        [JsonProperty("ledGamutCover")]
        public double LedGamutCover { get; set; }
    }

    /// <summary>
    /// 色彩点
    /// </summary>
    public class ColorPoint
    {
        [JsonProperty("lun")]
        public double Lun { get; set; }

        /// <summary>
        /// X轴色点
        /// </summary>
        [JsonProperty("x")]
        public double XPoint { get; set; }

        /// <summary>
        /// Y轴色点
        /// </summary>
        [JsonProperty("y")]
        public double YPoint { get; set; }
    }

    /// <summary>
    /// One entry per selectable target gamut; DPIP3Config is filled from the "DCIP3" key.
    /// </summary>
    public class TargetColorGamnut
    {
        [JsonProperty("BT709")]
        public BTColorInfo BT709Config { get; set; }

        [JsonProperty("BT2020")]
        public BTColorInfo BT2020Config { get; set; }

        [JsonProperty("DCIP3")]
        public BTColorInfo DPIP3Config { get; set; }

        [JsonProperty("UserDefined")]
        public UserDefined UserDefinedConfig { get; set; }
    }

    /// <summary>
    /// Two coefficient sets for a standard target gamut, with its coverage read from "Cover".
    /// </summary>
    public class BTColorInfo
    {
        [JsonProperty("Standard")]
        public CoefData Standard { get; set; }

        [JsonProperty("Soft")]
        public CoefData Soft { get; set; }

        [JsonProperty("Cover")]
        public double SourceGamutCover { get; set; }
    }

    /// <summary>
    /// Custom target: unlike BTColorInfo it also carries its own primaries under the
    /// "ColorGamutInfo" key and a free string from "T".
    /// </summary>
    public class UserDefined
    {
        public ColorGamutInformation ColorGamutInfo { get; set; }

        [JsonProperty("Standard")]
        public CoefData Standard { get; set; }

        [JsonProperty("Soft")]
        public CoefData Soft { get; set; }

        [JsonProperty("T")]
        public string TData { get; set; }

        [JsonProperty("Cover")]
        public double SourceGamutCover { get; set; }
    }

    /// <summary>
    /// Named set of primaries and a white point that defines a custom gamut.
    /// </summary>
    public class ColorGamutInformation
    {
        public string Name { get; set; }

        public ColorPoint RedPoint { get; set; }
        
        public ColorPoint GreenPoint { get; set; }

        public ColorPoint BluePoint { get; set; }

        public ColorPoint WhitePoint { get; set; }

    }

    public class SelcetWhitePoint
    {
        [JsonProperty("selected_whitepoint_x")]
        public double SelcetWhitePonint_X { get; set; }

        [JsonProperty("selected_whitepoint_y")]
        public double SelcetWhitePonint_Y { get; set; }
    }

    /// <summary>
    /// Luminance values and per-channel gains; the gains come from the keys "RedGain", "GreenGain"
    /// and "BlueGain", and the rest from the property names.
    /// </summary>
    public class ScreenInformation
    {
        public int Lum { get; set; }

        public int RLum { get; set; }

        public int GLum { get; set; }

        public int BLum { get; set; }

        [JsonProperty("RedGain")]
        public int RGain { get; set; }

        [JsonProperty("GreenGain")]
        public int GGain { get; set; }

        [JsonProperty("BlueGain")]
        public int BGain { get; set; }

    }
}
