using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// 系统配置数据操作
    /// </summary>
    public interface ISystemConfigService
    {
        List<SmartBrightConfig> GetSmartBrightConfigs();

        bool SaveSmartBrightConfig(SmartBrightConfig config);
    }
}
