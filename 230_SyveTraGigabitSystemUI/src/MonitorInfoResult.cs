namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一项监控数据的统计结果
    /// </summary>
    public enum MonitorInfoResult
    {
        /// <summary>正常</summary>
        InfoNormal,
        /// <summary>告警</summary>
        InfoAlarm,
        /// <summary>故障</summary>
        InfoError,
        /// <summary>无有效数据</summary>
        InfoNone,
    }
}
