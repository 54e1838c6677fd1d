/*
 * Per-cabinet correction state serialized with Newtonsoft.Json. CalibrationCabinetDisplayParams
 * carries a master correction switch, a nested CalibrationCorrectionEffectSwitch of second-level
 * switches, and the edge-correction switch. It also holds flags saying which features the cabinet
 * supports, a brightness coefficient and a low-gray type. Support flags and the switches they name
 * are separate fields, so a switch value can be read whatever its support flag says.
 */
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// Fields absent from the JSON keep their defaults (false, 0, 0.0), so a missing flag reads the
    /// same as one reported off.
    /// </summary>
    public class CalibrationCabinetDisplayParams
    {
        /// <summary>
        /// The cabinet ID is unsigned here, while CabinetAdjustCoef and CalibrationSwitchModel use
        /// signed long, so IDs moved between these types need a conversion.
        /// </summary>
        [JsonProperty("cabinetID")]
        public ulong CabinetId { get; set; }

        /// <summary>
        /// 色系数校正总开关
        /// </summary>
        [JsonProperty("correctionSwitch")]
        public bool CorrectionSwitch { get; set; }

        /// <summary>
        /// 二级开关(任意选一个打开都表示校正是打开的)
        /// </summary>
        [JsonProperty("correctionEffectSwitch")]
        public CalibrationCorrectionEffectSwitch CorrectionEffectSwitch { get; set; }

        /// <summary>
        /// 边缘校正开关
        /// </summary>
        [JsonProperty("edgeCorrectionSwitch")]
        public bool EdgeCorrectionSwitch { get; set; }

        /// <summary>
        /// 边缘校正开关是否可以使用
        /// </summary>
        [JsonProperty("issupportedgeswitch")]
        public bool IsSupportEdgeSwitch { get; set; }

        /// <summary>
        /// 是否支持多层校正
        /// </summary>
        [JsonProperty("supportMultilayerSwitch")]
        public bool SupportMultilayerSwitch { get; set; }

        /// <summary>
        /// 是否支持低灰是
        /// </summary>
        [JsonProperty("supportLowGraySwitch")]
        public bool SupportLowGraySwitch { get; set; }

        /// <summary>
        /// 是否支持批量校正
        /// </summary>
        [JsonProperty("multiBatchEnable")]
        public bool MultiBatchEnable { get; set; }

        /// <summary>
        /// 亮度校正系数值
        /// </summary>
        [JsonProperty("correctionBrightnessCoeValue")]
        public double CorrectionBrightnessCoeValue { get; set; }

        /// <summary>
        /// 低灰时的类型
        /// </summary>
        [JsonProperty("lowGrayType")]
        public int LowGrayType { get; set; }
    }

    /// <summary>
    /// The existing comment on CorrectionEffectSwitch says correction counts as on when any one of
    /// these four flags is true; this class only stores the flags and evaluates nothing itself.
    /// </summary>
    public class CalibrationCorrectionEffectSwitch
    {
        /// <summary>
        /// 校正开关
        /// </summary>
        [JsonProperty("chromaSwitchEnable")]
        public bool ChromaSwitchEnable { get; set; }

        /// <summary>
        /// 多层开关(暂时界面不支持配置)
        /// </summary>
        [JsonProperty("multilayerSwitchEnable")]
        public bool MultilayerSwitchEnable { get; set; }

        /// <summary>
        /// 低灰开关（暂时界面不支持配置）
        /// </summary>
        [JsonProperty("lowGraySwitchEnable")]
        public bool LowGraySwitchEnable { get; set; }

        /// <summary>
        /// 亮度校正开关
        /// </summary>
        [JsonProperty("brightnessCorrectionSwitchEnable")]
        public bool BrightnessCorrectionSwitchEnable { get; set; }
    }


}
