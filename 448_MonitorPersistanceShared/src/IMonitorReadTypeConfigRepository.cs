using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 监控读取类型配置 of a screen.
    /// </summary>
    public interface IMonitorReadTypeConfigRepository : IRepository
    {
        bool DeleteMonitorReadTypeConfig(ScreenAddress address);
        MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address);
        bool InsertMonitorReadTypeConfig(MonitorReadTypeConfig dto);
        bool UpdateMonitorReadTypeConfig(MonitorReadTypeConfig dto);
    }
}
