/*
 * Sending-card port redundancy item. The two checks are not opposites. For example, {IsRedu,
 * IsRedu} satisfies both Normal and Warning, and a mix with one IsRedu satisfies only Warning. An
 * empty list satisfies only Normal, since All over nothing is true, and a list with no IsRedu
 * satisfies neither.
 */
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡端口冗余或否状态
    /// </summary>
    public class SenderReduState : MonitorItem
    {
        public SenderReduState()
            : base(SystemMonitorType.SenderPortReduState)
        { }



        [Monitor.Rule.RuleProperty(Level = AlarmConfig.AlarmLevel.Normal, IsUsedDedineRule = true, OP = Monitor.Rule.Operator.SitutVerification, CustomVerifyName = "VerifyNormal")]
        [Monitor.Rule.RuleProperty(Level = AlarmConfig.AlarmLevel.Warning, IsUsedDedineRule = true, OP = Monitor.Rule.Operator.SitutVerification, CustomVerifyName = "VerifyWarning")]
        public List<ReduState> ReduStates { get; set; }


        public bool VerifyNormal(List<ReduState> obj)
        {
            return obj.All(a => a == ReduState.IsRedu);
        }
        public bool VerifyWarning(List<ReduState> obj)
        {
            return obj.Any(a => a == ReduState.IsRedu);
        }
    }
}
