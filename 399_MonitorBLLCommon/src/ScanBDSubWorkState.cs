/*
 * Receiving-card expansion-interface work state item. OK satisfies VerifyNormal and every other
 * state satisfies VerifyError. The two rules are therefore exact opposites and exactly one holds
 * for any value, unlike the expansion-card item, which exempts HubNoConfig.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接收卡扩展接口工作状态 扩展接口监控
    /// </summary>
    public class ScanBDSubWorkState : MonitorItem
    {
        public ScanBDSubWorkState() : base(SystemMonitorType.ScanBDSubWorkState)
        {
        }



        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Error, CustomVerifyName = "VerifyError")]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Normal, CustomVerifyName = "VerifyNormal")]
        public DeviceWorkStateType WorkState { get; set; }

        public bool VerifyNormal(DeviceWorkStateType obj)
        {
            return obj == DeviceWorkStateType.OK;
        }


        public bool VerifyError(DeviceWorkStateType obj)
        {
            return obj != DeviceWorkStateType.OK;
        }
    }
}
