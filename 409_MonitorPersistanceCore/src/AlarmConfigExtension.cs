/*
 * Converts alarm configuration between the stored T_AlarmConfig row and the AlarmConfig object
 * through AutoMapperContext.Current. Screen identity is added after mapping: ToDTO attaches a
 * ScreenAddress, and ToModel stamps a screen key.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Newtonsoft.Json;

namespace Monitor.Persistance.Core
{
    public static class AlarmConfigExtension
    {
        public static AlarmConfig ToDTO(this T_AlarmConfig model, ScreenAddress address)
        {
            AlarmConfig m = AutoMapperContext.Current.Map<AlarmConfig>(model);
            m.Address = address;
            return m;
        }

        public static T_AlarmConfig ToModel(this AlarmConfig dto, string Screenkey)
        {
            T_AlarmConfig m = AutoMapperContext.Current.Map<T_AlarmConfig>(dto);
            m.ScreenKey = Screenkey;
            return m;
        }
    }
}
