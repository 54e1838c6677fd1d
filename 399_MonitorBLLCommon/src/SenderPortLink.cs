/*
 * Sending-card port link item. VerifyNormal holds when no port is LinkOff, and VerifyError is its
 * negation, so exactly one rule matches any list. An empty list has no LinkOff entry and therefore
 * counts as Normal.
 */
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡端口通断状态
    /// </summary>
    public class SenderPortLink : MonitorItem
    {
        public SenderPortLink()
            : base(SystemMonitorType.SenderPortLinkState)
        { }


        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Error, CustomVerifyName = "VerifyError")]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.SitutVerification, IsUsedDedineRule = true, Level = AlarmConfig.AlarmLevel.Normal, CustomVerifyName = "VerifyNormal")]
        public List<PortLinkState> PortLinks { get; set; }

        /// <summary>
        /// For example, {LinkOn, LinkOff} has one LinkOff, so this returns false and VerifyError
        /// true.
        /// </summary>
        public bool VerifyNormal(List<PortLinkState> obj)
        {
            return !obj.Any(a => a == PortLinkState.LinkOff);
        }

        public bool VerifyError(List<PortLinkState> obj)
        {
            return obj.Any(a => a == PortLinkState.LinkOff);
        }
    }
}
