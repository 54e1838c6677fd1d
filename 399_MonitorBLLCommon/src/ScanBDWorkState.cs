/*
 * Receiving-card work state item. VerifyNormal holds only for OK and VerifyError for every other
 * state, so the Error and Normal rules are exact opposites and exactly one matches any
 * DeviceWorkStateType.
 */
namespace Monitor.BLL.Common
{/// <summary>
 /// 接收卡工作状态
 /// </summary>
    public class ScanBDWorkState : MonitorItem
    {
        public ScanBDWorkState()
            : base(SystemMonitorType.ScanBDWorkStatus)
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
