using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 智能亮度配置 of a screen.
    /// </summary>
    public interface ISmartBrightConfigRepository : IRepository
    {
        bool DeleteSmartBrightConfig(ScreenAddress address);
        SmartBrightConfig GetSmartBrightConfig(ScreenAddress address);
        bool InsertSmartBrightConfig(SmartBrightConfig dto);
        bool UpdateSmartBrightConfig(SmartBrightConfig dto);
    }
}
