using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏体读取配置提供者
    /// </summary>
    public interface IScreenMonitorConfigProvider : IConfigProvider<ScreenMonitorReaderConfig, ScreenMonitorConfigChangerEventArgs>, IConfigChangeTrigger
    {
        SystemMonitorPeriodConfig GetSystemMonitorPeriodConfig();

        MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address);
    }
}
