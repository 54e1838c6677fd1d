using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared.Contracts
{
    /// <summary>
    /// Repository of the 抽查配置 of a screen.
    /// </summary>
    public interface ISpotCheckConfigRepository : IRepository
    {
        bool DeleteSpotCheckConfig(ScreenAddress address);
        SpotCheckConfig GetSpotCheckConfig(ScreenAddress address);
        bool InsertSpotCheckConfig(SpotCheckConfig dto);
        bool UpdateSpotCheckConfig(SpotCheckConfig dto);
    }
}
