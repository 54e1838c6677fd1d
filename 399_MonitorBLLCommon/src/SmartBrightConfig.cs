using Monitor.HWAccesser.Common.SmartBright;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能亮度配置 of one screen
    /// </summary>
    public class SmartBrightConfig : ConfigBase
    {
        public ScreenAddress Address { get; set; }

        public BrightnessHWExecType BrightHWExecType { get; set; }

        public SmartBrightFeatures SmartBrightFeatures { get; set; }

        public AutoBrightFeatures AutoBrightFeatures { get; set; }

        /// <summary>
        /// 定时调节列表
        /// </summary>
        public List<OneSmartBrightConfig> OneSmartBrightConfigs { get; set; }
    }
}
