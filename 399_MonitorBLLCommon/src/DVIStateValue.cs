/*
 * Holds a sending card's DVI check result as a monitor item of type SenderDVIState. Only IsValid
 * carries rules: true matches the Normal rule and anything else the Error rule.
 */
using Monitor.Rule;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// DVI检测状态
    /// </summary>
    public class DVIStateValue : MonitorItem
    {
        public DVIStateValue()
            : base(SystemMonitorType.SenderDVIState)
        {

        }

        /// <summary>
        /// DviType and DVIRate carry no rule attributes.
        /// </summary>
        public DVIType DviType { get; set; }



        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.NotEqualsSitu, IsUsedDedineRule = true,
            DefineValue = true, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true,
            DefineValue = true, Level = AlarmConfig.AlarmLevel.Normal)]
        public bool IsValid { get; set; }


        public int DVIRate { get; set; }
    }
}
