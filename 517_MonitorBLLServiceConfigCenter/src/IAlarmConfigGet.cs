using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 报警配置: read and save.
    /// </summary>
    public interface IAlarmConfigGet
    {
        List<AlarmConfig> GetAlarmConfigs();

        AlarmConfig GetAlarmConfig(ScreenAddress address);
    }
}
