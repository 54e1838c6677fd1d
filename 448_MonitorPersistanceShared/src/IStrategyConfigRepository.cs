using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 策略配置 of a screen.
    /// </summary>
    public interface IStrategyConfigRepository : IRepository
    {
        bool DeleteStrategyConfig(ScreenAddress address);
        StrategyConfig GetStrategyConfig(ScreenAddress address);
        bool InsertStrategyConfig(StrategyConfig dto);
        bool UpdateStrategyConfig(StrategyConfig dto);
    }
}
