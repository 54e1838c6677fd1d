/*
 * Newtonsoft.Json request shapes for average-coefficient adjustment. CalibrationAvgCoefMode
 * selects which captured average to use. CalibrationAvgCoefAdjust lists cabinets with their areas,
 * reusing AdjustCoefficientArea, together with a target RGB value and a change type.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// Mode is nullable, so an absent key stays null and can be told apart from an explicit 0.
    /// </summary>
    public class CalibrationAvgCoefMode
    {
        /// <summary>
        /// 0：无参数1：Cm拍摄均值系数，2：Cc拍摄均值系数，3：20级灰阶拍摄均值系数
        /// </summary>
        [JsonProperty("mode")]
        public int? Mode { get; set; }
    }

    public class CalibrationAvgCoefAdjust
    {
        /// <summary>
        /// The property name differs from its JSON key forceUseV2; code reads IsForceBatchV2, while
        /// the serialized form uses the key.
        /// </summary>
        [JsonProperty("forceUseV2")]
        public bool IsForceBatchV2 { get; set; }

        /// <summary>
        /// 局部模块
        /// </summary>
        [JsonProperty("regionParams")]
        public List<CalibrationAvgCoefRegionParam> RegionParams { get; set; }

        /// <summary>
        /// 区域RGB
        /// </summary>
        [JsonProperty("avgRGBParam")]
        public CalibrationAvgRgbParam AvgRgbParam { get; set; }
    }

    public class CalibrationAvgCoefRegionParam
    {
        /// <summary>
        /// 要调整的区域
        /// </summary>
        [JsonProperty("cid")]
        public long Cid { get; set; }

        [JsonProperty("areas")]
        public List<AdjustCoefficientArea> Areas { get; set; }
    }

    public class CalibrationAvgRgbParam
    {
        /// <summary>
        /// 目标红色R中位数
        /// </summary>
        [JsonProperty("value")]
        public int Value { get; set; }

        /// <summary>
        /// 强度
        /// </summary>
        [JsonProperty("avgChangeType")]
        public int AvgChangeType { get; set; }
    }
}
