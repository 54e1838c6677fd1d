using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 用户待机监控配置提供者
    /// </summary>
    public interface ISystemMonitorPeriodConfigProvider : IConfigProvider<SystemMonitorPeriodConfig, SystemMonitorPeriodConfigChangerEventArgs>, IConfigChangeTrigger
    {
    }
}
