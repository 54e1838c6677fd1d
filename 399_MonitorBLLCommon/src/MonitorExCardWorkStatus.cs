/*
 * Work-state items for an expansion card and a hub. Each constructor sets AlarmState to Normal,
 * and each maps DeviceWorkStateType through named verify methods. The expansion card exempts
 * HubNoConfig from its Error rule and adds an Ignore rule for Unknown. The hub treats every state
 * but OK as an error.
 */
namespace Monitor.BLL.Common
{//一下均是工作状态
    #region 扩展卡监控

    /// <summary>
    /// 扩展卡工作状态
    /// </summary>
    public class MonitorExCardWorkStatus : MonitorItem
    {
        /// <summary>
        /// Gives a freshly constructed item an alarm state already at Normal level.
        /// </summary>
        public MonitorExCardWorkStatus() : base(SystemMonitorType.MonitorExCardWorkStatus)
        {
            AlarmState = new MonitorItemAlarmState();
            AlarmState.Level = AlarmConfig.AlarmLevel.Normal;
        }


        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Error, CustomVerifyName = "VerifyError")]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Normal, CustomVerifyName = "VerifyNormal")]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Ignore, CustomVerifyName = "VerifyIgnore")]
        public DeviceWorkStateType WorkState { get; set; }



        public bool VerifyNormal(DeviceWorkStateType obj)
        {
            return obj == DeviceWorkStateType.OK;
        }


        /// <summary>
        /// HubNoConfig matches neither this nor VerifyNormal. Unknown matches both this and
        /// VerifyIgnore.
        /// </summary>
        public bool VerifyError(DeviceWorkStateType obj)
        {
            return obj != DeviceWorkStateType.OK && obj != DeviceWorkStateType.HubNoConfig;
        }
        public bool VerifyIgnore(DeviceWorkStateType obj)
        {
            return obj == DeviceWorkStateType.Unknown;
        }



    }
    #endregion

    #region Hub监控
    /// <summary>
    /// Hub工作状态
    /// </summary>
    public class MonitorHUBWorkStatus : MonitorItem
    {
        public MonitorHUBWorkStatus() : base(SystemMonitorType.MonitorHubWorkStatus)
        {
            AlarmState = new MonitorItemAlarmState();
            AlarmState.Level = AlarmConfig.AlarmLevel.Normal;
        }



        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Error, CustomVerifyName = "VerifyError")]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Normal, CustomVerifyName = "VerifyNormal")]
        public DeviceWorkStateType WorkState { get; set; }



        public bool VerifyNormal(DeviceWorkStateType obj)
        {
            return obj == DeviceWorkStateType.OK;
        }


        /// <summary>
        /// Unlike the expansion-card version, there is no HubNoConfig exemption, so exactly one of
        /// the two rules holds for any state.
        /// </summary>
        public bool VerifyError(DeviceWorkStateType obj)
        {
            return obj != DeviceWorkStateType.OK;
        }


    }
    #endregion
}
