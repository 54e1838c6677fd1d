/*
 * Alarm config provider: the full list, a change event and a change trigger, plus a lookup of one
 * screen's config by address.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.Alarm
{
    public interface IAlarmConfigProvider:IConfigProvider<AlarmConfig, AlarmConfigChangeEventArgs>, IConfigChangeTrigger
    {
        AlarmConfig GetAlarmConfig(ScreenAddress address);
    }
}
