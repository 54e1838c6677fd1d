/*
 * Change-event arguments that add the updated SystemMonitorPeriodConfig to the base
 * ConfigChangeEventArgs payload.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
namespace Monitor.BLL.Service.ScreenMonitor
{
    public class SystemMonitorPeriodConfigChangerEventArgs:ConfigChangeEventArgs
    {
        public SystemMonitorPeriodConfig Config { get; set; }
    }
}
