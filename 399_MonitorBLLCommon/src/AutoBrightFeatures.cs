using Monitor.HWAccesser.Common.SmartBright;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 自动亮度参数: the light-sensor mapping, the sensors used and the night mode
    /// </summary>
    public class AutoBrightFeatures
    {
        public List<DisplayAutoBrightMapping> AutoBrightMappingList { get; set; }

        public List<PeripheralsLocation> UseLightSensorList { get; set; }

        public OpticalProbeFailureInfo OpticalFailureInfo { get; set; }

        public SmartBrightNightMode SmartBrightNightMode { get; set; }
    }
}
