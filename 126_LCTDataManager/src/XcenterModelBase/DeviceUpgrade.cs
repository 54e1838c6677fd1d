using Newtonsoft.Json;

namespace LCT.DataManager.XcenterModelBase
{
    /// <summary>
    /// Firmware upgrade request: the file to apply and when to apply it.
    /// </summary>
    public class DeviceUpgrade
    {
        /// <summary>
        /// 文件绝对路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath { get; set; }

        /// <summary>
        /// 执行策略
        /// </summary>
        [JsonProperty("executionStrategy")]
        public ExecutionStrategy StrategyType { get; set; }
    }

    /// <summary>
    /// 执行策略
    /// </summary>
    public class ExecutionStrategy
    {
        /// <summary>
        /// 执行策略类型 1：:即刻执行 2：：指定时间执行 3：上一次设置的时间执行
        /// </summary>
        [JsonProperty("type")]
        public int StrategyType { get; set; }
    }
}
