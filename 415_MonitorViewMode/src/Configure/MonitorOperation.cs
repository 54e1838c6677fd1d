using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.View.Mode.Configure
{
    /// <summary>
    /// 功放电源索引配置界面配置
    /// </summary>
    public class MonitorOperation
    {
        /// <summary>
        /// 策略 内部使用属性
        /// </summary>
        public StrategyRuleType monitorStrategyType { get; set; }
        /// <summary>
        /// 亮度最小的个数 内部使用属性
        /// </summary>
        public int minRuleCount  { get; set; }
        /// <summary>
        /// 亮度最大的个数 内部使用属性
        /// </summary>
        public int maxRuleCount { get; set; }
        /// <summary>
        /// 亮度百分比
        /// </summary>
        public int ScreenBrightPercent { get; set; }
        /// <summary>
        /// 亮度最小的个数是否可用 内部使用属性
        /// </summary>
        public bool minRuleEnable { get; set; }
        /// <summary>
        /// 亮度最大的个数是否可用 内部使用属性
        /// </summary>
        public bool maxRuleEnable { get; set; }
        /// <summary>
        /// 亮度策略是否可用
        /// </summary>
        public bool BrightEnable { get; set;}
        /// <summary>
        /// 功放电源策略是否可用
        /// </summary>
        public bool PowerEnable { get; set;}
        /// <summary>
        /// 功放电源的内容
        /// </summary>
        public List<FunPowerInfo> FunPowerInfoList {get; set;}

        
    }
}
