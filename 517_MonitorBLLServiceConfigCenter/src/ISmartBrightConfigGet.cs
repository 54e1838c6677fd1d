using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 智能亮度配置: read and save.
    /// </summary>
    public interface ISmartBrightConfigGet
    {
        List<SmartBrightConfig> GetSmartBrightConfigs();

        SmartBrightConfig GetSmartBrightConfig(ScreenAddress address);

        bool SaveSmartBrightConfig(SmartBrightConfig config);
    }
}
