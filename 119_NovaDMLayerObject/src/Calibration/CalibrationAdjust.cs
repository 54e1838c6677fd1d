/*
 * Newtonsoft.Json shapes for per-cabinet adjustment coefficients: a CabinetAdjustCoef names a
 * cabinet and lists AdjustCoeffModel entries, and each entry pairs a coefficient string with the
 * rectangular area, a point plus a size, that it applies to.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// One cabinet's coefficients; if the list key is absent, CoefficientList deserializes as null
    /// rather than empty.
    /// </summary>
    public class CabinetAdjustCoef
    {
        /// <summary>
        /// 校正机箱CabinetID
        /// </summary>
        [JsonProperty("cid")]
        public long Cid { get; set; }

        /// <summary>
        /// 系数信息
        /// </summary>
        [JsonProperty("coefficientList")]
        public List<AdjustCoeffModel> CoefficientList { get; set; }
    }

    /// <summary>
    /// 局部模块调校
    /// </summary>
    public class AdjustCoeffModel
    {
        /// <summary>
        /// 系数字典
        /// </summary>
        [JsonProperty("coefficient")]
        public string Coefficient { get; set; }

        /// <summary>
        /// 区域信息
        /// </summary>
        [JsonProperty("area")]
        public AdjustCoefficientArea Area { get; set; }
    }

    public class AdjustCoefficientArea
    {
        [JsonProperty("point")]
        public CalibrationScreenPoint Point { get; set; }

        [JsonProperty("size")]
        public CalibrationScreenSize Size { get; set; }
    }
}
