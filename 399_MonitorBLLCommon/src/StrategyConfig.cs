using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略配置: the strategies of one screen
    /// </summary>
    public class StrategyConfig : ConfigBase
    {
        public ScreenAddress Address { get; set; }

        public List<Strategy> StrategyTables { get; set; }
    }
}
