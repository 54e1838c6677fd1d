using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 监控数据 of a screen.
    /// </summary>
    public interface IScreenMonitorDataRepository : IRepository
    {
        bool DeleteScreenMonitorData(ScreenAddress address);
        ScreenMonitorData GetScreenMonitorData(ScreenAddress address);
        bool InsertScreenMonitorData(ScreenMonitorData dto);
    }
}
