using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 屏监控配置.
    /// </summary>
    public interface IScreenMonitorConfigRepository : IRepository
    {
        bool DeleteMonitorConfig(ScreenAddress address);
        ScreenMonitorReaderConfig GetMonitorConfig(ScreenAddress address);
        bool InsertMonitorConfig(ScreenMonitorReaderConfig dto);
        bool UpdateMonitorConfig(ScreenMonitorReaderConfig dto);
    }
}
