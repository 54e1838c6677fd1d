using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 抽查配置: when a screen's smart modules are spot-checked
    /// </summary>
    public class SpotCheckConfig : ConfigBase
    {
        /// <summary>
        /// 抽查的屏
        /// </summary>
        public ScreenAddress Screen { get; set; }

        /// <summary>
        /// 抽查周期
        /// </summary>
        public List<CycleConfig> CycleConfigs { get; set; }
    }
}
