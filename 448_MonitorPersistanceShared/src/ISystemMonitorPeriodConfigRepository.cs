using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 监控周期配置 (one for the system).
    /// </summary>
    public interface ISystemMonitorPeriodConfigRepository : IRepository
    {
        bool DeleteSystemMonitorPeriodConfig(SystemMonitorPeriodConfig address);
        SystemMonitorPeriodConfig GetSystemMonitorPeriodConfig();
        bool InsertSystemMonitorPeriodConfig(SystemMonitorPeriodConfig dto);
        bool UpdateSystemMonitorPeriodConfig(SystemMonitorPeriodConfig dto);
    }
}
