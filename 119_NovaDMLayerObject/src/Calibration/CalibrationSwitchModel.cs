/*
 * Newtonsoft.Json request that turns one switch on or off for several cabinets at once;
 * CalibrationSwitchMode picks which switch as an integer code.
 */
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    public class CalibrationSwitchModel
    {
        /// <summary>
        /// 机箱ID
        /// </summary>
        [JsonProperty("cids")]
        public long[] CabinetId { get; set; }

        /// <summary>
        /// 打开或关闭
        /// </summary>
        [JsonProperty("enable")]
        public bool State { get; set; }

        /// <summary>
        /// 模式:色系数校正开关，亮度校正开关，低灰使能，多层使能，是否支持批量校正
        /// </summary>
        [JsonProperty("switchMode")]
        public int CalibrationSwitchMode { get; set; }
    }

}
