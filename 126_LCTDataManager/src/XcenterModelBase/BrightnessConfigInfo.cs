using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LCT.DataManager.XcenterModelBase
{
    /// <summary>
    /// Automatic brightness settings for one screen as stored or sent.
    /// </summary>
    [Serializable]
    public class BrightnessConfigInfo
    {
        /// <summary>
        /// Local status text only; JsonIgnore keeps it out of the JSON payload.
        /// </summary>
        [JsonIgnore]
        public string Message { get; set; }

        /// <summary>
        /// 屏幕ID
        /// </summary>
        [JsonProperty("screenId")] 
        public string ScreenId { get; set; }

        /// <summary>
        /// 自动亮度调节条件
        /// </summary>
        [JsonProperty("conditions")] 
        public List<BrightConditions> Conditions { get; set; } = new List<BrightConditions>();
    }

    /// <summary>
    /// Carries only the screen id, used where a request needs nothing else.
    /// </summary>
    [Serializable]
    public class BrightAdjustScreenID
    {
        /// <summary>
        /// 屏幕ID
        /// </summary>
        [JsonProperty("screenId")] 
        public string ScreenId { get; set; }
    }

    /// <summary>
    /// One brightness condition. Which fields apply depends on ScheduleType: CronList for 0,
    /// StartTime/EndTime for 1 and 2, Segments only for 2.
    /// </summary>
    [Serializable]
    public class BrightConditions
    {
        /// <summary>
        /// 全局亮度比 非环境亮度模式
        /// </summary>
        [JsonProperty("ratio")] 
        public float BrightPercent { get; set; }

        /// <summary>
        /// 策略的类型
        /// 0：自定义定时策略
        /// 1：时间段策略
        /// 2：环境光映射策略
        /// </summary>
        [JsonProperty("type")] 
        public int ScheduleType { get; set; }   //默认采用的策略

        /// <summary>
        /// 定时执行列表，只有type为0才起作用,cron表达式(eg:可不做秒数的判断,默认为0 [“45 6 * * *”, “42 13 * * *” ,“48 14 * * *”,“9 15 * * *”,“21 15 * * *”,“57 15 * * *”,“34 16 * * *”,“48 16 * * *”,“5 17 * * *”])
        /// </summary>
        [JsonProperty("cronList")] 
        public string[] CronList { get; set; }

        /// <summary>
        /// 当前配置环境亮度不符合自动亮度时用来亮度调节的配置
        /// 开启-true
        /// 关闭-false
        /// </summary>
        [JsonProperty("environmentDefaultEnable")] 
        public bool EnvironmentDefaultEnable { get; set; }

        /// <summary>
        /// 当前配置环境亮度不符合自动亮度时用来亮度调节的配置
        /// 取值范围：0.0-100.0
        /// </summary>
        [JsonProperty("environmentDefaultRatio")]
        public float EnvironmentDefaultRatio { get; set; }

        /// <summary>
        /// 执行开始时间(时间戳 ，单位秒)，只有type为1、2才起作用
        /// </summary>
        [JsonProperty("startTime")] 
        public long StartTime { get; set; }     // 单位：秒

        /// <summary>
        /// 执行截止时间(时间戳 ，单位秒)，只有type为1、2才起作用
        /// </summary>
        [JsonProperty("endTime")] 
        public long EndTime { get; set; }       // 单位：秒

        /// <summary>
        /// 映射点,仅type为2时生效
        /// </summary>
        [JsonProperty("segments")] 
        public List<AutoBrightMapping> Segments { get; set; } = new List<AutoBrightMapping>();
    }

    /// <summary>
    /// 环境亮度可接受范围：按档位区分
    /// </summary>
    [Serializable]
    public class AutoBrightMapping
    {
        /// <summary>
        /// 环境亮度上限值(Lux)
        /// 环境亮度实测值小于等于该值时，以该行数据亮度值调整屏幕亮度
        /// 取值范围：0-65535
        /// </summary>
        [JsonProperty("environmentBrightness")]
        public int EnvironmentBright { get; set; }

        /// <summary>
        /// 显示屏亮度值
        /// </summary>
        [JsonProperty("screenBrightness")]
        public int DisplayBright { get; set; }
    }
}
