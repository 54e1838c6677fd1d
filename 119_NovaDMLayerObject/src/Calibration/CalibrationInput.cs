/*
 * Carries the input of one point-calibration run as JSON: the version string, the execution type
 * and the base result of the preceding detection, under the keys version, type and baseTestRes.
 */
using Nova.DMLayer.Object.Cabinet;
using SyveTra.GigabitSystem.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    public class CalibrationInput
    {
        /// <summary>
        /// 点校正版本号
        /// </summary>
        [JsonProperty("version")]
        public string Version { get; set; }

        /// <summary>
        /// 点校正执行类型
        /// </summary>
        [JsonProperty("type")]
        public CalibrateExecute Type { get; set; }

        /// <summary>
        /// 前置检测返回的基础信息
        /// </summary>
        [JsonProperty("baseTestRes")]
        public CabinetBaseTestResult BaseTestRes { get; set; }
    }
}
