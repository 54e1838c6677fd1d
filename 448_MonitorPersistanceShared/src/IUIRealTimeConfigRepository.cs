using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 实时监控界面配置 of a screen.
    /// </summary>
    public interface IUIRealTimeConfigRepository : IRepository
    {
        bool DeleteMonitorConfig(ScreenAddress address);
        SystemUIRealTimeConfig GetMonitorConfig(ScreenAddress address);
        bool InsertMonitorConfig(SystemUIRealTimeConfig dto);
        bool UpdateMonitorConfig(SystemUIRealTimeConfig dto);
    }
}
