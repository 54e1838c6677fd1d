/*
 * Sending-card work state item. VerifyNormal holds only for OK and VerifyError for every other
 * state, so exactly one of the two rules matches any value. The extra ModelID property carries no
 * rule attribute.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡工作状态
    /// </summary>
    public class SenderWorkState : MonitorItem
    {
        public SenderWorkState() : base(SystemMonitorType.SenderWorkStatus)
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

        public ushort ModelID { get; set; }
    }
}
