using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略: the actions run when its rules hold
    /// </summary>
    public class Strategy
    {
        public StrategyType StrategyType { get; set; }

        public List<StrategyRule> Rules { get; set; }

        public List<StrategyAction> Action { get; set; }
    }
}
