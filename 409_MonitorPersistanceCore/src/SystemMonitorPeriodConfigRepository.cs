/*
 * Reads, inserts, updates and deletes the monitor period configuration in
 * Context.MonitorPeriodConfig, converting through the period extension methods. No row is selected
 * by screen.
 */
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public class SystemMonitorPeriodConfigRepository : RepositoryBase, ISystemMonitorPeriodConfigRepository
    {
        public bool DeleteSystemMonitorPeriodConfig(SystemMonitorPeriodConfig address)
        {
            // The always-true predicate removes every row; the result is true when at least one
            // row was removed.
            return Context.MonitorPeriodConfig.Delete(a => true) > 0;
        }

        public SystemMonitorPeriodConfig GetSystemMonitorPeriodConfig()
        {
            SystemMonitorPeriodConfig monitorPeriodConfig = new SystemMonitorPeriodConfig();
            // Only the first row is returned; when no rows exist, the result is FirstOrDefault's
            // default.
            monitorPeriodConfig = Context.MonitorPeriodConfig.GetModels(a => true).Select(a => a.ToDTO()).FirstOrDefault();
            return monitorPeriodConfig;

        }

        public bool InsertSystemMonitorPeriodConfig(SystemMonitorPeriodConfig dto)
        {
            return Context.MonitorPeriodConfig.Insert(dto.ToModel());

        }
    

        public bool UpdateSystemMonitorPeriodConfig(SystemMonitorPeriodConfig dto)
        {
            return Context.MonitorPeriodConfig.Update(dto.ToModel());

        }
    }
}
