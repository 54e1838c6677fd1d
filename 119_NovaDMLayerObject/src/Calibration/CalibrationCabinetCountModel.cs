using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// 模组个数相关
    /// </summary>
    public class CabinetCount
    {
        /// <summary>
        /// 单个部分内容信息列表
        /// </summary>
        [JsonProperty("list")]
        public List<CalibrationCabinetCountModel> CabinetCountList { get; set; }
    }

    /// <summary>
    /// JSON模组个数统计信息
    /// </summary>
    public class CalibrationCabinetCountModel
    {
        /// <summary>
        /// 基础屏编号
        /// </summary>
        [JsonProperty("ScreenID")]
        public string ScreenId { get; set; }

        /// <summary>
        /// 模组个数
        /// </summary>
        [JsonProperty("CabinetCount")]
        public int CabinetCount { get; set; }
    }
}
