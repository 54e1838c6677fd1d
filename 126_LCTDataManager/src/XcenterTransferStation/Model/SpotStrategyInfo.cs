using Newtonsoft.Json;

namespace LCT.DataManager.XcenterTransferStation.Model
{
    /// <summary>
    /// Inspection task request. Each target screen is named by its unique id in ScreenIdList.
    /// </summary>
    public class SpotStrategyInfo
    {
        /// <summary>
        /// 巡检屏幕列表 屏幕唯一标识
        /// </summary>
        [JsonProperty("screenIdList")]
        public string[] ScreenIdList { get; set; }

        /// <summary>
        /// 产生恢复检测条件的发送卡序列号
        /// </summary>
        [JsonProperty("sn")]
        public string[] SenderSN { get; set; }

        /// <summary>
        /// 执行策略
        /// </summary>
        [JsonProperty("executionStrategy")]
        public ExecutionStrategy ExecutionStrategy { get; set; }

        /// <summary>
        ///  巡检任务的有效时间 单位：秒
        /// </summary>
        [JsonProperty("validTime")]
        public long ValidTime { get; set; }
    }

    /// <summary>
    /// 执行策略
    /// </summary>
    public class ExecutionStrategy
    {
        /// <summary>
        /// 策略的类型 0：自定义定时策略 1：时间段策略
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// 定时执行列表，只有type为0才起作用
        /// cron表达式(eg:可不做秒数的判断,默认为0 [“45 6 * * *”, “42 13 * * *” ,“48 14 * * *”,“9 15 * * *”,“21 15 * * *”,“57 15 * * *”,“34 16 * * *”,“48 16 * * *”,“5 17 * * *”])
        /// </summary>
        [JsonProperty("cronList")]
        public string[] CronList { get; set; }

        /// <summary>
        /// 执行开始时间(时间戳 ，单位秒)，只有type为1才起作用
        /// </summary>
        [JsonProperty("startTime")]
        public long StartTime { get; set; }

        /// <summary>
        /// 执行截止时间(时间戳 ，单位秒)，只有type为1才起作用
        /// </summary>
        [JsonProperty("endTime")]
        public long EndTime { get; set; }
    }
}
