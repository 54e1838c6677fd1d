using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.MonitorConfig
{
    /// <summary>
    /// 监视读取类型配置提供者
    /// </summary>
    public interface IMonitorConfigProvider : IConfigProvider<MonitorReadTypeConfig, MonitorReadTypeConfigEventArgs>
    {
    }
}
