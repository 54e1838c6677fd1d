using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 监视读取类型配置: read and save.
    /// </summary>
    public interface IMonitorReadTypeConfigGet
    {
        List<MonitorReadTypeConfig> GetMonitorReadTypeConfigs();

        MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address);
    }
}
