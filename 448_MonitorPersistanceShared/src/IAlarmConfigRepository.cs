using Monitor.BLL.Common;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 告警配置 of a screen.
    /// </summary>
    public interface IAlarmConfigRepository : IRepository
    {
        bool DeleteAlarmConfig(ScreenAddress address);
        AlarmConfig GetAlarmConfig(ScreenAddress address);
        bool InsertAlarmConfig(AlarmConfig dto);
        bool UpdateAlarmConfig(AlarmConfig dto);
    }
}
